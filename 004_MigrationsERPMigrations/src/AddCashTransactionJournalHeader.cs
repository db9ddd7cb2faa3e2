/*
 * Moves cash-transaction posting dates out of the Acc.CashTransactions column into a new
 * Acc.CashTransactionJournalHeaders table, where each row pairs a cash transaction with a journal
 * header and its posting date. Up builds the table, its keys and indexes, copies the existing
 * dates, and only then drops the old column. Down drops the table and re-adds the column empty, so
 * rolling back keeps the column's shape but not its values.
 */
using System;
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20220726103129_AddCashTransactionJournalHeader")]
    public partial class AddCashTransactionJournalHeader : Migration
    {
        /// <summary>
        /// The steps run in order: table, indexes, data copy, column drop. Dropping the column
        /// before the copy would discard every stored date.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The identity key starts at 1 and steps by 1. The later INSERT names no key column
            // and relies on this to number the copied rows.
            migrationBuilder.CreateTable(
                name: "CashTransactionJournalHeaders",
                columns: table => new
                {
                    CashTransactionJournalHeaderCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CashTransactionCode = table.Column<int>(type: "int", nullable: false),
                    JournalHeaderCode = table.Column<int>(type: "int", nullable: false),
                    PostingDate = table.Column<DateTime>(type: "datetime", nullable: false)
                    
                },
                schema: "Acc",
                constraints: table =>
                {
                    // Only the identity column is unique, so one cash transaction may link to
                    // several journal headers.
                    table.PrimaryKey("PK_CashTransactionJournalHeaders", x => x.CashTransactionJournalHeaderCode);
                    // With Restrict, a cash transaction cannot be deleted while any row here still
                    // references it.
                    table.ForeignKey(
                        name: "FK_CashTransactionJournalHeaders_CashTransactions_CashTransactionCode",
                        column: x => x.CashTransactionCode,
                        principalSchema: "Acc",
                        principalTable: "CashTransactions",
                        principalColumn: "CashTransactionCode",
                        onDelete: ReferentialAction.Restrict);
                    // Journal headers are held the same way and cannot be deleted while
                    // referenced.
                    table.ForeignKey(
                        name: "FK_CashTransactionJournalHeaders_JournalHeaders_JournalHeaderCode",
                        column: x => x.JournalHeaderCode,
                        principalSchema: "Acc",
                        principalTable: "JournalHeaders",
                        principalColumn: "JournalHeaderCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Both indexes are non-unique and serve lookups and joins on the foreign-key columns.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionJournalHeaders_CashTransactionCode",
                table: "CashTransactionJournalHeaders",
                column: "CashTransactionCode",
                schema: "Acc");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionJournalHeaders_JournalHeaderCode",
                table: "CashTransactionJournalHeaders",
                column: "JournalHeaderCode",
                schema: "Acc");

            // Posting dates already stored are copied into the new table, with the journal each
            // transaction points at, before the column is dropped.
            migrationBuilder.Sql("INSERT INTO [Acc].[CashTransactionJournalHeaders] ([CashTransactionCode], [JournalHeaderCode], [PostingDate]) SELECT [CashTransactionCode], [JournalHeaderCode], [PostingDate] FROM [Acc].[CashTransactions] WHERE [JournalHeaderCode] IS NOT NULL AND [PostingDate] IS NOT NULL;");

            // This runs only after the copy above has read PostingDate.
            migrationBuilder.DropColumn(
            name: "PostingDate",
            table: "CashTransactions",
            schema: "Acc");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table discards every link and posting date it holds.
            migrationBuilder.DropTable(
                name: "CashTransactionJournalHeaders",
                schema: "Acc");

            // The column comes back nullable, so every existing row holds NULL.
            migrationBuilder.AddColumn<DateTime>(
                        name: "PostingDate",
                        table: "CashTransactions",
                        type: "datetime",
                        nullable: true,
                        schema: "Acc");
        }
    }
}
