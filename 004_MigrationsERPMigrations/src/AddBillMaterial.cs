/*
 * Adds two tables to the Inv schema: BillMaterial, whose rows point at an ItemCard, an ItemUnit
 * and a Recipe and carry the CreatedBy/CreationDate/ModifiedBy/ModificationDate audit columns
 * inline, and BillMaterialItemContent, whose rows point at one BillMaterial plus an ItemCard and
 * ItemUnit with a quantity. Up builds the tables, their foreign keys and one index per foreign key
 * column. Down drops both tables again, child table first.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using System;
using System.Linq.Expressions;

namespace Migrations.ERP.Migrations
{
    public partial class AddBillMaterial : Migration
    {
        /// <summary>
        /// Runs in order: parent table, child table, then indexes, because the child's foreign key
        /// needs BillMaterial to exist when the constraint is created.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The ItemCard, ItemUnit and Recipe tables must already exist in Inv, or the foreign
            // key constraints below fail. The audit columns are nullable here, so rows can be
            // inserted without them at the database level.
            migrationBuilder.CreateTable(
                name: "BillMaterial",
                schema: "Inv",
                columns: table => new
                {
                    BillMaterialCode = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SerialNo = table.Column<string>(maxLength: 100, nullable: false),
                    Date = table.Column<DateTime>(type: "datetime", nullable: false),
                    ItemCardCode = table.Column<int>(nullable: false),
                    Quantity = table.Column<double>(nullable: false),
                    ItemUnitCode = table.Column<int>(nullable: false),
                    RecipeCode = table.Column<int>(nullable: false),
                    IsActive = table.Column<bool>(nullable: false),
                    CreatedBy = table.Column<int>(nullable: true),
                    CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    ModifiedBy = table.Column<int>(nullable: true),
                    ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    // Identity "1, 1" on the key means seed 1 and step 1, so the first inserted
                    // row gets 1 and the next gets 2.
                    table.PrimaryKey("PK_BillMaterial", x => x.BillMaterialCode);
                    // Restrict means deleting an ItemCard fails while any BillMaterial row still
                    // references it; nothing is cascaded.
                    table.ForeignKey(
                        name: "FK_BillMaterial_ItemCard_ItemCardCode",
                        column: x => x.ItemCardCode,
                        principalSchema: "Inv",
                        principalTable: "ItemCard",
                        principalColumn: "ItemCardCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_BillMaterial_ItemUnit_ItemUnitCode",
                        column: x => x.ItemUnitCode,
                        principalSchema: "Inv",
                        principalTable: "ItemUnit",
                        principalColumn: "ItemUnitCode",
                        onDelete: ReferentialAction.Restrict);
                    // A BillMaterial cannot exist without a Recipe, since RecipeCode is non-null
                    // and constrained here.
                    table.ForeignKey(
                        name: "FK_BillMaterial_Recipe_RecipeCode",
                        column: x => x.RecipeCode,
                        principalSchema: "Inv",
                        principalTable: "Recipe",
                        principalColumn: "RecipeCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Must come after BillMaterial, because
            // FK_BillMaterialItemContent_BillMaterial_BillMaterialCode targets that table's key.
            migrationBuilder.CreateTable(
                name: "BillMaterialItemContent",
                schema: "Inv",
                columns: table => new
                {
                    BillMaterialItemContentCode = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    BillMaterialCode = table.Column<int>(nullable: false),
                    ItemCardCode = table.Column<int>(nullable: false),
                    ItemUnitCode = table.Column<int>(nullable: false),
                    Quantity = table.Column<double>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BillMaterialItemContent", x => x.BillMaterialItemContentCode);
                    // With Restrict, a BillMaterial that still has content rows cannot be deleted;
                    // its content rows must be removed first.
                    table.ForeignKey(
                        name: "FK_BillMaterialItemContent_BillMaterial_BillMaterialCode",
                        column: x => x.BillMaterialCode,
                        principalSchema: "Inv",
                        principalTable: "BillMaterial",
                        principalColumn: "BillMaterialCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_BillMaterialItemContent_ItemCard_ItemCardCode",
                        column: x => x.ItemCardCode,
                        principalSchema: "Inv",
                        principalTable: "ItemCard",
                        principalColumn: "ItemCardCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_BillMaterialItemContent_ItemUnit_ItemUnitCode",
                        column: x => x.ItemUnitCode,
                        principalSchema: "Inv",
                        principalTable: "ItemUnit",
                        principalColumn: "ItemUnitCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // SQL Server does not index foreign key columns on its own, so each foreign key column
            // gets an explicit index to speed joins and the Restrict check when a referenced row
            // is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_BillMaterial_ItemCardCode",
                schema: "Inv",
                table: "BillMaterial",
                column: "ItemCardCode");

            migrationBuilder.CreateIndex(
                name: "IX_BillMaterial_ItemUnitCode",
                schema: "Inv",
                table: "BillMaterial",
                column: "ItemUnitCode");

            migrationBuilder.CreateIndex(
                name: "IX_BillMaterial_RecipeCode",
                schema: "Inv",
                table: "BillMaterial",
                column: "RecipeCode");

            // Supports looking up all content rows of one BillMaterial by its code.
            migrationBuilder.CreateIndex(
                name: "IX_BillMaterialItemContent_BillMaterialCode",
                schema: "Inv",
                table: "BillMaterialItemContent",
                column: "BillMaterialCode");

            migrationBuilder.CreateIndex(
                name: "IX_BillMaterialItemContent_ItemCardCode",
                schema: "Inv",
                table: "BillMaterialItemContent",
                column: "ItemCardCode");

            migrationBuilder.CreateIndex(
                name: "IX_BillMaterialItemContent_ItemUnitCode",
                schema: "Inv",
                table: "BillMaterialItemContent",
                column: "ItemUnitCode");
        }

        /// <summary>
        /// Dropping a table also removes its indexes and foreign keys, so no separate DropIndex or
        /// DropForeignKey calls are needed.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropped first because its foreign key references BillMaterial; dropping BillMaterial
            // first would be rejected by SQL Server.
            migrationBuilder.DropTable(
                name: "BillMaterialItemContent",
                schema: "Inv");

            // Its own foreign keys point outward to ItemCard, ItemUnit and Recipe, so dropping it
            // leaves those tables untouched.
            migrationBuilder.DropTable(
                name: "BillMaterial",
                schema: "Inv");
        }
    }
}
