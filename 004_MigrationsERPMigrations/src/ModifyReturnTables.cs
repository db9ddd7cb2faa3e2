/*
 * Up drops five decimal cost and discount columns from the sales-return tables in the Sal schema
 * and the purchase-return tables in the Inv schema. Down adds the same five columns back as
 * non-nullable decimals that default to zero. Rolling back cannot recover the dropped values, so
 * every existing row gets 0 in each restored column.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20251103080022_ModifyReturnTables")]
    public partial class ModifyReturnTables : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping a column discards every value stored in it, and Down cannot restore those
            // values.
            migrationBuilder.DropColumn(
                name: "TotalAdditionalCosts",
                schema: "Sal",
                table: "SalesInvoiceReturns");

            migrationBuilder.DropColumn(
                name: "AdditionalCosts",
                schema: "Sal",
                table: "SalesInvoiceReturnDetails");

            // The detail table loses a second column here, after AdditionalCosts.
            migrationBuilder.DropColumn(
                name: "DiscountRate",
                schema: "Sal",
                table: "SalesInvoiceReturnDetails");

            // Purchase-return columns sit in the Inv schema, not in the Sal schema that the sales
            // returns use.
            migrationBuilder.DropColumn(
                name: "TotalAdditionalCosts",
                schema: "Inv",
                table: "PurchasesInvoiceReturns");

            migrationBuilder.DropColumn(
                name: "AdditionalCosts",
                schema: "Inv",
                table: "PurchasesInvoiceReturnDetails");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The default of 0 lets a non-nullable column be added to a table that already has
            // rows, because each existing row takes 0.
            migrationBuilder.AddColumn<decimal>(
                name: "TotalAdditionalCosts",
                schema: "Sal",
                table: "SalesInvoiceReturns",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "AdditionalCosts",
                schema: "Sal",
                table: "SalesInvoiceReturnDetails",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);

            // decimal(4,3) keeps three fractional digits and one integer digit, so the column
            // holds values up to 9.999, for example 0.125.
            migrationBuilder.AddColumn<decimal>(
                name: "DiscountRate",
                schema: "Sal",
                table: "SalesInvoiceReturnDetails",
                type: "decimal(4,3)",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "TotalAdditionalCosts",
                schema: "Inv",
                table: "PurchasesInvoiceReturns",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "AdditionalCosts",
                schema: "Inv",
                table: "PurchasesInvoiceReturnDetails",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);
        }
    }
}
