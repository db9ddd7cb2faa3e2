/*
 * Creates four tables in the Inv schema: ItemCard and three tables that reference it
 * (alternatives, units with prices, and unit barcodes), then an index on every foreign key column.
 * Up creates ItemCard first because the other three tables hold foreign keys to it, and adds the
 * indexes only after all tables exist. Down drops the referencing tables before ItemCard. Every
 * foreign key uses Restrict, so a referenced row cannot be deleted while dependent rows point at
 * it. Up expects the ItemCategory, ItemGroup, ItemType, NatureItem and ItemUnit tables to already
 * exist in Inv, since their key columns are used as principals.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    public partial class AddItemCard : Migration
    {
        /// <summary>
        /// Steps run in the order written. Moving a child CreateTable above ItemCard would fail,
        /// because its foreign key would name a table that does not exist yet.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // ItemCardCode is an identity column with seed 1 and step 1, so inserts must not
            // supply it. Name, Arabic_Name and both descriptions are non-nullable, so every insert
            // must supply all four. The four lookup codes are also required. Only ItemImage and
            // the four audit columns accept null. The audit dates use the SQL Server datetime type
            // rather than the datetime2 that EF Core maps DateTime to by default.
            migrationBuilder.CreateTable(
                name: "ItemCard",
                schema: "Inv",
                columns: table => new
                {
                    ItemCardCode = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(maxLength: 250, nullable: false),
                    Arabic_Name = table.Column<string>(maxLength: 250, nullable: false),
                    DescriptionAr = table.Column<string>(maxLength: 500, nullable: false),
                    DescriptionEn = table.Column<string>(maxLength: 500, nullable: false),
                    ItemTypeCode = table.Column<int>(nullable: false),
                    ItemGroupCode = table.Column<int>(nullable: false),
                    ItemCategoryCode = table.Column<int>(nullable: false),
                    NatureItemCode = table.Column<int>(nullable: false),
                    ItemImage = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    HaveExpireDate = table.Column<bool>(nullable: false),
                    IsActive = table.Column<bool>(nullable: false),
                    SlackPeriod = table.Column<double>(nullable: false),
                    DemandLimit = table.Column<double>(nullable: false),
                    MinimumUnit = table.Column<double>(nullable: false),
                    MaximumUnit = table.Column<double>(nullable: false),
                    ExpireAlarm = table.Column<double>(nullable: false),
                    CreatedBy = table.Column<int>(nullable: true),
                    CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    ModifiedBy = table.Column<int>(nullable: true),
                    ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    // The key is the identity column alone, so two cards with the same Name are
                    // both accepted.
                    table.PrimaryKey("PK_ItemCard", x => x.ItemCardCode);
                    // With Restrict, deleting an ItemCategory row that any card still references
                    // raises an error instead of cascading. The same holds for the group, type and
                    // nature keys below.
                    table.ForeignKey(
                        name: "FK_ItemCard_ItemCategory_ItemCategoryCode",
                        column: x => x.ItemCategoryCode,
                        principalSchema: "Inv",
                        principalTable: "ItemCategory",
                        principalColumn: "ItemCategoryCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_ItemCard_ItemGroup_ItemGroupCode",
                        column: x => x.ItemGroupCode,
                        principalSchema: "Inv",
                        principalTable: "ItemGroup",
                        principalColumn: "ItemGroupCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_ItemCard_ItemType_ItemTypeCode",
                        column: x => x.ItemTypeCode,
                        principalSchema: "Inv",
                        principalTable: "ItemType",
                        principalColumn: "ItemTypeCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_ItemCard_NatureItem_NatureItemCode",
                        column: x => x.NatureItemCode,
                        principalSchema: "Inv",
                        principalTable: "NatureItem",
                        principalColumn: "NatureItemCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Only ItemCardCode gets a foreign key here. AlternativeItemCardCode is a plain
            // required int with no constraint or index, so the database does not check it against
            // ItemCard. A row may also name the same card on both sides.
            migrationBuilder.CreateTable(
                name: "ItemCardAlternative",
                schema: "Inv",
                columns: table => new
                {
                    ItemCardAlternativeCode = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AlternativeItemCardCode = table.Column<int>(nullable: false),
                    ItemCardCode = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ItemCardAlternative", x => x.ItemCardAlternativeCode);
                    table.ForeignKey(
                        name: "FK_ItemCardAlternative_ItemCard_ItemCardCode",
                        column: x => x.ItemCardCode,
                        principalSchema: "Inv",
                        principalTable: "ItemCard",
                        principalColumn: "ItemCardCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Each row links one card to one unit, with a conversion Factor and purchase and sell
            // prices stored as double. No unique constraint covers the (ItemCardCode,
            // ItemUnitCode) pair, so the same unit can be attached to a card more than once. The
            // schema also places no limit on how many rows per card have IsDefault set.
            migrationBuilder.CreateTable(
                name: "ItemCardUnit",
                schema: "Inv",
                columns: table => new
                {
                    ItemCardUnitCode = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ItemCardCode = table.Column<int>(nullable: false),
                    ItemUnitCode = table.Column<int>(nullable: false),
                    IsDefault = table.Column<bool>(nullable: false),
                    Factor = table.Column<double>(nullable: false),
                    PurchasePrice = table.Column<double>(nullable: false),
                    SellPrice = table.Column<double>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ItemCardUnit", x => x.ItemCardUnitCode);
                    table.ForeignKey(
                        name: "FK_ItemCardUnit_ItemCard_ItemCardCode",
                        column: x => x.ItemCardCode,
                        principalSchema: "Inv",
                        principalTable: "ItemCard",
                        principalColumn: "ItemCardCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_ItemCardUnit_ItemUnit_ItemUnitCode",
                        column: x => x.ItemUnitCode,
                        principalSchema: "Inv",
                        principalTable: "ItemUnit",
                        principalColumn: "ItemUnitCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Barcodes reference ItemCard and ItemUnit through two separate keys rather than
            // through an ItemCardUnit row. A barcode can therefore name a card and unit pair that
            // has no matching ItemCardUnit entry. BarCode has no maximum length, so it becomes
            // nvarchar(max) on SQL Server, and it has no unique index.
            migrationBuilder.CreateTable(
                name: "ItemCardUnitBarCode",
                schema: "Inv",
                columns: table => new
                {
                    ItemCardUnitBarCodeId = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ItemUnitCode = table.Column<int>(nullable: false),
                    ItemCardCode = table.Column<int>(nullable: false),
                    BarCode = table.Column<string>(nullable: false)
                },
                constraints: table =>
                {
                    // Unlike the other three tables, this key column ends in Id rather than Code.
                    // Code that maps this entity must use that name.
                    table.PrimaryKey("PK_ItemCardUnitBarCode", x => x.ItemCardUnitBarCodeId);
                    table.ForeignKey(
                        name: "FK_ItemCardUnitBarCode_ItemCard_ItemCardCode",
                        column: x => x.ItemCardCode,
                        principalSchema: "Inv",
                        principalTable: "ItemCard",
                        principalColumn: "ItemCardCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_ItemCardUnitBarCode_ItemUnit_ItemUnitCode",
                        column: x => x.ItemUnitCode,
                        principalSchema: "Inv",
                        principalTable: "ItemUnit",
                        principalColumn: "ItemUnitCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // SQL Server does not create indexes for foreign keys on its own. Each index here
            // covers one foreign key column, which serves joins from the principal side and the
            // Restrict lookup when a principal row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_ItemCard_ItemCategoryCode",
                schema: "Inv",
                table: "ItemCard",
                column: "ItemCategoryCode");

            migrationBuilder.CreateIndex(
                name: "IX_ItemCard_ItemGroupCode",
                schema: "Inv",
                table: "ItemCard",
                column: "ItemGroupCode");

            migrationBuilder.CreateIndex(
                name: "IX_ItemCard_ItemTypeCode",
                schema: "Inv",
                table: "ItemCard",
                column: "ItemTypeCode");

            migrationBuilder.CreateIndex(
                name: "IX_ItemCard_NatureItemCode",
                schema: "Inv",
                table: "ItemCard",
                column: "NatureItemCode");

            // Only the ItemCardCode side of an alternative is indexed. Searching by
            // AlternativeItemCardCode has no index to use.
            migrationBuilder.CreateIndex(
                name: "IX_ItemCardAlternative_ItemCardCode",
                schema: "Inv",
                table: "ItemCardAlternative",
                column: "ItemCardCode");

            migrationBuilder.CreateIndex(
                name: "IX_ItemCardUnit_ItemCardCode",
                schema: "Inv",
                table: "ItemCardUnit",
                column: "ItemCardCode");

            migrationBuilder.CreateIndex(
                name: "IX_ItemCardUnit_ItemUnitCode",
                schema: "Inv",
                table: "ItemCardUnit",
                column: "ItemUnitCode");

            migrationBuilder.CreateIndex(
                name: "IX_ItemCardUnitBarCode_ItemCardCode",
                schema: "Inv",
                table: "ItemCardUnitBarCode",
                column: "ItemCardCode");

            migrationBuilder.CreateIndex(
                name: "IX_ItemCardUnitBarCode_ItemUnitCode",
                schema: "Inv",
                table: "ItemCardUnitBarCode",
                column: "ItemUnitCode");
        }

        /// <summary>
        /// Down undoes Up. The indexes are not dropped one by one, because dropping a table removes
        /// its indexes and foreign keys with it.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The three referencing tables do not point at each other, so their relative order
            // does not matter. All three must go before ItemCard, or dropping ItemCard would fail
            // on their foreign keys.
            migrationBuilder.DropTable(
                name: "ItemCardAlternative",
                schema: "Inv");

            migrationBuilder.DropTable(
                name: "ItemCardUnit",
                schema: "Inv");

            migrationBuilder.DropTable(
                name: "ItemCardUnitBarCode",
                schema: "Inv");

            // ItemCard goes last. The principal tables it references, such as ItemUnit and
            // ItemCategory, are left in place because this migration did not create them.
            migrationBuilder.DropTable(
                name: "ItemCard",
                schema: "Inv");
        }
    }
}
