/*
 * An Entity Framework Core migration that, going forward, renames the account-code columns on
 * Inv.Supplier and Inv.SupplierGroup, adds a required integer RowType column to each, indexes the
 * renamed columns and links them by foreign keys to Acc.AccountsChart. Down undoes the same steps
 * in reverse order: it drops the keys, then the indexes, then the RowType columns, and finally
 * restores the old column names. The attributes bind the migration to InventoryContext, and the
 * tooling orders migrations by the identifier string.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using DAL.ERP.ApplicationContext;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20241119111156_ModificationToSupplierAndSupplierGroup")]
    public partial class ModificationToSupplierAndSupplierGroup : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {

            // The renames run first because the index and foreign key calls below refer to the new
            // column names. Renaming keeps each row's existing values, where a drop and add would
            // lose them.
            migrationBuilder.RenameColumn(name: "AccountCode", schema: "Inv", table: "SupplierGroup", newName: "AccountsChartCode");

            migrationBuilder.RenameColumn(name: "AdvancePaymentsAccountNoCode", schema: "Inv", table: "Supplier", newName: "AdvancePaymentsAccountChartCode");

            migrationBuilder.RenameColumn(name: "AccountNoCode", schema: "Inv", table: "Supplier", newName: "AccountsChartCode");

            // The SQL default of 1 lets a non-nullable column be added to a table that already has
            // rows, and each existing row gets RowType 1.
            migrationBuilder.AddColumn<int>(
                name: "RowType",
                schema: "Inv",
                table: "SupplierGroup",
                type: "int",
                nullable: false,
                defaultValueSql: "1");

            migrationBuilder.AddColumn<int>(
                name: "RowType",
                schema: "Inv",
                table: "Supplier",
                type: "int",
                nullable: false,
                defaultValueSql: "1");

            // Each index covers a column that gets a foreign key below, so lookups and checks on
            // that column can use it.
            migrationBuilder.CreateIndex(
                name: "IX_SupplierGroup_AccountsChartCode",
                schema: "Inv",
                table: "SupplierGroup",
                column: "AccountsChartCode");

            migrationBuilder.CreateIndex(
                name: "IX_Supplier_AccountsChartCode",
                schema: "Inv",
                table: "Supplier",
                column: "AccountsChartCode");

            migrationBuilder.CreateIndex(
                name: "IX_Supplier_AdvancePaymentsAccountChartCode",
                schema: "Inv",
                table: "Supplier",
                column: "AdvancePaymentsAccountChartCode");

            // With Restrict, deleting an AccountsChart row fails while any Supplier row still
            // points at it. Existing values in the renamed column should already match
            // AccountsChartCode values, or adding the key can fail.
            migrationBuilder.AddForeignKey(
                name: "FK_Supplier_AccountsChart_AccountsChartCode",
                schema: "Inv",
                table: "Supplier",
                column: "AccountsChartCode",
                principalSchema: "Acc",
                principalTable: "AccountsChart",
                principalColumn: "AccountsChartCode",
                onDelete: ReferentialAction.Restrict);

            // Supplier gets a second key to the same principal column, so one supplier can
            // reference two different chart rows.
            migrationBuilder.AddForeignKey(
                name: "FK_Supplier_AccountsChart_AdvancePaymentsAccountChartCode",
                schema: "Inv",
                table: "Supplier",
                column: "AdvancePaymentsAccountChartCode",
                principalSchema: "Acc",
                principalTable: "AccountsChart",
                principalColumn: "AccountsChartCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_SupplierGroup_AccountsChart_AccountsChartCode",
                schema: "Inv",
                table: "SupplierGroup",
                column: "AccountsChartCode",
                principalSchema: "Acc",
                principalTable: "AccountsChart",
                principalColumn: "AccountsChartCode",
                onDelete: ReferentialAction.Restrict);

        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            
            // Foreign keys are dropped before their indexes because a database may refuse to drop
            // an index that still backs a key.
            migrationBuilder.DropForeignKey(
                name: "FK_Supplier_AccountsChart_AccountsChartCode",
                schema: "Inv",
                table: "Supplier");

            migrationBuilder.DropForeignKey(
                name: "FK_Supplier_AccountsChart_AdvancePaymentsAccountChartCode",
                schema: "Inv",
                table: "Supplier");

            migrationBuilder.DropForeignKey(
                name: "FK_SupplierGroup_AccountsChart_AccountsChartCode",
                schema: "Inv",
                table: "SupplierGroup");

            migrationBuilder.DropIndex(
                name: "IX_SupplierGroup_AccountsChartCode",
                schema: "Inv",
                table: "SupplierGroup");

            migrationBuilder.DropIndex(
                name: "IX_Supplier_AccountsChartCode",
                schema: "Inv",
                table: "Supplier");

            migrationBuilder.DropIndex(
                name: "IX_Supplier_AdvancePaymentsAccountChartCode",
                schema: "Inv",
                table: "Supplier");

            // Dropping RowType discards its stored values, so reapplying Up sets every row back to
            // the default 1.
            migrationBuilder.DropColumn(
                name: "RowType",
                schema: "Inv",
                table: "SupplierGroup");

            migrationBuilder.DropColumn(
                name: "RowType",
                schema: "Inv",
                table: "Supplier");

            // The original names are restored last, after the keys and indexes that used the new
            // names have been removed.
            migrationBuilder.RenameColumn(name: "AccountsChartCode", schema: "Inv", table: "SupplierGroup", newName: "AccountCode");

            migrationBuilder.RenameColumn(name: "AdvancePaymentsAccountChartCode", schema: "Inv", table: "Supplier", newName: "AdvancePaymentsAccountNoCode");

            migrationBuilder.RenameColumn(name: "AccountsChartCode", schema: "Inv", table: "Supplier", newName: "AccountNoCode");

        }
    }
}
