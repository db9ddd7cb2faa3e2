/*
 * Adds a nullable integer CostCenterCode column to the Inv.Store table and drops it on rollback,
 * matching the int? CostCenterCode that the model snapshot gives Store.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    public partial class AddStoreCostCenter : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Being nullable lets existing Store rows take the new column without a default value.
            migrationBuilder.AddColumn<int>(
            name: "CostCenterCode",
            table: "Store",
            nullable: true ,
            schema: "Inv");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any cost center values saved after Up ran.
            migrationBuilder.DropColumn(
             name: "CostCenterCode",
             table: "Store",
             schema: "Inv"
             );
        }
    }
}
