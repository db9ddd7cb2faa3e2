/*
 * Reshapes Acc.CashTransactions so that it carries two references to Inv.FinancialBranches instead
 * of one. Up renames the existing branch column and its index to FromFinancialBranchCode, adds a
 * nullable ToFinancialBranchCode column with its own index, and ties both columns to
 * FinancialBranches through foreign keys. Down undoes these steps in reverse order and ends with
 * the single original foreign key. Existing rows keep their branch value under the new column
 * name, while the added column starts as null on every row.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20220725075248_ModifyCashTransaction")]
    public partial class ModifyCashTransaction : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The constraint is named after the old column, so it is dropped before the rename and
            // recreated below as FK_CashTransactions_FinancialBranches_FromFinancialBranchCode.
            migrationBuilder.DropForeignKey(
                name: "FK_CashTransactions_FinancialBranches_FinancialBranchCode",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.RenameColumn(
                name: "FinancialBranchCode",
                schema: "Acc",
                table: "CashTransactions",
                newName: "FromFinancialBranchCode");

            migrationBuilder.RenameIndex(
                name: "IX_CashTransactions_FinancialBranchCode",
                schema: "Acc",
                table: "CashTransactions",
                newName: "IX_CashTransactions_FromFinancialBranchCode");

            // Because the column is nullable, existing rows need no default value, and rows may
            // leave it empty.
            migrationBuilder.AddColumn<int>(
                name: "ToFinancialBranchCode",
                schema: "Acc",
                table: "CashTransactions",
                type: "int",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactions_ToFinancialBranchCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "ToFinancialBranchCode");

            // With Restrict, deleting a FinancialBranches row that either column still references
            // fails, rather than cascading to the transaction or nulling its reference.
            migrationBuilder.AddForeignKey(
                name: "FK_CashTransactions_FinancialBranches_FromFinancialBranchCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "FromFinancialBranchCode",
                principalSchema: "Inv",
                principalTable: "FinancialBranches",
                principalColumn: "FinancialBranchCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_CashTransactions_FinancialBranches_ToFinancialBranchCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "ToFinancialBranchCode",
                principalSchema: "Inv",
                principalTable: "FinancialBranches",
                principalColumn: "FinancialBranchCode",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Both constraints must be removed first, because the column drop and the rename below
            // touch columns that these foreign keys depend on.
            migrationBuilder.DropForeignKey(
                name: "FK_CashTransactions_FinancialBranches_FromFinancialBranchCode",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.DropForeignKey(
                name: "FK_CashTransactions_FinancialBranches_ToFinancialBranchCode",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.DropIndex(
                name: "IX_CashTransactions_ToFinancialBranchCode",
                schema: "Acc",
                table: "CashTransactions");

            // Any values stored in ToFinancialBranchCode are lost here. Rolling back and
            // reapplying leaves the column null.
            migrationBuilder.DropColumn(
                name: "ToFinancialBranchCode",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.RenameColumn(
                name: "FromFinancialBranchCode",
                schema: "Acc",
                table: "CashTransactions",
                newName: "FinancialBranchCode");

            migrationBuilder.RenameIndex(
                name: "IX_CashTransactions_FromFinancialBranchCode",
                schema: "Acc",
                table: "CashTransactions",
                newName: "IX_CashTransactions_FinancialBranchCode");

            // The constraint gets back its original name, so running Up again finds it and drops
            // it at its first step.
            migrationBuilder.AddForeignKey(
                name: "FK_CashTransactions_FinancialBranches_FinancialBranchCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "FinancialBranchCode",
                principalSchema: "Inv",
                principalTable: "FinancialBranches",
                principalColumn: "FinancialBranchCode",
                onDelete: ReferentialAction.Restrict);
        }
    }
}
