/*
 * Entity Framework Core migration that adds a required float column, OverDraftValue, to the
 * Acc.BanksAccounts table, and whose Down step removes that column again.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    public partial class AddingOverDraftValueLabelToBankAccount : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The database default of 0 gives existing rows a value, which the non-nullable column
            // requires.
            migrationBuilder.AddColumn<double>(
                name: "OverDraftValue",
                schema: "Acc",
                table: "BanksAccounts",
                type: "float",
                nullable: false,
                defaultValueSql: "((0))");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column loses stored overdraft values; reapplying Up resets them to 0.
            migrationBuilder.DropColumn(
                name: "OverDraftValue",
                schema: "Acc",
                table: "BanksAccounts");
        }
    }
}
