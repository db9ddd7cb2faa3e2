/*
 * Replaces the free-text AccountCode and CostCenterCode columns on the Inv tables SyncJournals and
 * StoreTransactionMaster with nullable int columns AccountsChartCode and CostCenterChartCode. It
 * also indexes those columns and links them by foreign key to AccountsChart and CostCenterChart in
 * the Acc schema. Up drops the old columns before it adds the new ones and copies nothing between
 * them, so existing codes are discarded. Down undoes the steps in reverse dependency order:
 * foreign keys first, then indexes, then the int columns, and finally it re-adds empty
 * nvarchar(50) columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DAL.ERP.ApplicationContext.InventoryContext))]
    [Migration("20251026080549_ModifyChangeAccountCodeToAccountsChartCodeTables")]
    public partial class ModifyChangeAccountCodeToAccountsChartCodeTables : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored string code on SyncJournals. No step
            // converts those codes into the int columns added below.
            migrationBuilder.DropColumn(
                name: "AccountCode",
                table: "SyncJournals",
                schema: "Inv");

            migrationBuilder.DropColumn(
                name: "CostCenterCode",
                table: "SyncJournals",
                schema: "Inv");

            // The new column is nullable, so every existing row gets NULL here. A NULL foreign key
            // value is not checked against the chart table, which lets the constraints added later
            // succeed on old rows.
            migrationBuilder.AddColumn<int>(
                name: "AccountsChartCode",
                table: "SyncJournals",
                type: "int",
                schema: "Inv",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "CostCenterChartCode",
                table: "SyncJournals",
                type: "int",
                schema: "Inv",
                nullable: true);

            // This is the same swap as on SyncJournals: the old string codes on
            // StoreTransactionMaster are dropped and not carried over.
            migrationBuilder.DropColumn(
                name: "AccountCode",
                table: "StoreTransactionMaster",
                schema: "Inv");

            migrationBuilder.DropColumn(
                name: "CostCenterCode",
                table: "StoreTransactionMaster",
                schema: "Inv");

            // This column is also nullable, so existing StoreTransactionMaster rows start with no
            // account reference.
            migrationBuilder.AddColumn<int>(
                name: "AccountsChartCode",
                table: "StoreTransactionMaster",
                type: "int",
                schema: "Inv",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "CostCenterChartCode",
                table: "StoreTransactionMaster",
                type: "int",
                schema: "Inv",
                nullable: true);

            // Each new reference column gets its own non-unique index, so many journal or
            // transaction rows may point at the same chart entry.
            migrationBuilder.CreateIndex(
                name: "IX_SyncJournals_AccountsChartCode",
                table: "SyncJournals",
                column: "AccountsChartCode",
                schema: "Inv");

            migrationBuilder.CreateIndex(
                name: "IX_SyncJournals_CostCenterChartCode",
                table: "SyncJournals",
                column: "CostCenterChartCode",
                schema: "Inv");

            // These indexes on StoreTransactionMaster mirror the two on SyncJournals and share the
            // same naming pattern, which Down relies on to drop them by name.
            migrationBuilder.CreateIndex(
                name: "IX_StoreTransactionMaster_AccountsChartCode",
                table: "StoreTransactionMaster",
                column: "AccountsChartCode",
                schema: "Inv");

            migrationBuilder.CreateIndex(
                name: "IX_StoreTransactionMaster_CostCenterChartCode",
                table: "StoreTransactionMaster",
                column: "CostCenterChartCode",
                schema: "Inv");

            // The principal tables and key columns live in the Acc schema, so they must already
            // exist with an int key AccountsChartCode when this runs. Restrict makes the database
            // refuse to delete an AccountsChart row that a transaction still references.
            migrationBuilder.AddForeignKey(
                name: "FK_StoreTransactionMaster_AccountsChart_AccountsChartCode",
                table: "StoreTransactionMaster",
                column: "AccountsChartCode",
                schema: "Inv",
                principalSchema: "Acc",
                principalTable: "AccountsChart",
                principalColumn: "AccountsChartCode",
                onDelete: ReferentialAction.Restrict);

            // With Restrict, a CostCenterChart row cannot be deleted while any
            // StoreTransactionMaster row points at it.
            migrationBuilder.AddForeignKey(
                name: "FK_StoreTransactionMaster_CostCenterChart_CostCenterChartCode",
                table: "StoreTransactionMaster",
                column: "CostCenterChartCode",
                schema: "Inv",
                principalSchema: "Acc",
                principalTable: "CostCenterChart",
                principalColumn: "CostCenterChartCode",
                onDelete: ReferentialAction.Restrict);

            // This is the same Restrict link from SyncJournals to AccountsChart, so chart rows
            // used by journals cannot be deleted either.
            migrationBuilder.AddForeignKey(
                name: "FK_SyncJournals_AccountsChart_AccountsChartCode",
                table: "SyncJournals",
                column: "AccountsChartCode",
                schema: "Inv",
                principalSchema: "Acc",
                principalTable: "AccountsChart",
                principalColumn: "AccountsChartCode",
                onDelete: ReferentialAction.Restrict);

            // This is the last of the four constraints; every pairing of the two Inv tables with
            // the two Acc chart tables now has one.
            migrationBuilder.AddForeignKey(
                name: "FK_SyncJournals_CostCenterChart_CostCenterChartCode",
                table: "SyncJournals",
                column: "CostCenterChartCode",
                schema: "Inv",
                principalSchema: "Acc",
                principalTable: "CostCenterChart",
                principalColumn: "CostCenterChartCode",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Foreign keys are dropped first because the database will not drop a column that a
            // constraint still uses. The names must match exactly the ones Up created.
            migrationBuilder.DropForeignKey(
                name: "FK_StoreTransactionMaster_AccountsChart_AccountsChartCode",
                table: "StoreTransactionMaster",
                schema: "Inv");

            migrationBuilder.DropForeignKey(
                name: "FK_StoreTransactionMaster_CostCenterChart_CostCenterChartCode",
                table: "StoreTransactionMaster",
                schema: "Inv");

            migrationBuilder.DropForeignKey(
                name: "FK_SyncJournals_AccountsChart_AccountsChartCode",
                table: "SyncJournals",
                schema: "Inv");

            migrationBuilder.DropForeignKey(
                name: "FK_SyncJournals_CostCenterChart_CostCenterChartCode",
                table: "SyncJournals",
                schema: "Inv");

            // Indexes are dropped after the foreign keys and before the columns, because a column
            // covered by an index cannot be dropped.
            migrationBuilder.DropIndex(
                name: "IX_SyncJournals_AccountsChartCode",
                table: "SyncJournals",
                schema: "Inv");

            migrationBuilder.DropIndex(
                name: "IX_SyncJournals_CostCenterChartCode",
                table: "SyncJournals",
                schema: "Inv");

            migrationBuilder.DropIndex(
                name: "IX_StoreTransactionMaster_AccountsChartCode",
                table: "StoreTransactionMaster",
                schema: "Inv");

            migrationBuilder.DropIndex(
                name: "IX_StoreTransactionMaster_CostCenterChartCode",
                table: "StoreTransactionMaster",
                schema: "Inv");

            // Dropping the int columns loses every chart reference. Nothing maps those references
            // back to string codes.
            migrationBuilder.DropColumn(
                name: "AccountsChartCode",
                table: "SyncJournals",
                schema: "Inv");

            migrationBuilder.DropColumn(
                name: "CostCenterChartCode",
                table: "SyncJournals",
                schema: "Inv");

            // The old columns come back as nullable nvarchar(50) with NULL in every row, so a
            // round trip through Up and Down leaves the codes empty.
            migrationBuilder.AddColumn<string>(
                name: "AccountCode",
                table: "SyncJournals",
                type: "nvarchar(50)",
                maxLength: 50,
                schema: "Inv",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "CostCenterCode",
                table: "SyncJournals",
                type: "nvarchar(50)",
                maxLength: 50,
                schema: "Inv",
                nullable: true);

            // By this point the StoreTransactionMaster foreign keys and indexes are gone, so these
            // drops cannot be blocked by them.
            migrationBuilder.DropColumn(
                name: "AccountsChartCode",
                table: "StoreTransactionMaster",
                schema: "Inv");

            migrationBuilder.DropColumn(
                name: "CostCenterChartCode",
                table: "StoreTransactionMaster",
                schema: "Inv");

            // The restored string columns on StoreTransactionMaster hold at most 50 characters and
            // start empty, matching the SyncJournals restore above.
            migrationBuilder.AddColumn<string>(
                name: "AccountCode",
                table: "StoreTransactionMaster",
                type: "nvarchar(50)",
                maxLength: 50,
                schema: "Inv",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "CostCenterCode",
                table: "StoreTransactionMaster",
                type: "nvarchar(50)",
                maxLength: 50,
                schema: "Inv",
                nullable: true);
        }
    }
}
