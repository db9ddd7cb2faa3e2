/*
 * Entity Framework Core migration that widens CurrencyCode in Acc.Safes from a byte (tinyint) to
 * an int column, and restores the byte type on rollback.
 */
#nullable disable

using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20251214090117_ModifyCurrencyCodeFromByteToInt")]
    public partial class ModifyCurrencyCodeFromByteToInt : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Widening keeps every existing value, since tinyint holds only 0 to 255, while int
            // also allows codes above that, such as 840.
            migrationBuilder.AlterColumn<int>(
                name: "CurrencyCode",
                schema: "Acc",
                table: "Safes",
                type: "int",
                nullable: false,
                oldClrType: typeof(byte),
                oldType: "tinyint");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Narrowing back to tinyint fails on SQL Server if any stored code is above 255 or
            // negative.
            migrationBuilder.AlterColumn<byte>(
                name: "CurrencyCode",
                schema: "Acc",
                table: "Safes",
                type: "tinyint",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "int");
        }
    }
}
