/*
 * Creates the Inv.PurchasesSettings table when the migration is applied and drops it when it is
 * reverted. Up first builds the table with its key, default values and two optional links to
 * Acc.AccountsChart, then indexes both link columns. The Acc.AccountsChart table must already
 * exist, because the foreign keys point to it. Down removes the whole table, including any rows
 * stored in it.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using System;
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20250519121740_AddPurchasesSettingTable")]
    public partial class AddPurchasesSettingTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The identity annotation "1, 1" starts numbering at 1 and adds 1 per row, so the
            // first three inserted rows get codes 1, 2 and 3. The SQL defaults of false and 3 fill
            // IsBulkyItems and BulkyItemsSerialNumber only when an insert leaves those columns
            // out.
            migrationBuilder.CreateTable(
                name: "PurchasesSettings",
                schema: "Inv",
                columns: table => new
                {
                    PurchasesSettingCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    IsBulkyItems = table.Column<bool>(type: "bit", nullable: false, defaultValue: false),
                    BulkyItemsSerialNumber = table.Column<int>(type: "int", nullable: false, defaultValue: 3),
                    PurchasesInvoiceDiscountAccountsChartCode = table.Column<int>(type: "int", nullable: true),
                    PurchasesItemDiscountAccountsChartCode = table.Column<int>(type: "int", nullable: true),
                    PurchasesSettingsCreateUsersCode = table.Column<int>(type: "int", nullable: false),
                    PurchasesSettingsCreateDate = table.Column<DateTime>(type: "datetime", nullable: false),
                    PurchasesSettingsEditUsersCode = table.Column<int>(type: "int", nullable: true),
                    PurchasesSettingsEditDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PurchasesSettings", x => x.PurchasesSettingCode);
                    // Because the column is nullable, a settings row can have no invoice discount
                    // account, and a null value is not checked against AccountsChart. Restrict
                    // stops the deletion of any account that a settings row still references.
                    table.ForeignKey(
                        name: "FK_PurchasesSettings_AccountsChart_PurchasesInvoiceDiscountAccountsChartCode",
                        column: x => x.PurchasesInvoiceDiscountAccountsChartCode,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode",
                        onDelete: ReferentialAction.Restrict);
                    // The item discount account follows the same rules: it is optional, and an
                    // account it references cannot be deleted.
                    table.ForeignKey(
                        name: "FK_PurchasesSettings_AccountsChart_PurchasesItemDiscountAccountsChartCode",
                        column: x => x.PurchasesItemDiscountAccountsChartCode,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // The indexes are created after CreateTable because they need the table to exist. They
            // speed up the lookups that the foreign key checks make when an account is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_PurchasesSettings_PurchasesInvoiceDiscountAccountsChartCode",
                schema: "Inv",
                table: "PurchasesSettings",
                column: "PurchasesInvoiceDiscountAccountsChartCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesSettings_PurchasesItemDiscountAccountsChartCode",
                schema: "Inv",
                table: "PurchasesSettings",
                column: "PurchasesItemDiscountAccountsChartCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its primary key, both foreign keys and both indexes,
            // so Down needs no separate DropIndex or DropForeignKey steps.
            migrationBuilder.DropTable(
                name: "PurchasesSettings",
                schema: "Inv");
        }
    }
}
