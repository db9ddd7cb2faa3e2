/*
 * Entity Framework Core migration for InventoryContext that adds an ExchangeRate column to the
 * Acc.JournalFooters table in Up, and removes it again in Down.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20241113090433_ModifyJournalFooterTableAddExchangeRate")]
    public partial class ModifyJournalFooterTableAddExchangeRate : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is not nullable, so rows that already exist need a value: the default of
            // 1.0 fills them.
            migrationBuilder.AddColumn<double>(
                name: "ExchangeRate",
                schema: "Acc",
                table: "JournalFooters",
                type: "float",
                nullable: false,
                defaultValue: 1.0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any stored rates, and running Up again resets every row
            // to 1.0.
            migrationBuilder.DropColumn(
                name: "ExchangeRate",
                schema: "Acc",
                table: "JournalFooters");
        }
    }
}
