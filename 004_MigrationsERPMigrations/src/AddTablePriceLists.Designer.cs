using System;
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20251012105040_AddTablePriceLists")]
    public partial class AddTablePriceLists : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "PriceLists",
                schema: "Sal",
                columns: table => new
                {
                    PriceListCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    PriceListName = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    DescriptionPriceList = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    DescriptionPriceListAr = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    DescriptionPriceListEn = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    DefaultInd = table.Column<bool>(type: "bit", nullable: false, defaultValue: true),
                    AccreditComand = table.Column<int>(type: "int", nullable: false),
                    public_CreateDate = table.Column<DateTime>(type: "datetime", nullable: false),
                    public_CreateUser = table.Column<int>(type: "int", nullable: true),
                    public_ModifyDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PriceLists", x => x.PriceListCode);
                });

            migrationBuilder.CreateTable(
                name: "PriceListDetails",
                schema: "Sal",
                columns: table => new
                {
                    PriceListDetailCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ItemCardCode = table.Column<int>(type: "int", nullable: false),
                    ItemUnitCode = table.Column<int>(type: "int", nullable: false),
                    PriceListCode = table.Column<int>(type: "int", nullable: false),
                    SalePrice = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    AccreditComand = table.Column<int>(type: "int", nullable: false),
                    public_ModifyDate = table.Column<DateTime>(type: "datetime", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PriceListDetails", x => x.PriceListDetailCode);
                    table.ForeignKey(
                        name: "FK_PriceListDetails_ItemCard_ItemCardCode",
                        column: x => x.ItemCardCode,
                        principalSchema: "Inv",
                        principalTable: "ItemCard",
                        principalColumn: "ItemCardCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_PriceListDetails_ItemUnit_ItemUnitCode",
                        column: x => x.ItemUnitCode,
                        principalSchema: "Inv",
                        principalTable: "ItemUnit",
                        principalColumn: "ItemUnitCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_PriceListDetails_PriceLists_PriceListCode",
                        column: x => x.PriceListCode,
                        principalSchema: "Sal",
                        principalTable: "PriceLists",
                        principalColumn: "PriceListCode",
                        onDelete: ReferentialAction.Restrict);
                });

            migrationBuilder.CreateIndex(
                name: "IX_PriceListDetails_ItemCardCode",
                schema: "Sal",
                table: "PriceListDetails",
                column: "ItemCardCode");

            migrationBuilder.CreateIndex(
                name: "IX_PriceListDetails_ItemUnitCode",
                schema: "Sal",
                table: "PriceListDetails",
                column: "ItemUnitCode");

            migrationBuilder.CreateIndex(
                name: "IX_PriceListDetails_PriceListCode",
                schema: "Sal",
                table: "PriceListDetails",
                column: "PriceListCode");
        }
    }
}
