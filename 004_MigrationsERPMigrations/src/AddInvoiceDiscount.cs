/*
 * Runs as an Entity Framework Core migration for InventoryContext that renames the
 * purchases-settings account column from item discount to inventory, keeping its index and its
 * foreign key to the chart of accounts, and adds a required discount total to purchase invoices.
 * Up drops the old foreign key, renames, adds the column, then re-creates the key on the new name.
 * Down undoes the same steps to restore the earlier schema.
 */
#nullable disable
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DAL.ERP.ApplicationContext;

namespace Migrations.ERP.Migrations;

[DbContext(typeof(InventoryContext))]
[Migration("20250901123933_AddInvoiceDiscount")]
public partial class AddInvoiceDiscount : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The constraint carries the old column name, so it is dropped before the rename and
        // re-created under the new name at the end.
        migrationBuilder.DropForeignKey(
            name: "FK_PurchasesSettings_AccountsChart_PurchasesItemDiscountAccountsChartCode",
            schema: "Inv",
            table: "PurchasesSettings");

        // A rename keeps the stored values, so each settings row keeps its account code under the
        // new column name.
        migrationBuilder.RenameColumn(
            name: "PurchasesItemDiscountAccountsChartCode",
            schema: "Inv",
            table: "PurchasesSettings",
            newName: "PurchasesInventoryAccountsChartCode");

        migrationBuilder.RenameIndex(
            name: "IX_PurchasesSettings_PurchasesItemDiscountAccountsChartCode",
            schema: "Inv",
            table: "PurchasesSettings",
            newName: "IX_PurchasesSettings_PurchasesInventoryAccountsChartCode");

        // The default of 0 fills existing invoice rows so the column can be NOT NULL;
        // decimal(18,2) allows 16 whole digits and 2 decimals, such as 1234.56.
        migrationBuilder.AddColumn<decimal>(
            name: "InvoiceItemsDiscountValue",
            schema: "Inv",
            table: "PurchasesInvoices",
            type: "decimal(18,2)",
            nullable: false,
            defaultValue: 0m);

        // Restrict makes deleting a referenced AccountsChart row fail instead of cascading into
        // settings.
        migrationBuilder.AddForeignKey(
            name: "FK_PurchasesSettings_AccountsChart_PurchasesInventoryAccountsChartCode",
            schema: "Inv",
            table: "PurchasesSettings",
            column: "PurchasesInventoryAccountsChartCode",
            principalSchema: "Acc",
            principalTable: "AccountsChart",
            principalColumn: "AccountsChartCode",
            onDelete: ReferentialAction.Restrict);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropForeignKey(
            name: "FK_PurchasesSettings_AccountsChart_PurchasesInventoryAccountsChartCode",
            schema: "Inv",
            table: "PurchasesSettings");

        // Dropping the column discards any discount totals stored since Up ran.
        migrationBuilder.DropColumn(
            name: "InvoiceItemsDiscountValue",
            schema: "Inv",
            table: "PurchasesInvoices");

        migrationBuilder.RenameColumn(
            name: "PurchasesInventoryAccountsChartCode",
            schema: "Inv",
            table: "PurchasesSettings",
            newName: "PurchasesItemDiscountAccountsChartCode");

        migrationBuilder.RenameIndex(
            name: "IX_PurchasesSettings_PurchasesInventoryAccountsChartCode",
            schema: "Inv",
            table: "PurchasesSettings",
            newName: "IX_PurchasesSettings_PurchasesItemDiscountAccountsChartCode");

        migrationBuilder.AddForeignKey(
            name: "FK_PurchasesSettings_AccountsChart_PurchasesItemDiscountAccountsChartCode",
            schema: "Inv",
            table: "PurchasesSettings",
            column: "PurchasesItemDiscountAccountsChartCode",
            principalSchema: "Acc",
            principalTable: "AccountsChart",
            principalColumn: "AccountsChartCode",
            onDelete: ReferentialAction.Restrict);
    }
}
