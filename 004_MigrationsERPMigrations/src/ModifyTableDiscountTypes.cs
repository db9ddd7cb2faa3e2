/*
 * An EF Core migration, tied to InventoryContext, that makes the Rate column of Sal.DiscountTypes
 * required and makes it nullable again on rollback, keeping its decimal(4,3) type in both
 * directions.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20251005123158_ModifyTableDiscountTypes")]
    public partial class ModifyTableDiscountTypes : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A default of 0 is supplied because the column becomes NOT NULL. decimal(4,3) keeps
            // three digits after the point, so the largest rate is 9.999.
            migrationBuilder.AlterColumn<decimal>(
                name: "Rate",
                table: "DiscountTypes",
                type: "decimal(4,3)",
                schema: "Sal",
                nullable: false,
                defaultValue: 0m,
                oldClrType: typeof(decimal),
                oldType: "decimal(4,3)",
                oldNullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rollback only allows NULL again. No default value is passed here.
            migrationBuilder.AlterColumn<decimal>(
                name: "Rate",
                table: "DiscountTypes",
                type: "decimal(4,3)",
                schema: "Sal",
                nullable: true,
                oldClrType: typeof(decimal),
                oldType: "decimal(4,3)");
        }
    }
}
