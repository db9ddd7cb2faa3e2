/*
 * Entity Framework Core migration for the inventory context that adds a required OverdraftAmount
 * float column to Account_Safe, and drops it on rollback.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20241028065152_AddingOverDraftValueToSafe")]
    public partial class AddingOverDraftValueToSafe : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, existing rows are filled with the 0.0 default.
            migrationBuilder.AddColumn<double>(
                name: "OverdraftAmount",
                table: "Account_Safe",
                type: "float",
                nullable: false,
                defaultValue: 0.0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards stored overdraft amounts; reapplying Up resets them to 0.0.
            migrationBuilder.DropColumn(
                name: "OverdraftAmount",
                table: "Account_Safe");
        }
    }
}
