/*
 * Reverts the sales quotation migration by dropping the SalesQuotationDetails table and then the
 * SalesQuotations table, both in the Sal schema.
 */
namespace Migrations.ERP.Migrations
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Migrations;

    public partial class AddSalesQuotationTables : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // DropTable returns a builder for further options; none are set, so the result is
            // discarded.
            _ = migrationBuilder.DropTable("SalesQuotationDetails", "Sal");
            _ = migrationBuilder.DropTable("SalesQuotations", "Sal");
        }
    }
}
