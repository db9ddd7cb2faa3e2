/*
 * Adds a required boolean IsAutoPay column to the Acc.CashTransactionPersons table when the
 * migration is applied, and removes it again when the migration is reverted.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20251217075414_ModifyCashTransactionPersonsAddIsAutoPayColumn")]
    public partial class ModifyCashTransactionPersonsAddIsAutoPayColumn : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, the false default lets rows that already exist
            // receive a value.
            migrationBuilder.AddColumn<bool>(
                name: "IsAutoPay",
                schema: "Acc",
                table: "CashTransactionPersons",
                type: "bit",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverses Up, and any IsAutoPay values stored since then are lost.
            migrationBuilder.DropColumn(
                name: "IsAutoPay",
                schema: "Acc",
                table: "CashTransactionPersons");
        }
    }
}
