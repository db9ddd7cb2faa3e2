/*
 * Reshapes the Inv and Acc schemas as an Entity Framework Core migration on SQL Server. Up
 * replaces the store's two plain code columns and the purchases settings' inventory account column
 * with nullable, foreign-keyed references, and renames the settings' invoice discount column. It
 * also adds four nullable account references to item cards and an item card reference to journal
 * footers. Up works in a fixed order: old constraints and indexes go first, then columns change,
 * then indexes are built, then foreign keys are added on the finished columns. Down reverses those
 * steps and renames some new columns back instead of recreating the dropped ones. Every foreign
 * key added on either path uses Restrict on delete.
 */
#nullable disable

using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20250908114026_AddDbModificationsForPurchasesInvoiceJournalEntry")]
    public partial class AddDbModificationsForPurchasesInvoiceJournalEntry : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The old foreign keys are removed before anything else. SQL Server will not drop a
            // column that a constraint still references, and the inventory account column is
            // dropped later in Up.
            migrationBuilder.DropForeignKey(
                name: "FK_PurchasesSettings_AccountsChart_PurchasesInventoryAccountsChartCode",
                schema: "Inv",
                table: "PurchasesSettings");

            migrationBuilder.DropForeignKey(
                name: "FK_PurchasesSettings_AccountsChart_PurchasesInvoiceDiscountAccountsChartCode",
                schema: "Inv",
                table: "PurchasesSettings");

            // The old indexes go before their columns change. The discount index would otherwise
            // keep its old name after the rename below, and a new unique index under the new name
            // takes its place later in Up.
            migrationBuilder.DropIndex(
                name: "IX_PurchasesSettings_PurchasesInventoryAccountsChartCode",
                schema: "Inv",
                table: "PurchasesSettings");

            migrationBuilder.DropIndex(
                name: "IX_PurchasesSettings_PurchasesInvoiceDiscountAccountsChartCode",
                schema: "Inv",
                table: "PurchasesSettings");

            // Dropping discards the stored codes, and no step copies them into the new columns.
            // After Up, every existing store holds NULL in both CostCenterChartCode and
            // AccountsChartCode.
            migrationBuilder.DropColumn(
                name: "CostCenterCode",
                schema: "Inv",
                table: "Store");

            migrationBuilder.DropColumn(
                name: "AccountCode",
                schema: "Inv",
                table: "Store");

            // Nullable, so existing rows are filled with NULL. This also lets the cost center
            // foreign key be created on existing data without a value check failing.
            migrationBuilder.AddColumn<int>(
                name: "CostCenterChartCode",
                schema: "Inv",
                table: "Store",
                type: "int",
                nullable: true);

            // A rename keeps the column's data, unlike a drop and add. These values already
            // pointed at AccountsChart under the foreign key dropped above, and they get a new
            // foreign key to the same table.
            migrationBuilder.RenameColumn(
                name: "PurchasesInvoiceDiscountAccountsChartCode",
                schema: "Inv",
                table: "PurchasesSettings",
                newName: "InvoiceDiscountAccountsChartCode");

            // The stored inventory account codes are lost here. FinancialBranchCode starts empty
            // rather than taking them over.
            migrationBuilder.DropColumn(
                name: "PurchasesInventoryAccountsChartCode",
                schema: "Inv",
                table: "PurchasesSettings");

            // Nullable, so every existing settings row starts with NULL. NULL passes both the
            // filtered unique index and the foreign key added below.
            migrationBuilder.AddColumn<int>(
                name: "FinancialBranchCode",
                schema: "Inv",
                table: "PurchasesSettings",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "AccountsChartCode",
                schema: "Inv",
                table: "Store",
                type: "int",
                nullable: true);

            // Added in the Acc schema. Neither Up nor Down creates an index or foreign key for
            // this column, so nothing in the database ties its values to item cards.
            migrationBuilder.AddColumn<int>(
                name: "ItemCardCode",
                schema: "Acc",
                table: "JournalFooters",
                type: "int",
                nullable: true);
            
            // This is the first of four nullable item card account columns. Each one gets a plain
            // index and a Restrict foreign key to AccountsChart further down.
            migrationBuilder.AddColumn<int>(
                name: "PurchasesAccountsChartCode",
                schema: "Inv",
                table: "ItemCard",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "PurchasesReturnAccountsChartCode",
                schema: "Inv",
                table: "ItemCard",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "SalesAccountsChartCode",
                schema: "Inv",
                table: "ItemCard",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "SalesReturnAccountsChartCode",
                schema: "Inv",
                table: "ItemCard",
                type: "int",
                nullable: true);

            // Non-unique, so many stores may share one account or one cost center.
            migrationBuilder.CreateIndex(
                name: "IX_Store_AccountsChartCode",
                schema: "Inv",
                table: "Store",
                column: "AccountsChartCode");

            migrationBuilder.CreateIndex(
                name: "IX_Store_CostCenterChartCode",
                schema: "Inv",
                table: "Store",
                column: "CostCenterChartCode");

            // Unique with a NOT NULL filter, because a plain unique index in SQL Server would
            // allow only one NULL row. For example, two settings rows with NULL branches are both
            // accepted, but a second row with branch 5 is rejected, so each branch has at most one
            // settings row.
            migrationBuilder.CreateIndex(
                name: "IX_PurchasesSettings_FinancialBranchCode",
                schema: "Inv",
                table: "PurchasesSettings",
                column: "FinancialBranchCode",
                unique: true,
                filter: "[FinancialBranchCode] IS NOT NULL");

            // The renamed column keeps its old values, so creation needs them to be distinct
            // already. If two settings rows share a discount account, the index build fails and
            // the migration stops.
            migrationBuilder.CreateIndex(
                name: "IX_PurchasesSettings_InvoiceDiscountAccountsChartCode",
                schema: "Inv",
                table: "PurchasesSettings",
                column: "InvoiceDiscountAccountsChartCode",
                unique: true,
                filter: "[InvoiceDiscountAccountsChartCode] IS NOT NULL");
            
            // SQL Server does not index foreign key columns on its own. These plain indexes serve
            // joins to AccountsChart and the lookup a Restrict check does when an account is
            // deleted.
            migrationBuilder.CreateIndex(
                name: "IX_ItemCard_PurchasesAccountsChartCode",
                schema: "Inv",
                table: "ItemCard",
                column: "PurchasesAccountsChartCode");

            migrationBuilder.CreateIndex(
                name: "IX_ItemCard_PurchasesReturnAccountsChartCode",
                schema: "Inv",
                table: "ItemCard",
                column: "PurchasesReturnAccountsChartCode");

            migrationBuilder.CreateIndex(
                name: "IX_ItemCard_SalesAccountsChartCode",
                schema: "Inv",
                table: "ItemCard",
                column: "SalesAccountsChartCode");

            migrationBuilder.CreateIndex(
                name: "IX_ItemCard_SalesReturnAccountsChartCode",
                schema: "Inv",
                table: "ItemCard",
                column: "SalesReturnAccountsChartCode");
            
            // The foreign keys come last, once their columns and indexes exist. Restrict means
            // deleting an AccountsChart row that any item card still references fails, rather than
            // cascading or clearing the reference.
            migrationBuilder.AddForeignKey(
                name: "FK_ItemCard_AccountsChart_PurchasesAccountsChartCode",
                schema: "Inv",
                table: "ItemCard",
                column: "PurchasesAccountsChartCode",
                principalSchema: "Acc",
                principalTable: "AccountsChart",
                principalColumn: "AccountsChartCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_ItemCard_AccountsChart_PurchasesReturnAccountsChartCode",
                schema: "Inv",
                table: "ItemCard",
                column: "PurchasesReturnAccountsChartCode",
                principalSchema: "Acc",
                principalTable: "AccountsChart",
                principalColumn: "AccountsChartCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_ItemCard_AccountsChart_SalesAccountsChartCode",
                schema: "Inv",
                table: "ItemCard",
                column: "SalesAccountsChartCode",
                principalSchema: "Acc",
                principalTable: "AccountsChart",
                principalColumn: "AccountsChartCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_ItemCard_AccountsChart_SalesReturnAccountsChartCode",
                schema: "Inv",
                table: "ItemCard",
                column: "SalesReturnAccountsChartCode",
                principalSchema: "Acc",
                principalTable: "AccountsChart",
                principalColumn: "AccountsChartCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_PurchasesSettings_AccountsChart_InvoiceDiscountAccountsChartCode",
                schema: "Inv",
                table: "PurchasesSettings",
                column: "InvoiceDiscountAccountsChartCode",
                principalSchema: "Acc",
                principalTable: "AccountsChart",
                principalColumn: "AccountsChartCode",
                onDelete: ReferentialAction.Restrict);

            // Unlike the other principals here, FinancialBranches lives in the Inv schema. A
            // branch cannot be deleted while a settings row points at it.
            migrationBuilder.AddForeignKey(
                name: "FK_PurchasesSettings_FinancialBranches_FinancialBranchCode",
                schema: "Inv",
                table: "PurchasesSettings",
                column: "FinancialBranchCode",
                principalSchema: "Inv",
                principalTable: "FinancialBranches",
                principalColumn: "FinancialBranchCode",
                onDelete: ReferentialAction.Restrict);

            // All existing stores hold NULL here, so the constraint is created without any row
            // failing its check.
            migrationBuilder.AddForeignKey(
                name: "FK_Store_AccountsChart_AccountsChartCode",
                schema: "Inv",
                table: "Store",
                column: "AccountsChartCode",
                principalSchema: "Acc",
                principalTable: "AccountsChart",
                principalColumn: "AccountsChartCode",
                onDelete: ReferentialAction.Restrict);

            // CostCenterChart lives in the Acc schema, next to AccountsChart. A cost center
            // referenced by a store cannot be deleted.
            migrationBuilder.AddForeignKey(
                name: "FK_Store_CostCenterChart_CostCenterChartCode",
                schema: "Inv",
                table: "Store",
                column: "CostCenterChartCode",
                principalSchema: "Acc",
                principalTable: "CostCenterChart",
                principalColumn: "CostCenterChartCode",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down removes all eight foreign keys added by Up before touching indexes or columns.
            // SQL Server refuses to drop a column that a constraint still references.
            migrationBuilder.DropForeignKey(
                name: "FK_ItemCard_AccountsChart_PurchasesAccountsChartCode",
                schema: "Inv",
                table: "ItemCard");

            migrationBuilder.DropForeignKey(
                name: "FK_ItemCard_AccountsChart_PurchasesReturnAccountsChartCode",
                schema: "Inv",
                table: "ItemCard");

            migrationBuilder.DropForeignKey(
                name: "FK_ItemCard_AccountsChart_SalesAccountsChartCode",
                schema: "Inv",
                table: "ItemCard");

            migrationBuilder.DropForeignKey(
                name: "FK_ItemCard_AccountsChart_SalesReturnAccountsChartCode",
                schema: "Inv",
                table: "ItemCard");

            migrationBuilder.DropForeignKey(
                name: "FK_PurchasesSettings_AccountsChart_InvoiceDiscountAccountsChartCode",
                schema: "Inv",
                table: "PurchasesSettings");

            migrationBuilder.DropForeignKey(
                name: "FK_PurchasesSettings_FinancialBranches_FinancialBranchCode",
                schema: "Inv",
                table: "PurchasesSettings");

            migrationBuilder.DropForeignKey(
                name: "FK_Store_AccountsChart_AccountsChartCode",
                schema: "Inv",
                table: "Store");

            migrationBuilder.DropForeignKey(
                name: "FK_Store_CostCenterChart_CostCenterChartCode",
                schema: "Inv",
                table: "Store");

            // Indexes are dropped before their columns for the same reason: a column that an index
            // still covers cannot be dropped.
            migrationBuilder.DropIndex(
                name: "IX_Store_AccountsChartCode",
                schema: "Inv",
                table: "Store");

            migrationBuilder.DropIndex(
                name: "IX_Store_CostCenterChartCode",
                schema: "Inv",
                table: "Store");

            migrationBuilder.DropIndex(
                name: "IX_PurchasesSettings_FinancialBranchCode",
                schema: "Inv",
                table: "PurchasesSettings");

            migrationBuilder.DropIndex(
                name: "IX_PurchasesSettings_InvoiceDiscountAccountsChartCode",
                schema: "Inv",
                table: "PurchasesSettings");

            migrationBuilder.DropIndex(
                name: "IX_ItemCard_PurchasesAccountsChartCode",
                schema: "Inv",
                table: "ItemCard");

            migrationBuilder.DropIndex(
                name: "IX_ItemCard_PurchasesReturnAccountsChartCode",
                schema: "Inv",
                table: "ItemCard");

            migrationBuilder.DropIndex(
                name: "IX_ItemCard_SalesAccountsChartCode",
                schema: "Inv",
                table: "ItemCard");

            migrationBuilder.DropIndex(
                name: "IX_ItemCard_SalesReturnAccountsChartCode",
                schema: "Inv",
                table: "ItemCard");

            // Dropping discards every value written to these new columns since Up ran.
            migrationBuilder.DropColumn(
                name: "AccountsChartCode",
                schema: "Inv",
                table: "Store");
            
            // Nothing was created on this column besides the column itself, so it can go without
            // any prior step.
            migrationBuilder.DropColumn(
                name: "ItemCardCode",
                schema: "Acc",
                table: "JournalFooters");

            migrationBuilder.DropColumn(
                name: "PurchasesAccountsChartCode",
                schema: "Inv",
                table: "ItemCard");

            migrationBuilder.DropColumn(
                name: "PurchasesReturnAccountsChartCode",
                schema: "Inv",
                table: "ItemCard");

            migrationBuilder.DropColumn(
                name: "SalesAccountsChartCode",
                schema: "Inv",
                table: "ItemCard");

            migrationBuilder.DropColumn(
                name: "SalesReturnAccountsChartCode",
                schema: "Inv",
                table: "ItemCard");
            
            // Renamed rather than re-added, so the values held in CostCenterChartCode come back
            // under AccountCode. The column stays a nullable int, and the codes Up discarded are
            // not recovered.
            migrationBuilder.RenameColumn(
                name: "CostCenterChartCode",
                schema: "Inv",
                table: "Store",
                newName: "AccountCode");

            // The discount column gets its old name back with its values intact, as in the rename
            // in Up.
            migrationBuilder.RenameColumn(
                name: "InvoiceDiscountAccountsChartCode",
                schema: "Inv",
                table: "PurchasesSettings",
                newName: "PurchasesInvoiceDiscountAccountsChartCode");

            // The branch codes are carried into the inventory account column under its old name.
            // Their numbers are not changed in any way.
            migrationBuilder.RenameColumn(
                name: "FinancialBranchCode",
                schema: "Inv",
                table: "PurchasesSettings",
                newName: "PurchasesInventoryAccountsChartCode");

            // Non-nullable with default 0, so every existing store gets 0. The codes Up dropped
            // cannot be restored.
            migrationBuilder.AddColumn<int>(
                name: "CostCenterCode",
                schema: "Inv",
                table: "Store",
                type: "int",
                nullable: false,
                defaultValue: 0);

            // These indexes are non-unique, matching the ones Up dropped, and the unique filtered
            // indexes were already removed above.
            migrationBuilder.CreateIndex(
                name: "IX_PurchasesSettings_PurchasesInventoryAccountsChartCode",
                schema: "Inv",
                table: "PurchasesSettings",
                column: "PurchasesInventoryAccountsChartCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesSettings_PurchasesInvoiceDiscountAccountsChartCode",
                schema: "Inv",
                table: "PurchasesSettings",
                column: "PurchasesInvoiceDiscountAccountsChartCode");

            // Restores the Restrict foreign key Up dropped, on the column renamed back from
            // FinancialBranchCode.
            migrationBuilder.AddForeignKey(
                name: "FK_PurchasesSettings_AccountsChart_PurchasesInventoryAccountsChartCode",
                schema: "Inv",
                table: "PurchasesSettings",
                column: "PurchasesInventoryAccountsChartCode",
                principalSchema: "Acc",
                principalTable: "AccountsChart",
                principalColumn: "AccountsChartCode",
                onDelete: ReferentialAction.Restrict);

            // Restores the discount account foreign key under its old name. The values already
            // referenced AccountsChart in Up.
            migrationBuilder.AddForeignKey(
                name: "FK_PurchasesSettings_AccountsChart_PurchasesInvoiceDiscountAccountsChartCode",
                schema: "Inv",
                table: "PurchasesSettings",
                column: "PurchasesInvoiceDiscountAccountsChartCode",
                principalSchema: "Acc",
                principalTable: "AccountsChart",
                principalColumn: "AccountsChartCode",
                onDelete: ReferentialAction.Restrict);
        }
    }
}
