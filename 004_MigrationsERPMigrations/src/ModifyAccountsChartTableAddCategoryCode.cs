/*
 * Schema migration that adds a nullable integer CategoryCode column to the Acc.AccountsChart
 * table, and removes it when rolled back.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DAL.ERP.ApplicationContext;

#nullable disable

namespace Migrations.ERP.Migrations
{
    public partial class ModifyAccountsChartTableAddCategoryCode : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Making the column nullable lets it be added to a table that already holds rows
            // without supplying a default value.
            migrationBuilder.AddColumn<int>(
                name: "CategoryCode",
                schema: "Acc",
                table: "AccountsChart",
                type: "int",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back drops the column, so any CategoryCode values stored since Up ran are
            // lost.
            migrationBuilder.DropColumn(
                name: "CategoryCode",
                schema: "Acc",
                table: "AccountsChart");
        }
    }
}
