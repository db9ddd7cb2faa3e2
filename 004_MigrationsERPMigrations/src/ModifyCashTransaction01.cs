/*
 * Removes the optional link from Acc.CashTransactions to Acc.JournalHeaders through the int
 * JournalHeaderCode column. Up drops the foreign key, its index and then the column, and Down
 * rebuilds them in the reverse order.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20220727102112_ModifyCashTransaction01")]
    public partial class ModifyCashTransaction01 : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The constraint must go first, since a column still referenced by a foreign key
            // cannot be dropped.
            migrationBuilder.DropForeignKey(
                name: "FK_CashTransactions_JournalHeaders_JournalHeaderCode",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.DropIndex(
                name: "IX_CashTransactions_JournalHeaderCode",
                schema: "Acc",
                table: "CashTransactions");

            // Any stored journal header codes are lost here, so running Down later brings the
            // column back empty.
            migrationBuilder.DropColumn(
                name: "JournalHeaderCode",
                schema: "Acc",
                table: "CashTransactions");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows can take the new column with no value.
            migrationBuilder.AddColumn<int>(
                name: "JournalHeaderCode",
                schema: "Acc",
                table: "CashTransactions",
                type: "int",
                nullable: true);

            // The column has to exist before the index and foreign key can be built on it.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactions_JournalHeaderCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "JournalHeaderCode");

            // Restrict refuses to delete a journal header while any cash transaction still points
            // to it.
            migrationBuilder.AddForeignKey(
                name: "FK_CashTransactions_JournalHeaders_JournalHeaderCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "JournalHeaderCode",
                principalSchema: "Acc",
                principalTable: "JournalHeaders",
                principalColumn: "JournalHeaderCode",
                onDelete: ReferentialAction.Restrict);
        }
    }
}
