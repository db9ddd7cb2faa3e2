/*
 * EF Core schema migration that lets rows in Acc.Expenses point to an Acc.AccountsChart entry
 * through a nullable integer column. Up adds the column, indexes it and then adds the foreign key.
 * Down undoes those steps in reverse order.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20241105124111_ModifyExpenseTableAddAccountsChartCode")]
    public partial class ModifyExpenseTableAddAccountsChartCode : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, with no default given, so existing expense rows get null and need no
            // matching chart entry.
            migrationBuilder.AddColumn<int>(
                name: "AccountsChartCode",
                schema: "Acc",
                table: "Expenses",
                type: "int",
                nullable: true);

            // Indexing the referencing column speeds up joins on it and the lookups the database
            // makes when checking a chart row before deleting it.
            migrationBuilder.CreateIndex(
                name: "IX_Expenses_AccountsChartCode",
                schema: "Acc",
                table: "Expenses",
                column: "AccountsChartCode");

            // Restrict makes deleting a chart row fail while any expense still references its
            // code, rather than cascading or nulling.
            migrationBuilder.AddForeignKey(
                name: "FK_Expenses_AccountsChart_AccountsChartCode",
                schema: "Acc",
                table: "Expenses",
                column: "AccountsChartCode",
                principalSchema: "Acc",
                principalTable: "AccountsChart",
                principalColumn: "AccountsChartCode",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The constraint is dropped first because a column cannot be removed while a foreign
            // key still uses it.
            migrationBuilder.DropForeignKey(
                name: "FK_Expenses_AccountsChart_AccountsChartCode",
                schema: "Acc",
                table: "Expenses");

            migrationBuilder.DropIndex(
                name: "IX_Expenses_AccountsChartCode",
                schema: "Acc",
                table: "Expenses");

            // Any chart codes stored on expenses are lost when this column is dropped.
            migrationBuilder.DropColumn(
                name: "AccountsChartCode",
                schema: "Acc",
                table: "Expenses");
        }
    }
}
