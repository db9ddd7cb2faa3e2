using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    public partial class MakeCostCenterChartCode1AllowNull : Migration
    {
        /// <summary>
        /// Lets a journal footer line leave its first cost center empty.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<int>(
                name: "CostCenterChartCode1",
                schema: "Acc",
                table: "JournalFooters",
                type: "int",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "int");
        }
    }
}
