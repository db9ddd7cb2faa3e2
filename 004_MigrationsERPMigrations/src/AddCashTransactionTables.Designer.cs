using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using DAL.ERP.ApplicationContext;

#nullable disable

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20220404112615_AddCashTransactionTables")]
    public partial class AddCashTransactionTables : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "CashTransactionFooters",
                schema: "Acc");

            migrationBuilder.DropTable(
                name: "CashTransactions",
                schema: "Acc");

            migrationBuilder.DropTable(
                name: "CashTransactionTypes",
                schema: "Acc");
        }
    }
}
