/*
 * Undoes the opening-balances migration by dropping its three tables from the Acc schema, run by
 * EF Core when this migration is rolled back.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable
namespace Migrations.ERP.Migrations
{
    public partial class AddOpeningBalancesTables : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Down(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "OpeningBalancesDetails",
                schema: "Acc");

            migrationBuilder.DropTable(
                name: "OpeningBalancesJournalHeaders",
                schema: "Acc");

            // The OpeningBalances table is dropped last, after the details and journal-header
            // tables.
            migrationBuilder.DropTable(
                name: "OpeningBalances",
                schema: "Acc");
        }
    }
}
