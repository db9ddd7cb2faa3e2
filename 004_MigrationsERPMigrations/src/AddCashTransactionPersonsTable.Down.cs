/*
 * Rolls back this migration's changes to the Acc schema by removing the CashTransactionPersons
 * table and stripping the financial-year link and four added columns from CashTransactions. The
 * steps run in dependency order: constraint, then index, then columns.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    public partial class AddCashTransactionPersonsTable : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key goes first because it references FinancialYearCode, which is dropped
            // later.
            migrationBuilder.DropForeignKey(
                name: "FK_CashTransactions_FinancialYears_FinancialYearCode",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.DropTable(
                name: "CashTransactionPersons",
                schema: "Acc");

            // The index covers FinancialYearCode, so it must be removed before that column.
            migrationBuilder.DropIndex(
                name: "IX_CashTransactions_FinancialYearCode",
                schema: "Acc",
                table: "CashTransactions");

            // Any values stored in these four columns are lost on rollback.
            migrationBuilder.DropColumn(
                name: "EqAmount",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.DropColumn(
                name: "ExchangeRate",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.DropColumn(
                name: "FinancialYearCode",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.DropColumn(
                name: "YearMonth",
                schema: "Acc",
                table: "CashTransactions");
        }
    }
}
