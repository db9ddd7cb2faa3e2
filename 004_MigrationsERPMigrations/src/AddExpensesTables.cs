/*
 * Rolling back this migration removes the Expenses and ExpensesCategories tables from the Acc
 * schema.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    public partial class AddExpensesTables : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Expenses is removed first, then its categories table.
            migrationBuilder.DropTable(
                name: "Expenses",
                schema: "Acc");

            // Any rows still in this table are discarded with it.
            migrationBuilder.DropTable(
                name: "ExpensesCategories",
                schema: "Acc");
        }
    }
}
