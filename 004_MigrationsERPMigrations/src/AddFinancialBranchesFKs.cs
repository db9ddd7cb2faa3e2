/*
 * Adds nullable AccountCode columns to Inv.SupplierGroup and Inv.Store, and a nullable
 * FinancialBranchCode on Inv.Store that is indexed and tied by a foreign key to
 * Inv.FinancialBranches. Down reverses this, removing the key and index before the columns they
 * depend on.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    public partial class AddFinancialBranchesFKs : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<int>(
                name: "AccountCode",
                schema: "Inv",
                table: "SupplierGroup",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "AccountCode",
                schema: "Inv",
                table: "Store",
                type: "int",
                nullable: true);

            // Nullable, so existing Store rows get NULL here and stay valid without a default
            // value; a store need not belong to a branch.
            migrationBuilder.AddColumn<int>(
                name: "FinancialBranchCode",
                schema: "Inv",
                table: "Store",
                type: "int",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_Store_FinancialBranchCode",
                schema: "Inv",
                table: "Store",
                column: "FinancialBranchCode");

            // Restrict means deleting a FinancialBranches row fails while any Store still
            // references it; nothing cascades.
            migrationBuilder.AddForeignKey(
                name: "FK_Store_FinancialBranches_FinancialBranchCode",
                schema: "Inv",
                table: "Store",
                column: "FinancialBranchCode",
                principalSchema: "Inv",
                principalTable: "FinancialBranches",
                principalColumn: "FinancialBranchCode",
                onDelete: ReferentialAction.Restrict);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key and index both use FinancialBranchCode, so they must go first; SQL Server
            // refuses to drop a column still referenced by either.
            migrationBuilder.DropForeignKey(
                name: "FK_Store_FinancialBranches_FinancialBranchCode",
                schema: "Inv",
                table: "Store");

            migrationBuilder.DropIndex(
                name: "IX_Store_FinancialBranchCode",
                schema: "Inv",
                table: "Store");

            migrationBuilder.DropColumn(
                name: "AccountCode",
                schema: "Inv",
                table: "SupplierGroup");

            migrationBuilder.DropColumn(
                name: "AccountCode",
                schema: "Inv",
                table: "Store");

            migrationBuilder.DropColumn(
                name: "FinancialBranchCode",
                schema: "Inv",
                table: "Store");
        }
    }
}
