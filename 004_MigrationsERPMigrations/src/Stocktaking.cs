/*
 * Adds stocktaking to the Inv schema. It creates a header table with one row per store and date,
 * and a detail table that holds actual, book and difference balances per item and unit. It also
 * adds an optional link from StoreTransactionMaster rows to a stocktaking header. Up builds the
 * tables, indexes and foreign keys. Down drops them so that no constraint still points at a table
 * when that table is removed.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    public partial class Stocktaking : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable so existing transaction rows stay valid without a
            // stocktaking. Its foreign key is added only at the end of Up, once StocktakingMaster
            // exists.
            migrationBuilder.AddColumn<int>(
                name: "StocktakingMasterCode",
                schema: "Inv",
                table: "StoreTransactionMaster",
                nullable: true);

            // The identity starts at 1 and steps by 1. StocktakingDate uses the date type, so no
            // time of day is kept, while CreationDate keeps one. Restrict means a store that has
            // stocktakings cannot be deleted.
            migrationBuilder.CreateTable(
                name: "StocktakingMaster",
                schema: "Inv",
                columns: table => new
                {
                    StocktakingMasterCode = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    StoreCode = table.Column<int>(nullable: false),
                    StocktakingDate = table.Column<DateTime>(type: "date", nullable: false),
                    CreatedBy = table.Column<int>(nullable: true),
                    CreationDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_StocktakingMaster", x => x.StocktakingMasterCode);
                    table.ForeignKey(
                        name: "FK_StocktakingMaster_Store_StoreCode",
                        column: x => x.StoreCode,
                        principalSchema: "Inv",
                        principalTable: "Store",
                        principalColumn: "StoreCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Difference is stored next to both balances, and nothing in this schema derives it
            // from them. Any code that writes rows must keep the three values consistent.
            migrationBuilder.CreateTable(
                name: "StocktakingDetail",
                schema: "Inv",
                columns: table => new
                {
                    StocktakingDetailCode = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    StocktakingMasterCode = table.Column<int>(nullable: false),
                    ItemCode = table.Column<int>(nullable: false),
                    UnitCode = table.Column<int>(nullable: false),
                    ActualBalance = table.Column<double>(nullable: false),
                    BookBalance = table.Column<double>(nullable: false),
                    Difference = table.Column<double>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_StocktakingDetail", x => x.StocktakingDetailCode);
                    // The referenced key columns are named ItemCardCode and ItemUnitCode, not
                    // ItemCode and UnitCode, so the column names differ on each side of these
                    // keys.
                    table.ForeignKey(
                        name: "FK_StocktakingDetail_ItemCard_ItemCode",
                        column: x => x.ItemCode,
                        principalSchema: "Inv",
                        principalTable: "ItemCard",
                        principalColumn: "ItemCardCode",
                        onDelete: ReferentialAction.Restrict);
                    // With Restrict, a stocktaking header cannot be deleted while detail rows
                    // point to it. The detail rows must be removed first.
                    table.ForeignKey(
                        name: "FK_StocktakingDetail_StocktakingMaster_StocktakingMasterCode",
                        column: x => x.StocktakingMasterCode,
                        principalSchema: "Inv",
                        principalTable: "StocktakingMaster",
                        principalColumn: "StocktakingMasterCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_StocktakingDetail_ItemUnit_UnitCode",
                        column: x => x.UnitCode,
                        principalSchema: "Inv",
                        principalTable: "ItemUnit",
                        principalColumn: "ItemUnitCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Each foreign key column gets its own index, which serves joins and the lookups that
            // Restrict needs on delete.
            migrationBuilder.CreateIndex(
                name: "IX_StoreTransactionMaster_StocktakingMasterCode",
                schema: "Inv",
                table: "StoreTransactionMaster",
                column: "StocktakingMasterCode");

            migrationBuilder.CreateIndex(
                name: "IX_StocktakingDetail_ItemCode",
                schema: "Inv",
                table: "StocktakingDetail",
                column: "ItemCode");

            migrationBuilder.CreateIndex(
                name: "IX_StocktakingDetail_StocktakingMasterCode",
                schema: "Inv",
                table: "StocktakingDetail",
                column: "StocktakingMasterCode");

            migrationBuilder.CreateIndex(
                name: "IX_StocktakingDetail_UnitCode",
                schema: "Inv",
                table: "StocktakingDetail",
                column: "UnitCode");

            migrationBuilder.CreateIndex(
                name: "IX_StocktakingMaster_StoreCode",
                schema: "Inv",
                table: "StocktakingMaster",
                column: "StoreCode");

            // This key is added last because it needs both the column added at the start of Up and
            // the new StocktakingMaster table. Null values are not checked against it, so
            // transactions with no stocktaking are still allowed.
            migrationBuilder.AddForeignKey(
                name: "FK_StoreTransactionMaster_StocktakingMaster_StocktakingMasterCode",
                schema: "Inv",
                table: "StoreTransactionMaster",
                column: "StocktakingMasterCode",
                principalSchema: "Inv",
                principalTable: "StocktakingMaster",
                principalColumn: "StocktakingMasterCode",
                onDelete: ReferentialAction.Restrict);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This key is dropped first. Otherwise dropping StocktakingMaster below would fail,
            // because StoreTransactionMaster still references it.
            migrationBuilder.DropForeignKey(
                name: "FK_StoreTransactionMaster_StocktakingMaster_StocktakingMasterCode",
                schema: "Inv",
                table: "StoreTransactionMaster");

            // The detail table goes before the master table because its foreign key references the
            // master.
            migrationBuilder.DropTable(
                name: "StocktakingDetail",
                schema: "Inv");

            migrationBuilder.DropTable(
                name: "StocktakingMaster",
                schema: "Inv");

            // The index is removed before the column it covers is dropped.
            migrationBuilder.DropIndex(
                name: "IX_StoreTransactionMaster_StocktakingMasterCode",
                schema: "Inv",
                table: "StoreTransactionMaster");

            migrationBuilder.DropColumn(
                name: "StocktakingMasterCode",
                schema: "Inv",
                table: "StoreTransactionMaster");
        }
    }
}
