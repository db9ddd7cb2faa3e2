using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Migrations.ERP.Migrations
{
    partial class AddPurchasesInvoicesTables
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "PurchasesInvoiceDetails",
                schema: "Inv");

            migrationBuilder.DropTable(
                name: "PurchasesInvoiceJournalHeaders",
                schema: "Inv");

            migrationBuilder.DropTable(
                name: "PurchasesInvoicePurchasesCosts",
                schema: "Inv");

            migrationBuilder.DropTable(
                name: "PurchasesInvoices",
                schema: "Inv");

            migrationBuilder.DropColumn(
                name: "CurrencyCode",
                schema: "Inv",
                table: "PurchasesOrders");
        }
    }
}
