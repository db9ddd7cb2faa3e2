/*
 * Creates a sales quotation header table and its line table in the Sal schema. Both tables link to
 * existing Inv and Sal tables through restricting foreign keys, and each foreign-key column gets a
 * non-unique index. The header table is created first because the line table's foreign key targets
 * it. The indexes come last, once both tables exist.
 */
using System;
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20251016114511_AddSalesQuotationTables")]
    public partial class AddSalesQuotationTables : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Header table. SalesQuotationCode is an identity with seed 1 and step 1, so the first
            // inserted row gets 1, the next 2, and so on. Date uses the SQL date type and keeps no
            // time of day. Status is a tinyint, limited to 0 through 255.
            migrationBuilder.CreateTable(
                name: "SalesQuotations",
                schema: "Sal",
                columns: table => new
                {
                    SalesQuotationCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Date = table.Column<DateTime>(type: "date", nullable: false),
                    CustomerCode = table.Column<int>(type: "int", nullable: false),
                    PriceListCode = table.Column<int>(type: "int", nullable: false),
                    PaymentTermCode = table.Column<int>(type: "int", nullable: true),
                    DocumentNote = table.Column<string>(type: "nvarchar(1000)", maxLength: 1000, nullable: true),
                    Status = table.Column<byte>(type: "tinyint", nullable: false),
                    CreatedUserID = table.Column<int>(type: "int", nullable: false),
                    LastUpdateUserID = table.Column<int>(type: "int", nullable: false),
                    LastUpdateComputerName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    LastUpdateDate = table.Column<DateTime>(type: "datetime", nullable: false),
                    DeletedUserID = table.Column<int>(type: "int", nullable: true),
                    DeletedDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    // The identity column is also the primary key, which the detail table's
                    // foreign key points at.
                    table.PrimaryKey("PK_SalesQuotations", x => x.SalesQuotationCode);
                    // PaymentTermCode is nullable, so a quotation may have no payment term. SQL
                    // Server checks the constraint only when the value is not null.
                    table.ForeignKey(
                        name: "FK_SalesQuotations_PaymentTerms_PaymentTermCode",
                        column: x => x.PaymentTermCode,
                        principalSchema: "Inv",
                        principalTable: "PaymentTerms",
                        principalColumn: "PaymentTermCode",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict means a price list cannot be deleted while any quotation still
                    // references it. The delete fails instead of cascading.
                    table.ForeignKey(
                        name: "FK_SalesQuotations_PriceLists_PriceListCode",
                        column: x => x.PriceListCode,
                        principalSchema: "Sal",
                        principalTable: "PriceLists",
                        principalColumn: "PriceListCode",
                        onDelete: ReferentialAction.Restrict);
                    // CustomerCode is matched against SupplierCode in the Inv.Supplier table, so
                    // each customer value must exist there as a supplier key.
                    table.ForeignKey(
                        name: "FK_SalesQuotations_Supplier_CustomerCode",
                        column: x => x.CustomerCode,
                        principalSchema: "Inv",
                        principalTable: "Supplier",
                        principalColumn: "SupplierCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Line table. It can only be created after SalesQuotations exists, because its foreign
            // key targets that table. UnitPrice, EntryDiscount and EntryVat are decimal(18,4),
            // meaning 18 digits in total with 4 after the point. That allows values up to
            // 99999999999999.9999.
            migrationBuilder.CreateTable(
                name: "SalesQuotationDetails",
                schema: "Sal",
                columns: table => new
                {
                    SalesQuotationDetailCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SalesQuotationCode = table.Column<int>(type: "int", nullable: false),
                    ItemCardCode = table.Column<int>(type: "int", nullable: false),
                    ItemUnitCode = table.Column<int>(type: "int", nullable: false),
                    UnitPrice = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    EntryDiscount = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    EntryVat = table.Column<decimal>(type: "decimal(18,4)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SalesQuotationDetails", x => x.SalesQuotationDetailCode);
                    table.ForeignKey(
                        name: "FK_SalesQuotationDetails_ItemCard_ItemCardCode",
                        column: x => x.ItemCardCode,
                        principalSchema: "Inv",
                        principalTable: "ItemCard",
                        principalColumn: "ItemCardCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_SalesQuotationDetails_ItemUnit_ItemUnitCode",
                        column: x => x.ItemUnitCode,
                        principalSchema: "Inv",
                        principalTable: "ItemUnit",
                        principalColumn: "ItemUnitCode",
                        onDelete: ReferentialAction.Restrict);
                    // With Restrict, a quotation that still has detail rows cannot be deleted. Its
                    // details must be removed first.
                    table.ForeignKey(
                        name: "FK_SalesQuotationDetails_SalesQuotations_SalesQuotationCode",
                        column: x => x.SalesQuotationCode,
                        principalSchema: "Sal",
                        principalTable: "SalesQuotations",
                        principalColumn: "SalesQuotationCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // SQL Server does not index foreign-key columns automatically, so one index is created
            // per foreign key. This speeds up joins and the referential checks run on deletes from
            // the principal tables.
            migrationBuilder.CreateIndex(
                name: "IX_SalesQuotationDetails_ItemCardCode",
                schema: "Sal",
                table: "SalesQuotationDetails",
                column: "ItemCardCode");

            migrationBuilder.CreateIndex(
                name: "IX_SalesQuotationDetails_ItemUnitCode",
                schema: "Sal",
                table: "SalesQuotationDetails",
                column: "ItemUnitCode");

            // Lets all lines of one quotation be found by seeking on SalesQuotationCode instead of
            // scanning the table.
            migrationBuilder.CreateIndex(
                name: "IX_SalesQuotationDetails_SalesQuotationCode",
                schema: "Sal",
                table: "SalesQuotationDetails",
                column: "SalesQuotationCode");

            // Speeds up looking up quotations for one customer value.
            migrationBuilder.CreateIndex(
                name: "IX_SalesQuotations_CustomerCode",
                schema: "Sal",
                table: "SalesQuotations",
                column: "CustomerCode");

            // The column is nullable, and the index is not filtered, so rows with no payment term
            // are indexed too.
            migrationBuilder.CreateIndex(
                name: "IX_SalesQuotations_PaymentTermCode",
                schema: "Sal",
                table: "SalesQuotations",
                column: "PaymentTermCode");

            // The last index in this migration. It supports the PriceLists foreign key in the same
            // way as the indexes above.
            migrationBuilder.CreateIndex(
                name: "IX_SalesQuotations_PriceListCode",
                schema: "Sal",
                table: "SalesQuotations",
                column: "PriceListCode");
        }
    }
}
