/*
 * Renames the PersonName column of the Inv.PersonContactData table to ResponsiblePersonName as an
 * EF Core migration for InventoryContext, and Down puts the old name back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using DAL.ERP.ApplicationContext;

#nullable disable

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20251105105417_ModifyRenamePersonNameColumnPersonContactDataTable")]
    public partial class ModifyRenamePersonNameColumnPersonContactDataTable : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Arguments are old column name, table, then new name. A rename keeps the column's
            // existing data, which a drop and re-add would lose.
            migrationBuilder.RenameColumn("PersonName", "PersonContactData", "ResponsiblePersonName", schema: "Inv");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Mirrors Up with the names swapped, so rolling back past this migration restores
            // PersonName.
            migrationBuilder.RenameColumn("ResponsiblePersonName", "PersonContactData", "PersonName", schema: "Inv");
        }
    }
}
