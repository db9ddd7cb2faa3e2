/*
 * Adds four non-nullable columns to the Acc.TaxesType table and removes them again on rollback. Up
 * adds two int columns and two bit columns, each with a default, and Down drops the same four by
 * name. The attributes bind the migration to InventoryContext and give its identifier.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20250512054809_ModifyTaxesTypeTableAddInvoicesColumns")]
    public partial class ModifyTaxesTypeTableAddInvoicesColumns : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, the default of 0 is what existing TaxesType rows
            // receive when the column is added.
            migrationBuilder.AddColumn<int>(
                name: "EffectOnPurchasingInvoice",
                schema: "Acc",
                table: "TaxesType",
                type: "int",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "EffectOnSalesInvoice",
                schema: "Acc",
                table: "TaxesType",
                type: "int",
                nullable: false,
                defaultValue: 0);

            // Existing rows get false, so no tax type is marked as shown in invoices until it is
            // updated.
            migrationBuilder.AddColumn<bool>(
                name: "IsShownInPurchasingInvoice",
                schema: "Acc",
                table: "TaxesType",
                type: "bit",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "IsShownInSalesInvoice",
                schema: "Acc",
                table: "TaxesType",
                type: "bit",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a column discards any values stored in it, so a rollback loses data written
            // after Up. Names must match those in Up exactly.
            migrationBuilder.DropColumn(
                name: "EffectOnPurchasingInvoice",
                schema: "Acc",
                table: "TaxesType");

            migrationBuilder.DropColumn(
                name: "EffectOnSalesInvoice",
                schema: "Acc",
                table: "TaxesType");

            migrationBuilder.DropColumn(
                name: "IsShownInPurchasingInvoice",
                schema: "Acc",
                table: "TaxesType");

            migrationBuilder.DropColumn(
                name: "IsShownInSalesInvoice",
                schema: "Acc",
                table: "TaxesType");
        }
    }
}
