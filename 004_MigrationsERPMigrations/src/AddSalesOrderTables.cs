/*
 * Creates, in the Sal schema, a sales order header table and its line table, links them to each
 * other and to existing quotation, payment term, customer, item and unit tables, then indexes
 * every foreign key column. EF Core runs the steps in Up in order, so SalesOrders must be created
 * before SalesOrderDetails, whose foreign key points at it. The referenced tables in the Inv
 * schema and Sal.SalesQuotations must already exist when this migration is applied.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    public partial class AddSalesOrderTables : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each order row gets an identity key seeded at 1 and stepping by 1, so the first
            // inserted order gets code 1 and the next gets 2. DeliveryDate is a date column and
            // keeps no time of day, while CreatedDate and ModifiedDate are datetime. OrderNo and
            // CreatedByUserCode may be left null, but the quotation, customer, payment term and
            // company codes are required.
            migrationBuilder.CreateTable(
                name: "SalesOrders",
                schema: "Sal",
                columns: table => new
                {
                    SalesOrderCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DeliveryDate = table.Column<DateTime>(type: "date", nullable: false),
                    SalesQuotationCode = table.Column<int>(type: "int", nullable: false),
                    CustomerCode = table.Column<int>(type: "int", nullable: false),
                    PaymentTermCode = table.Column<int>(type: "int", nullable: false),
                    OrderNo = table.Column<string>(type: "nvarchar(1000)", maxLength: 1000, nullable: true),
                    CompanyCode = table.Column<int>(type: "int", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime", nullable: false),
                    CreatedByUserCode = table.Column<int>(type: "int", nullable: true),
                    ModifiedDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SalesOrders", x => x.SalesOrderCode);
                    // With Restrict, deleting a payment term fails while any sales order still
                    // references it. The same rule holds for every foreign key in this migration,
                    // so principal rows must be cleared of dependents before they can be deleted.
                    table.ForeignKey(
                        name: "FK_SalesOrders_PaymentTerms_PaymentTermCode",
                        column: x => x.PaymentTermCode,
                        principalSchema: "Inv",
                        principalTable: "PaymentTerms",
                        principalColumn: "PaymentTermCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_SalesOrders_SalesQuotations_SalesQuotationCode",
                        column: x => x.SalesQuotationCode,
                        principalSchema: "Sal",
                        principalTable: "SalesQuotations",
                        principalColumn: "SalesQuotationCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_SalesOrders_Supplier_CustomerCode",
                        column: x => x.CustomerCode,
                        principalSchema: "Inv",
                        principalTable: "Supplier",
                        principalColumn: "SupplierCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Each line belongs to one order through SalesOrderCode and names an item and a unit.
            // The price and the two quantities are decimal(18,4), which allows four digits after
            // the point and at most fourteen before it, so 12345.6789 fits. An insert that omits
            // any of them stores 0 because of the default value.
            migrationBuilder.CreateTable(
                name: "SalesOrderDetails",
                schema: "Sal",
                columns: table => new
                {
                    SalesOrderDetailCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SalesOrderCode = table.Column<int>(type: "int", nullable: false),
                    ItemCardCode = table.Column<int>(type: "int", nullable: false),
                    ItemUnitCode = table.Column<int>(type: "int", nullable: false),
                    UnitPrice = table.Column<decimal>(type: "decimal(18,4)", nullable: false, defaultValue: 0m),
                    ItemUnitQuantity = table.Column<decimal>(type: "decimal(18,4)", nullable: false, defaultValue: 0m),
                    DepotQuantity = table.Column<decimal>(type: "decimal(18,4)", nullable: false, defaultValue: 0m)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SalesOrderDetails", x => x.SalesOrderDetailCode);
                    table.ForeignKey(
                        name: "FK_SalesOrderDetails_ItemCard_ItemCardCode",
                        column: x => x.ItemCardCode,
                        principalSchema: "Inv",
                        principalTable: "ItemCard",
                        principalColumn: "ItemCardCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_SalesOrderDetails_ItemUnit_ItemUnitCode",
                        column: x => x.ItemUnitCode,
                        principalSchema: "Inv",
                        principalTable: "ItemUnit",
                        principalColumn: "ItemUnitCode",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict here means an order cannot be deleted while it still has lines. No
                    // cascade is configured, so the lines must be removed first.
                    table.ForeignKey(
                        name: "FK_SalesOrderDetails_SalesOrders_SalesOrderCode",
                        column: x => x.SalesOrderCode,
                        principalSchema: "Sal",
                        principalTable: "SalesOrders",
                        principalColumn: "SalesOrderCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // SQL Server does not index foreign key columns automatically, so each one gets its
            // own non-unique index. These serve joins from lines to items and the lookup the
            // Restrict check performs when a principal row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_SalesOrderDetails_ItemCardCode",
                schema: "Sal",
                table: "SalesOrderDetails",
                column: "ItemCardCode");

            migrationBuilder.CreateIndex(
                name: "IX_SalesOrderDetails_ItemUnitCode",
                schema: "Sal",
                table: "SalesOrderDetails",
                column: "ItemUnitCode");

            // Lets all lines of one order be found by seeking on SalesOrderCode instead of
            // scanning the whole table.
            migrationBuilder.CreateIndex(
                name: "IX_SalesOrderDetails_SalesOrderCode",
                schema: "Sal",
                table: "SalesOrderDetails",
                column: "SalesOrderCode");

            // The header table follows the same pattern: each of its three foreign key columns
            // gets a separate single-column index.
            migrationBuilder.CreateIndex(
                name: "IX_SalesOrders_CustomerCode",
                schema: "Sal",
                table: "SalesOrders",
                column: "CustomerCode");

            migrationBuilder.CreateIndex(
                name: "IX_SalesOrders_PaymentTermCode",
                schema: "Sal",
                table: "SalesOrders",
                column: "PaymentTermCode");

            migrationBuilder.CreateIndex(
                name: "IX_SalesOrders_SalesQuotationCode",
                schema: "Sal",
                table: "SalesOrders",
                column: "SalesQuotationCode");
        }
    }
}
