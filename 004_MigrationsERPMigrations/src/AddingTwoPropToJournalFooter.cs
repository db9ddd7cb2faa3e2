/*
 * Entity Framework Core migration for InventoryContext: Up adds two nullable int columns,
 * AccountClassificationCode and CategoryCode, to Acc.JournalFooters, and Down drops them again.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20241118140231_AddingTwoPropToJournalFooter")]
    public partial class AddingTwoPropToJournalFooter : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so existing JournalFooters rows get NULL and need no default
            // value.
            migrationBuilder.AddColumn<int>(
                name: "AccountClassificationCode",
                schema: "Acc",
                table: "JournalFooters",
                type: "int",
                nullable: true);

            // CategoryCode gets the same int, nullable definition as AccountClassificationCode.
            migrationBuilder.AddColumn<int>(
                name: "CategoryCode",
                schema: "Acc",
                table: "JournalFooters",
                type: "int",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back drops both columns, and any values stored in them are lost.
            migrationBuilder.DropColumn(
                name: "AccountClassificationCode",
                schema: "Acc",
                table: "JournalFooters");

            migrationBuilder.DropColumn(
                name: "CategoryCode",
                schema: "Acc",
                table: "JournalFooters");
        }
    }
}
