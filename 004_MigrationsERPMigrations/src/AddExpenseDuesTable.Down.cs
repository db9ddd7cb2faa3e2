/*
 * Reverses the expense-dues schema change in the Acc schema. It unlinks CashTransactions from
 * ExpenseDues, drops the four expense-due tables, removes the linking column and its index, and
 * restores a required Year column on JournalHeaders.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;

#nullable disable

namespace Migrations.ERP.Migrations
{
    public partial class AddExpenseDuesTable : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key goes first so that ExpenseDues can be dropped while CashTransactions
            // still exists.
            migrationBuilder.DropForeignKey(
                name: "FK_CashTransactions_ExpenseDues_ExpenseDueCode",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.DropTable(
                name: "CashTransactionExpenses",
                schema: "Acc");

            migrationBuilder.DropTable(
                name: "ExpenseDueJournalHeaders",
                schema: "Acc");

            migrationBuilder.DropTable(
                name: "ExpenseDueDetails",
                schema: "Acc");

            migrationBuilder.DropTable(
                name: "ExpenseDues",
                schema: "Acc");

            // The index is removed before its column, because the column cannot be dropped while
            // an index still uses it.
            migrationBuilder.DropIndex(
                name: "IX_CashTransactions_ExpenseDueCode",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.DropColumn(
                name: "ExpenseDueCode",
                schema: "Acc",
                table: "CashTransactions");

            // Because the column is non-nullable, every existing JournalHeaders row gets Year 0.
            migrationBuilder.AddColumn<int>(
                name: "Year",
                schema: "Acc",
                table: "JournalHeaders",
                type: "int",
                nullable: false,
                defaultValue: 0);
        }
    }
}
