/*
 * Adds purchase quotations to the "Inv" schema as a header table and a detail table. The header
 * holds one quotation per supplier, with its dates, notes and the inline audit columns of its
 * owned audit part; each detail row ties one item card and item unit to a header with quantity and
 * prices. Up creates the header before the details because the detail foreign key points at it,
 * then indexes each foreign key column. Down reverses this, dropping details first.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    public partial class AddPurchasesQuotation : Migration
    {
        /// <summary>
        /// Builds both tables, their keys and their indexes; the model snapshot for this state is
        /// kept in the partial class's BuildTargetModel.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The four nullable audit columns come from the owned audit part, which is stored in
            // this same table rather than in a table of its own.
            migrationBuilder.CreateTable(
                name: "PurchasesQuotations",
                schema: "Inv",
                columns: table => new
                {
                    PurchasesQuotationCode = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SupplierCode = table.Column<int>(nullable: false),
                    PurchasesQuotationDate = table.Column<DateTime>(type: "date", nullable: false),
                    Notes = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    ShipmentDate = table.Column<DateTime>(type: "date", nullable: false),
                    CreatedBy = table.Column<int>(nullable: true),
                    CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    ModifiedBy = table.Column<int>(nullable: true),
                    ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    // The identity annotation "1, 1" starts at 1 and steps by 1, so the first
                    // quotation gets key 1, the next 2, and so on.
                    table.PrimaryKey("PK_PurchasesQuotations", x => x.PurchasesQuotationCode);
                    // With Restrict, deleting a supplier that still has quotations is refused by
                    // the database.
                    table.ForeignKey(
                        name: "FK_PurchasesQuotations_Supplier_SupplierCode",
                        column: x => x.SupplierCode,
                        principalSchema: "Inv",
                        principalTable: "Supplier",
                        principalColumn: "SupplierCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Must run after PurchasesQuotations exists, since its last foreign key references
            // that table.
            migrationBuilder.CreateTable(
                name: "PurchasesQuotationDetails",
                schema: "Inv",
                columns: table => new
                {
                    PurchasesQuotationDetailCode = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ItemCardCode = table.Column<int>(nullable: false),
                    ItemUnitCode = table.Column<int>(nullable: false),
                    PurchasesQuotationCode = table.Column<int>(nullable: false),
                    Quantity = table.Column<decimal>(nullable: false),
                    TotalPrice = table.Column<decimal>(nullable: false),
                    UnitPrice = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    // Each detail row gets its own identity key, so the same item and unit may
                    // appear more than once in one quotation.
                    table.PrimaryKey("PK_PurchasesQuotationDetails", x => x.PurchasesQuotationDetailCode);
                    // With Restrict, an item card cannot be deleted while any quotation line uses
                    // it.
                    table.ForeignKey(
                        name: "FK_PurchasesQuotationDetails_ItemCard_ItemCardCode",
                        column: x => x.ItemCardCode,
                        principalSchema: "Inv",
                        principalTable: "ItemCard",
                        principalColumn: "ItemCardCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_PurchasesQuotationDetails_ItemUnit_ItemUnitCode",
                        column: x => x.ItemUnitCode,
                        principalSchema: "Inv",
                        principalTable: "ItemUnit",
                        principalColumn: "ItemUnitCode",
                        onDelete: ReferentialAction.Restrict);
                    // With Restrict, a quotation cannot be deleted until all of its detail rows
                    // are removed.
                    table.ForeignKey(
                        name: "FK_PurchasesQuotationDetails_PurchasesQuotations_PurchasesQuotationCode",
                        column: x => x.PurchasesQuotationCode,
                        principalSchema: "Inv",
                        principalTable: "PurchasesQuotations",
                        principalColumn: "PurchasesQuotationCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // This index and the next three cover the foreign key columns, so lookups by item,
            // unit, quotation or supplier can use an index.
            migrationBuilder.CreateIndex(
                name: "IX_PurchasesQuotationDetails_ItemCardCode",
                schema: "Inv",
                table: "PurchasesQuotationDetails",
                column: "ItemCardCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesQuotationDetails_ItemUnitCode",
                schema: "Inv",
                table: "PurchasesQuotationDetails",
                column: "ItemUnitCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesQuotationDetails_PurchasesQuotationCode",
                schema: "Inv",
                table: "PurchasesQuotationDetails",
                column: "PurchasesQuotationCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesQuotations_SupplierCode",
                schema: "Inv",
                table: "PurchasesQuotations",
                column: "SupplierCode");
        }

        /// <summary>
        /// Undoes Up in reverse dependency order.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropped first because its foreign key references PurchasesQuotations, which blocks
            // dropping that table while this constraint exists.
            migrationBuilder.DropTable(
                name: "PurchasesQuotationDetails",
                schema: "Inv");

            migrationBuilder.DropTable(
                name: "PurchasesQuotations",
                schema: "Inv");
        }
    }
}
