/*
 * Reshapes the Acc.JournalFooters table for the InventoryContext model. Up renames two existing
 * columns and adds six nullable int columns, and Down drops those six and restores the old names.
 * Because renames carry existing values along, rows keep their former data under SupplierCode and
 * SafeCode. EF Core runs Up when applying this migration and Down when rolling it back.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20250112104657_ModifyJournalFootersAddAccountsChartCategoryCodeColumns")]
    public partial class ModifyJournalFootersAddAccountsChartCategoryCodeColumns : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renaming instead of dropping and re-adding keeps each row's stored value. Any query
            // still using CategoryCode fails after Up, because the column no longer exists under
            // that name.
            migrationBuilder.RenameColumn(
                name: "CategoryCode",
                table: "JournalFooters",
                newName: "SupplierCode",
                schema: "Acc");

            // Same as the rename above: AccountClassificationCode values stay in place and are
            // read as SafeCode from here on.
            migrationBuilder.RenameColumn(
                name: "AccountClassificationCode",
                table: "JournalFooters",
                newName: "SafeCode",
                schema: "Acc");

            // Each added column is nullable and has no default. Existing rows therefore get NULL,
            // so the add succeeds on a table that already holds data.
            migrationBuilder.AddColumn<int>(
                name: "AccountsChartCategoryCode",
                table: "JournalFooters",
                type: "int",
                nullable: true,
                schema: "Acc");

            migrationBuilder.AddColumn<int>(
                name: "BankAccountCode",
                table: "JournalFooters",
                type: "int",
                nullable: true,
                schema: "Acc");

            migrationBuilder.AddColumn<int>(
                name: "CustomerCode",
                table: "JournalFooters",
                type: "int",
                nullable: true,
                schema: "Acc");

            migrationBuilder.AddColumn<int>(
                name: "EmployeeCode",
                table: "JournalFooters",
                type: "int",
                nullable: true,
                schema: "Acc");

            migrationBuilder.AddColumn<int>(
                name: "ExpenseCode",
                table: "JournalFooters",
                type: "int",
                nullable: true,
                schema: "Acc");

            // This is the last of the six added columns. Down must drop exactly these six names to
            // return the table to its shape before Up.
            migrationBuilder.AddColumn<int>(
                name: "FixedAssetCode",
                table: "JournalFooters",
                type: "int",
                nullable: true,
                schema: "Acc");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards any values written into the six columns after Up ran, and a
            // rollback does not keep them anywhere.
            migrationBuilder.DropColumn(
                name: "AccountsChartCategoryCode",
                table: "JournalFooters",
                schema: "Acc");

            migrationBuilder.DropColumn(
                name: "BankAccountCode",
                table: "JournalFooters",
                schema: "Acc");

            migrationBuilder.DropColumn(
                name: "CustomerCode",
                table: "JournalFooters",
                schema: "Acc");

            migrationBuilder.DropColumn(
                name: "EmployeeCode",
                table: "JournalFooters",
                schema: "Acc");

            migrationBuilder.DropColumn(
                name: "ExpenseCode",
                table: "JournalFooters",
                schema: "Acc");

            migrationBuilder.DropColumn(
                name: "FixedAssetCode",
                table: "JournalFooters",
                schema: "Acc");

            // Reverses the first rename in Up, moving SupplierCode values back under CategoryCode.
            migrationBuilder.RenameColumn(
                name: "SupplierCode",
                table: "JournalFooters",
                newName: "CategoryCode",
                schema: "Acc");

            // Reverses the second rename, so after Down both columns and their data are back under
            // their earlier names.
            migrationBuilder.RenameColumn(
                name: "SafeCode",
                table: "JournalFooters",
                newName: "AccountClassificationCode",
                schema: "Acc");
        }
    }
}
