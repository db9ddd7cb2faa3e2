/*
 * Up adds a required IsMain bit column, defaulting to true, to the CostCenterChart and
 * AccountsChart tables in the Acc schema, and Down drops both columns.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    public partial class AddIsMainToAccountsChartsAndCostCentersCharts : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The true default fills every existing row, which lets a non-nullable column be added
            // to a table that already has data.
            migrationBuilder.AddColumn<bool>(
                name: "IsMain",
                schema: "Acc",
                table: "CostCenterChart",
                nullable: false,
                defaultValue: true);

            migrationBuilder.AddColumn<bool>(
                name: "IsMain",
                schema: "Acc",
                table: "AccountsChart",
                nullable: false,
                defaultValue: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards the stored values, so running Up again resets every row
            // to true.
            migrationBuilder.DropColumn(
                name: "IsMain",
                schema: "Acc",
                table: "CostCenterChart");

            migrationBuilder.DropColumn(
                name: "IsMain",
                schema: "Acc",
                table: "AccountsChart");
        }
    }
}
