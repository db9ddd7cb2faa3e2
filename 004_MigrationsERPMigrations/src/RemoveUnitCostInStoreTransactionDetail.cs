/*
 * Drops the UnitCost column from Inv.StoreTransactionDetail on upgrade and re-adds it as a
 * non-null float on rollback, so the paired model snapshot lists detail columns without it.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    public partial class RemoveUnitCostInStoreTransactionDetail : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "UnitCost",
                schema: "Inv",
                table: "StoreTransactionDetail");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The column is non-null, so existing rows get 0.0 on rollback; values removed by Up
            // are not restored.
            migrationBuilder.AddColumn<double>(
                name: "UnitCost",
                schema: "Inv",
                table: "StoreTransactionDetail",
                type: "float",
                nullable: false,
                defaultValue: 0.0);
        }
    }
}
