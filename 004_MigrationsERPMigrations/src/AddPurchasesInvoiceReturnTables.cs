using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DAL.ERP.ApplicationContext;

#nullable disable

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20250728115038_AddPurchasesInvoiceReturnTables")]
    public partial class AddPurchasesInvoiceReturnTables : Migration
    {
        /// <summary>
        /// Reverses this migration by dropping the four return tables from the Inv schema; any rows
        /// they hold are lost.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "PurchasesInvoiceReturnDetails",
                schema: "Inv");

            migrationBuilder.DropTable(
                name: "PurchasesInvoiceReturnJournalHeaders",
                schema: "Inv");

            migrationBuilder.DropTable(
                name: "PurchasesInvoiceReturnPurchasesCosts",
                schema: "Inv");

            // PurchasesInvoiceReturns goes last, after the three tables named after it, so rows
            // that may reference it are removed first.
            migrationBuilder.DropTable(
                name: "PurchasesInvoiceReturns",
                schema: "Inv");
        }
    }
}
