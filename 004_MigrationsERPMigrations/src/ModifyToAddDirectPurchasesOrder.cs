/*
 * Makes the ConslidatedPurchasesRequestCode column of Inv.PurchasesOrders nullable in Up, and Down
 * restores it to a required int.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    public partial class ModifyToAddDirectPurchasesOrder : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // After this change, an order row can be stored with no consolidated request code.
            migrationBuilder.AlterColumn<int>(
                name: "ConslidatedPurchasesRequestCode",
                schema: "Inv",
                table: "PurchasesOrders",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "int");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back fails in SQL Server while any row still holds NULL in this column.
            migrationBuilder.AlterColumn<int>(
                name: "ConslidatedPurchasesRequestCode",
                schema: "Inv",
                table: "PurchasesOrders",
                type: "int",
                nullable: false,
                oldClrType: typeof(int),
                oldNullable: true);
        }
    }
}
