/*
 * Adds a non-nullable bool ShowInRequest and int SortNo to Inv.ItemCard; Down drops both columns
 * again.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    public partial class updateItemCardShowRequest : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows get false, because a non-nullable column needs a value for them.
            migrationBuilder.AddColumn<bool>(
                name: "ShowInRequest",
                schema: "Inv",
                table: "ItemCard",
                nullable: false,
                defaultValue: false);

            // Existing rows all start at 0, so they tie until reordered.
            migrationBuilder.AddColumn<int>(
                name: "SortNo",
                schema: "Inv",
                table: "ItemCard",
                nullable: false,
                defaultValue: 0);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping loses stored values; rerunning Up restores only defaults.
            migrationBuilder.DropColumn(
                name: "ShowInRequest",
                schema: "Inv",
                table: "ItemCard");

            migrationBuilder.DropColumn(
                name: "SortNo",
                schema: "Inv",
                table: "ItemCard");
        }
    }
}
