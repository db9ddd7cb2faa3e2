/*
 * Adds the CostCenterChartLevels table to the Acc schema when the migration is applied, with a
 * unique index on the level serial. The paired designer part records the full model snapshot that
 * Entity Framework compares against when the next migration is generated. The table's columns
 * match the CostCenterChartLevel entity in that snapshot, including its owned audit fields.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20241103135142_AddingCostCenterChartLeveltable")]
    public partial class AddingCostCenterChartLeveltable : Migration
    {
        /// <summary>
        /// Creates the cost center chart level table in the Acc schema, one row per level serial.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The Audit_ columns store the owned CreateModify values in the same row as the level;
            // the modification date and modifier stay null until the row is edited.
            migrationBuilder.CreateTable(
                name: "CostCenterChartLevels",
                schema: "Acc",
                columns: table => new
                {
                    CostCenterChartLevelCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Arabic_Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    CostCenterChartLevelSerial = table.Column<int>(type: "int", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    NumberOfDigits = table.Column<int>(type: "int", nullable: false),
                    PrevDigitsSum = table.Column<int>(type: "int", nullable: false),
                    Audit_CreatedBy = table.Column<int>(type: "int", nullable: false),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: false),
                    Audit_ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModifiedBy = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    // The identity key starts at 1 and steps by 1, so the first level inserted
                    // gets code 1.
                    table.PrimaryKey("PK_CostCenterChartLevels", x => x.CostCenterChartLevelCode);
                });

            // Because the index is unique, inserting a second level whose serial already exists
            // (say 2) is rejected by the database.
            migrationBuilder.CreateIndex(
                name: "IX_CostCenterChartLevels_CostCenterChartLevelSerial",
                schema: "Acc",
                table: "CostCenterChartLevels",
                column: "CostCenterChartLevelSerial",
                unique: true);
        }
    }
}
