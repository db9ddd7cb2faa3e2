using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20250318092104_AddFlagsToTransactionTypesTable")]
    public partial class AddFlagsToTransactionTypesTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<bool>(
                name: "IsAllowToRepeatItemCard",
                schema: "Inv",
                table: "TransactionType",
                type: "bit",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "IsMakeJournalEntry",
                schema: "Inv",
                table: "TransactionType",
                type: "bit",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "IsNeedApprove",
                schema: "Inv",
                table: "TransactionType",
                type: "bit",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "IsAllowToRepeatItemCard",
                schema: "Inv",
                table: "TransactionType");

            migrationBuilder.DropColumn(
                name: "IsMakeJournalEntry",
                schema: "Inv",
                table: "TransactionType");

            migrationBuilder.DropColumn(
                name: "IsNeedApprove",
                schema: "Inv",
                table: "TransactionType");
        }
    }
}
