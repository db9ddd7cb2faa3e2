/*
 * Renames the Acc.Saves table to Acc.Safes, along with its key, index and foreign-key names. Up
 * drops the constraints, renames the table and its index, then re-adds the constraints under the
 * new names. Down runs the same steps in reverse to restore the Saves names.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    public partial class updateTableSafes : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The key and foreign key are dropped first so they can be re-created with names built
            // from the new table name.
            migrationBuilder.DropForeignKey(name: "FK_Saves_AccountsChart_AccountsChartCode", table: "Saves", schema: "Acc");

            migrationBuilder.DropPrimaryKey(name: "PK_Saves", table: "Saves", schema: "Acc");

            migrationBuilder.RenameTable(name: "Saves", schema: "Acc", newName: "Safes", newSchema: "Acc");

            // This step refers to the table as Safes, so it must run after the rename above.
            migrationBuilder.RenameIndex(name: "IX_Saves_AccountsChartCode", table: "Safes", schema: "Acc", newName: "IX_Safes_AccountsChartCode");

            migrationBuilder.AddPrimaryKey(name: "PK_Safes", table: "Safes", column: "SafeCode", schema: "Acc");

            // Restrict blocks deleting an AccountsChart row while any safe still points to it.
            migrationBuilder.AddForeignKey(name: "FK_Safes_AccountsChart_AccountsChartCode", table: "Safes", column: "AccountsChartCode", principalTable: "AccountsChart", schema: "Acc", principalSchema: "Acc", principalColumn: "AccountsChartCode", onDelete: ReferentialAction.Restrict);
        }

        /// <summary>
        /// Runs Up's steps in the same order, but with the old and new names swapped.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(name: "FK_Safes_AccountsChart_AccountsChartCode", table: "Safes", schema: "Acc");

            migrationBuilder.DropPrimaryKey(name: "PK_Safes", table: "Safes", schema: "Acc");

            migrationBuilder.RenameTable(name: "Safes", schema: "Acc", newName: "Saves", newSchema: "Acc");

            migrationBuilder.RenameIndex(name: "IX_Safes_AccountsChartCode", table: "Saves", schema: "Acc", newName: "IX_Saves_AccountsChartCode");

            migrationBuilder.AddPrimaryKey(name: "PK_Saves", table: "Saves", column: "SafeCode", schema: "Acc");

            migrationBuilder.AddForeignKey(name: "FK_Saves_AccountsChart_AccountsChartCode", table: "Saves", column: "AccountsChartCode", principalTable: "AccountsChart", schema: "Acc", principalSchema: "Acc", principalColumn: "AccountsChartCode", onDelete: ReferentialAction.Restrict);
        }
    }
}
