/*
 * Reverts the schema change by dropping the PaymentTerms and PurchasesCosts tables from the Inv
 * schema.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    public partial class AddPurchasesCostsPaymentTermsTables : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a table deletes its stored rows, so rolling back loses that data.
            migrationBuilder.DropTable(
                name: "PaymentTerms",
                schema: "Inv");

            // The schema name must match the table's actual schema.
            migrationBuilder.DropTable(
                name: "PurchasesCosts",
                schema: "Inv");
        }
    }
}
