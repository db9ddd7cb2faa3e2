/*
 * An EF Core migration bound to InventoryContext that adds a required float OverDraftValue column
 * to the Acc.Safes table in Up and removes it in Down.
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
            // The SQL default of zero fills existing rows, so the non-nullable column can be added
            // to a table that already holds data.
            migrationBuilder.AddColumn<double>(
                name: "OverDraftValue",
                schema: "Acc",
                table: "Safes",
                type: "float",
                nullable: false,
                defaultValueSql: "((0))");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column deletes any stored overdraft values. Running Up again brings the
            // column back with every row set to zero.
            migrationBuilder.DropColumn(
                name: "OverDraftValue",
                schema: "Acc",
                table: "Safes");
        }
    }
}
