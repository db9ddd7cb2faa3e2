/*
 * Entity Framework Core migration that lets each row of Acc.CashTransactionPersons refer to up to
 * two rows of Acc.TaxesType. Up adds two nullable int columns, indexes each one, then links each
 * to TaxesType.TaxesTypeCode with a foreign key. Down removes the same objects in reverse order:
 * keys first, then indexes, then columns. The DbContext attribute ties the migration to
 * InventoryContext, so EF applies it with that context's migrations.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20241205074457_ModifyExpenseDuesTable")]
    public partial class ModifyExpenseDuesTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so rows already in the table stay valid without a value. A
            // null also passes the foreign key check added below.
            migrationBuilder.AddColumn<int>(
                name: "AdvPayTaxesTypeCode",
                schema: "Acc",
                table: "CashTransactionPersons",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "TaxesTypeCode",
                schema: "Acc",
                table: "CashTransactionPersons",
                type: "int",
                nullable: true);

            // Each new column gets its own index, which serves lookups and joins on that column
            // against TaxesType.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionPersons_AdvPayTaxesTypeCode",
                schema: "Acc",
                table: "CashTransactionPersons",
                column: "AdvPayTaxesTypeCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionPersons_TaxesTypeCode",
                schema: "Acc",
                table: "CashTransactionPersons",
                column: "TaxesTypeCode");

            // Both new columns point at the same TaxesTypeCode. Restrict means a TaxesType row
            // cannot be deleted while any CashTransactionPersons row still refers to it through
            // either column.
            migrationBuilder.AddForeignKey(
                name: "FK_CashTransactionPersons_TaxesType_AdvPayTaxesTypeCode",
                schema: "Acc",
                table: "CashTransactionPersons",
                column: "AdvPayTaxesTypeCode",
                principalSchema: "Acc",
                principalTable: "TaxesType",
                principalColumn: "TaxesTypeCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_CashTransactionPersons_TaxesType_TaxesTypeCode",
                schema: "Acc",
                table: "CashTransactionPersons",
                column: "TaxesTypeCode",
                principalSchema: "Acc",
                principalTable: "TaxesType",
                principalColumn: "TaxesTypeCode",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign keys are dropped first, because a database can refuse to drop an index
            // or column that a constraint still depends on.
            migrationBuilder.DropForeignKey(
                name: "FK_CashTransactionPersons_TaxesType_AdvPayTaxesTypeCode",
                schema: "Acc",
                table: "CashTransactionPersons");

            migrationBuilder.DropForeignKey(
                name: "FK_CashTransactionPersons_TaxesType_TaxesTypeCode",
                schema: "Acc",
                table: "CashTransactionPersons");

            migrationBuilder.DropIndex(
                name: "IX_CashTransactionPersons_AdvPayTaxesTypeCode",
                schema: "Acc",
                table: "CashTransactionPersons");

            migrationBuilder.DropIndex(
                name: "IX_CashTransactionPersons_TaxesTypeCode",
                schema: "Acc",
                table: "CashTransactionPersons");

            // Dropping the columns discards any tax type codes stored in them. Running Up again
            // brings the columns back holding only nulls.
            migrationBuilder.DropColumn(
                name: "AdvPayTaxesTypeCode",
                schema: "Acc",
                table: "CashTransactionPersons");

            migrationBuilder.DropColumn(
                name: "TaxesTypeCode",
                schema: "Acc",
                table: "CashTransactionPersons");
        }
    }
}
