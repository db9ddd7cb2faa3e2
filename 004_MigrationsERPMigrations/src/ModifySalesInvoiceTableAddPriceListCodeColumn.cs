/*
 * Adds a nullable integer PriceListCode column to Sal.SalesInvoices, indexes it and links it by
 * foreign key to Sal.PriceLists.PriceListCode. Down undoes these steps in reverse order. The
 * column must exist before the index and key that use it, and the key must go before the column.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20251030073707_ModifySalesInvoiceTableAddPriceListCodeColumn")]
    public partial class ModifySalesInvoiceTableAddPriceListCodeColumn : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable so existing invoices need no value; a null code is not checked against the
            // price lists.
            migrationBuilder.AddColumn<int>(
                name: "PriceListCode",
                schema: "Sal",
                table: "SalesInvoices",
                type: "int",
                nullable: true);

            // Speeds joins and the lookup made when a price list row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_SalesInvoices_PriceListCode",
                schema: "Sal",
                table: "SalesInvoices",
                column: "PriceListCode");

            // Restrict makes deleting a price list fail while any invoice still refers to it.
            migrationBuilder.AddForeignKey(
                name: "FK_SalesInvoices_PriceLists_PriceListCode",
                schema: "Sal",
                table: "SalesInvoices",
                column: "PriceListCode",
                principalSchema: "Sal",
                principalTable: "PriceLists",
                principalColumn: "PriceListCode",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key goes first because the column cannot be dropped while a constraint uses it.
            migrationBuilder.DropForeignKey(
                name: "FK_SalesInvoices_PriceLists_PriceListCode",
                schema: "Sal",
                table: "SalesInvoices");

            migrationBuilder.DropIndex(
                name: "IX_SalesInvoices_PriceListCode",
                schema: "Sal",
                table: "SalesInvoices");

            // Any price list codes stored on invoices are lost here.
            migrationBuilder.DropColumn(
                name: "PriceListCode",
                schema: "Sal",
                table: "SalesInvoices");
        }
    }
}
