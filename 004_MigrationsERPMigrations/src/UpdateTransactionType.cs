/*
 * Adds a required ShownPrice byte column to Inv.TransactionType on upgrade and drops it on
 * rollback.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable 1591

namespace Migrations.ERP.Migrations
{
    public partial class UpdateTransactionType : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows get 0, since a non-nullable column added to a populated table needs a
            // default.
            migrationBuilder.AddColumn<byte>(
                name: "ShownPrice",
                schema: "Inv",
                table: "TransactionType",
                nullable: false,
                defaultValue: (byte)0);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rollback discards every stored ShownPrice value.
            migrationBuilder.DropColumn(
                name: "ShownPrice",
                schema: "Inv",
                table: "TransactionType");
        }

    }
}
