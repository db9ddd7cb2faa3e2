/*
 * Adds a nullable int level code to the Acc.CostCenterChart table, indexes it and links it by
 * foreign key to Acc.CostCenterChartLevels. Down undoes those three steps in reverse order.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20241104092104_ModifyCostCenterChartTableAddLevelCode")]
    public partial class ModifyCostCenterChartTableAddLevelCode : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so existing rows get NULL and need no default; a NULL row
            // refers to no level.
            migrationBuilder.AddColumn<int>(
                name: "CostCenterChartLevelCode",
                schema: "Acc",
                table: "CostCenterChart",
                type: "int",
                nullable: true);

            // The index is created before the foreign key, so lookups and checks on the key column
            // have it to use.
            migrationBuilder.CreateIndex(
                name: "IX_CostCenterChart_CostCenterChartLevelCode",
                schema: "Acc",
                table: "CostCenterChart",
                column: "CostCenterChartLevelCode");

            // Restrict stops a level row from being deleted while any chart row still points to
            // it.
            migrationBuilder.AddForeignKey(
                name: "FK_CostCenterChart_CostCenterChartLevels_CostCenterChartLevelCode",
                schema: "Acc",
                table: "CostCenterChart",
                column: "CostCenterChartLevelCode",
                principalSchema: "Acc",
                principalTable: "CostCenterChartLevels",
                principalColumn: "CostCenterChartLevelCode",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The constraint goes first because the column cannot be dropped while a foreign key
            // still refers to it.
            migrationBuilder.DropForeignKey(
                name: "FK_CostCenterChart_CostCenterChartLevels_CostCenterChartLevelCode",
                schema: "Acc",
                table: "CostCenterChart");

            migrationBuilder.DropIndex(
                name: "IX_CostCenterChart_CostCenterChartLevelCode",
                schema: "Acc",
                table: "CostCenterChart");

            // Dropping the column discards every level code stored in it.
            migrationBuilder.DropColumn(
                name: "CostCenterChartLevelCode",
                schema: "Acc",
                table: "CostCenterChart");
        }
    }
}
