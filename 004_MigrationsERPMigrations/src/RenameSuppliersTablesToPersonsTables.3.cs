/*
 * Declares an Entity Framework Core migration bound to InventoryContext; the id in its Migration
 * attribute sets where it falls in the order migrations are applied.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20251105080629_RenameSuppliersTablesToPersonsTables")]
    public class RenameSuppliersTablesToPersonsTables : Migration
    {
        public RenameSuppliersTablesToPersonsTables()
        {
        }

        /// <summary>
        /// Applying this migration sends no schema operations, because no builder calls are made
        /// here.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
        }
    }
}
