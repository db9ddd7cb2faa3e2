/*
 * An Entity Framework Core migration that links each AccountsChart row to an AccountsChartLevel
 * row through a new nullable column, and recreates the ParentId self-reference with a Restrict
 * delete action. Up applies these changes in dependency order, and Down reverses them so the
 * schema returns to its prior shape.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20241103100905_ModifyAccountsChartTableAddAccountsChartLevelCode")]
    public partial class ModifyAccountsChartTableAddAccountsChartLevelCode : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The parent-to-child self-reference is dropped here and added again at the end of Up,
            // so that the table ends with the same key but with an explicit Restrict delete
            // action.
            migrationBuilder.DropForeignKey(
                name: "FK_AccountsChart_AccountsChart_ParentId",
                schema: "Acc",
                table: "AccountsChart");

            // The column is nullable, so existing rows get null, and the foreign key added below
            // does not fail on rows that have no matching level yet.
            migrationBuilder.AddColumn<int>(
                name: "AccountsChartLevelCode",
                schema: "Acc",
                table: "AccountsChart",
                type: "int",
                nullable: true);

            // Indexing the new column supports the lookups made through the level foreign key.
            migrationBuilder.CreateIndex(
                name: "IX_AccountsChart_AccountsChartLevelCode",
                schema: "Acc",
                table: "AccountsChart",
                column: "AccountsChartLevelCode");

            // Restrict blocks deleting a level that any chart row still points to.
            migrationBuilder.AddForeignKey(
                name: "FK_AccountsChart_AccountsChartLevel_AccountsChartLevelCode",
                schema: "Acc",
                table: "AccountsChart",
                column: "AccountsChartLevelCode",
                principalSchema: "Acc",
                principalTable: "AccountsChartLevel",
                principalColumn: "AccountsChartLevelCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_AccountsChart_AccountsChart_ParentId",
                schema: "Acc",
                table: "AccountsChart",
                column: "ParentId",
                principalSchema: "Acc",
                principalTable: "AccountsChart",
                principalColumn: "AccountsChartCode",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign keys go first because they depend on the column and index removed next.
            migrationBuilder.DropForeignKey(
                name: "FK_AccountsChart_AccountsChartLevel_AccountsChartLevelCode",
                schema: "Acc",
                table: "AccountsChart");

            migrationBuilder.DropForeignKey(
                name: "FK_AccountsChart_AccountsChart_ParentId",
                schema: "Acc",
                table: "AccountsChart");

            migrationBuilder.DropIndex(
                name: "IX_AccountsChart_AccountsChartLevelCode",
                schema: "Acc",
                table: "AccountsChart");

            migrationBuilder.DropColumn(
                name: "AccountsChartLevelCode",
                schema: "Acc",
                table: "AccountsChart");

            // With no onDelete given, this foreign key gets the default action of AddForeignKey
            // rather than the Restrict set in Up.
            migrationBuilder.AddForeignKey(
                name: "FK_AccountsChart_AccountsChart_ParentId",
                schema: "Acc",
                table: "AccountsChart",
                column: "ParentId",
                principalSchema: "Acc",
                principalTable: "AccountsChart",
                principalColumn: "AccountsChartCode");
        }
    }
}
