/*
 * Entity Framework Core migration for InventoryContext that removes the IsDefault column from the
 * Acc.Expenses table on upgrade and adds it back on rollback.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.SqlServer;

#nullable disable

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20241105130008_ModifyExpenseTableRemoveIsdefaultColumn")]
    public partial class ModifyExpenseTableRemoveIsdefaultColumn : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
             // Dropping the column discards whatever values it held, and nothing here keeps a copy
             // of them.
             migrationBuilder.DropColumn(
                name: "IsDefault",
                schema: "Acc",
                table: "Expenses");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
           
             // The column comes back as a non-nullable bit defaulting to false, so every existing
             // row reads false after rollback, whatever it held before.
             migrationBuilder.AddColumn<bool>( 
                name: "IsDefault",
                schema: "Acc",
                table: "Expenses",
                type: "bit",
                nullable: false,
                defaultValue: false);
        }

       
    }
}
