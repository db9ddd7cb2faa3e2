/*
 * Undoes the sales-order migration by dropping its two tables from the Sal schema,
 * SalesOrderDetails first and then SalesOrders.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    public partial class AddSalesOrderTables : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Each drop names the Sal schema; without it, the table would be looked up in the
            // default schema instead.
            migrationBuilder.DropTable(
                name: "SalesOrderDetails",
                schema: "Sal");

            migrationBuilder.DropTable(
                name: "SalesOrders",
                schema: "Sal");
        }
    }
}
