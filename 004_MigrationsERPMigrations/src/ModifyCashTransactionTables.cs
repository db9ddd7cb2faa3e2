/*
 * Reshapes the Acc.CashTransactions table so that each cash transaction can name where money moves
 * from and where it goes to, either a bank account or a safe. Up caps the CheckNO text column at
 * 200 characters. It then adds four nullable integer columns, indexes each one, and ties each to
 * its parent table with a foreign key. Down undoes these steps in reverse order. The
 * InventoryContext attribute and the migration id tie this class to that context's migration
 * history.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    /// <summary>
    /// تعديل إتجاه تحويل الأموال
    /// </summary>
    [DbContext(typeof(InventoryContext))]
    [Migration("20220410140625_ModifyCashTransactionTables")]
    public partial class ModifyCashTransactionTables : Migration
    {
        /// <summary>
        /// Order matters: the columns must exist before they can be indexed or used in a foreign
        /// key.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // On SQL Server, narrowing nvarchar(max) to nvarchar(200) fails if any existing
            // CheckNO value is longer than 200 characters, so such rows must be shortened before
            // this runs.
            migrationBuilder.AlterColumn<string>(
                name: "CheckNO",
                schema: "Acc",
                table: "CashTransactions",
                type: "nvarchar(200)",
                maxLength: 200,
                nullable: true,
                oldClrType: typeof(string),
                oldType: "nvarchar(max)",
                oldNullable: true);

            // All four new columns are nullable, so existing rows get NULL and the foreign keys
            // below can be added without backfilling data. A transaction can fill any mix of the
            // From/To bank-account and safe codes; nothing here forces exactly one source or one
            // target.
            migrationBuilder.AddColumn<int>(
                name: "FromBanksAccountCode",
                schema: "Acc",
                table: "CashTransactions",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "FromSafeCode",
                schema: "Acc",
                table: "CashTransactions",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "ToBanksAccountCode",
                schema: "Acc",
                table: "CashTransactions",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "ToSafeCode",
                schema: "Acc",
                table: "CashTransactions",
                type: "int",
                nullable: true);

            // Each new column gets its own single-column index, which covers lookups and joins on
            // that code and the parent-side checks of the foreign keys.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactions_FromBanksAccountCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "FromBanksAccountCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactions_FromSafeCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "FromSafeCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactions_ToBanksAccountCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "ToBanksAccountCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactions_ToSafeCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "ToSafeCode");

            // Restrict makes the database refuse to delete a BanksAccounts row while any
            // transaction still points to it as source or target.
            migrationBuilder.AddForeignKey(
                name: "FK_CashTransactions_BanksAccounts_FromBanksAccountCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "FromBanksAccountCode",
                principalSchema: "Acc",
                principalTable: "BanksAccounts",
                principalColumn: "BanksAccountCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_CashTransactions_BanksAccounts_ToBanksAccountCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "ToBanksAccountCode",
                principalSchema: "Acc",
                principalTable: "BanksAccounts",
                principalColumn: "BanksAccountCode",
                onDelete: ReferentialAction.Restrict);

            // The same Restrict rule applies to Safes: a safe referenced by FromSafeCode or
            // ToSafeCode cannot be deleted until those transactions are changed or removed.
            migrationBuilder.AddForeignKey(
                name: "FK_CashTransactions_Safes_FromSafeCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "FromSafeCode",
                principalSchema: "Acc",
                principalTable: "Safes",
                principalColumn: "SafeCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_CashTransactions_Safes_ToSafeCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "ToSafeCode",
                principalSchema: "Acc",
                principalTable: "Safes",
                principalColumn: "SafeCode",
                onDelete: ReferentialAction.Restrict);
        }

        /// <summary>
        /// Reverses Up in the opposite order. Running it discards every stored From/To code, since
        /// the columns are dropped along with their data.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign keys are dropped first because a column that still takes part in a
            // constraint cannot be dropped.
            migrationBuilder.DropForeignKey(
                name: "FK_CashTransactions_BanksAccounts_FromBanksAccountCode",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.DropForeignKey(
                name: "FK_CashTransactions_BanksAccounts_ToBanksAccountCode",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.DropForeignKey(
                name: "FK_CashTransactions_Safes_FromSafeCode",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.DropForeignKey(
                name: "FK_CashTransactions_Safes_ToSafeCode",
                schema: "Acc",
                table: "CashTransactions");

            // The indexes go next, for the same reason: SQL Server will not drop a column that an
            // index still uses.
            migrationBuilder.DropIndex(
                name: "IX_CashTransactions_FromBanksAccountCode",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.DropIndex(
                name: "IX_CashTransactions_FromSafeCode",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.DropIndex(
                name: "IX_CashTransactions_ToBanksAccountCode",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.DropIndex(
                name: "IX_CashTransactions_ToSafeCode",
                schema: "Acc",
                table: "CashTransactions");

            // Only after the constraints and indexes are gone can the four columns be removed.
            migrationBuilder.DropColumn(
                name: "FromBanksAccountCode",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.DropColumn(
                name: "FromSafeCode",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.DropColumn(
                name: "ToBanksAccountCode",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.DropColumn(
                name: "ToSafeCode",
                schema: "Acc",
                table: "CashTransactions");

            // Widening CheckNO back to nvarchar(max) keeps every existing value, since nothing
            // over 200 characters can exist at this point.
            migrationBuilder.AlterColumn<string>(
                name: "CheckNO",
                schema: "Acc",
                table: "CashTransactions",
                type: "nvarchar(max)",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "nvarchar(200)",
                oldMaxLength: 200,
                oldNullable: true);
        }
    }
}
