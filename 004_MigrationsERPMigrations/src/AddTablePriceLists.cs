/*
 * Reverts a schema migration by dropping the PriceLists and PriceListDetails tables from the Sal
 * schema.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    public partial class AddTablePriceLists : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Migration operations run in the order they are added, so this table is removed
            // before PriceLists.
            migrationBuilder.DropTable(
                name: "PriceListDetails",
                schema: "Sal");

            migrationBuilder.DropTable(
                name: "PriceLists",
                schema: "Sal");
        }
    }
}
