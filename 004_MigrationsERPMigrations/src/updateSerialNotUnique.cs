/*
 * Turns the Inv.Supplier.SupplierSerial index from unique to non-unique, so suppliers may share a
 * serial. Down restores uniqueness only for non-null serials.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;

#nullable disable

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(DAL.ERP.ApplicationContext.InventoryContext))]
    [Migration("20241120145123_updateSerialNotUnique")]
    /// <inheritdoc />
    public partial class updateSerialNotUnique : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The old index is dropped first because the new one reuses its name, and two indexes
            // on one table can't share a name.
            migrationBuilder.DropIndex(
                name: "IX_Supplier_SupplierSerial",
                table: "Supplier",
                schema: "Inv");

            migrationBuilder.CreateIndex(
                name: "IX_Supplier_SupplierSerial",
                table: "Supplier",
                column: "SupplierSerial",
                schema: "Inv",
                unique: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back fails if duplicate non-null serials were saved after Up ran, since the
            // unique index can't be built over them.
            migrationBuilder.DropIndex(
                name: "IX_Supplier_SupplierSerial",
                table: "Supplier",
                schema: "Inv");

            // The filter lets any number of rows keep a null serial while non-null serials stay
            // unique.
            migrationBuilder.CreateIndex(
                name: "IX_Supplier_SupplierSerial",
                table: "Supplier",
                column: "SupplierSerial",
                schema: "Inv",
                unique: true,
                filter: "[SupplierSerial] IS NOT NULL");
        }
    }
}
