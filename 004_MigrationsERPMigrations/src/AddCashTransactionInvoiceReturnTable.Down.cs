/*
 * Rolls the database schema back by dropping the Acc.CashTransactionInvoiceReturns table and
 * recreating four link tables. These tie rows of Acc.CashTransactions to purchase invoices,
 * purchase invoice returns, sales invoices and sales invoice returns. Each recreated table has an
 * identity key, a foreign key to CashTransactions, a foreign key to one document table in the Inv
 * or Sal schema, and four decimal share columns. All tables are created before any index, since
 * each CreateIndex names a table that must already exist. EF Core runs this Down method when the
 * migration is reverted.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    public partial class AddCashTransactionInvoiceReturnTable : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table deletes any rows it holds. Nothing here copies them into the four
            // tables recreated below, which start empty.
            migrationBuilder.DropTable(
                name: "CashTransactionInvoiceReturns",
                schema: "Acc");

            // Links a cash transaction to a purchases invoice return. The identity annotation "1,
            // 1" means seed 1 and increment 1, so the first inserted row gets key 1, the next 2,
            // and so on. Each share column is decimal(18,4): 18 digits in total with 4 after the
            // point, so the largest value is 99,999,999,999,999.9999. None is nullable, so every
            // insert must supply all four.
            migrationBuilder.CreateTable(
                name: "CashTransactionPurchasesInvoiceReturns",
                schema: "Acc",
                columns: table => new
                {
                    CashTransactionPurchasesInvoiceReturnCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CashTransactionCode = table.Column<int>(type: "int", nullable: false),
                    PurchasesInvoiceReturnCode = table.Column<int>(type: "int", nullable: false),
                    QuantityShared = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    TaxShared = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    DiscountShared = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    AmountShared = table.Column<decimal>(type: "decimal(18,4)", nullable: false)
                },
                constraints: table =>
                {
                    // The surrogate identity column is the only key. Nothing here makes the pair
                    // of CashTransactionCode and PurchasesInvoiceReturnCode unique, so the same
                    // pair may appear in several rows.
                    table.PrimaryKey("PK_CashTransactionPurchasesInvoiceReturns", x => x.CashTransactionPurchasesInvoiceReturnCode);
                    // Restrict makes the database refuse to delete a CashTransactions row while
                    // any link row still points at it, so the link rows have to be removed first.
                    // The principal table must already exist in the Acc schema or this create
                    // fails.
                    table.ForeignKey(
                        name: "FK_CashTransactionPurchasesInvoiceReturns_CashTransactions_CashTransactionCode",
                        column: x => x.CashTransactionCode,
                        principalSchema: "Acc",
                        principalTable: "CashTransactions",
                        principalColumn: "CashTransactionCode",
                        onDelete: ReferentialAction.Restrict);
                    // The principal lives in the Inv schema, so Inv.PurchasesInvoiceReturns must
                    // be present when this runs. Deleting a return that is still linked fails
                    // because of Restrict.
                    table.ForeignKey(
                        name: "FK_CashTransactionPurchasesInvoiceReturns_PurchasesInvoiceReturns_PurchasesInvoiceReturnCode",
                        column: x => x.PurchasesInvoiceReturnCode,
                        principalSchema: "Inv",
                        principalTable: "PurchasesInvoiceReturns",
                        principalColumn: "PurchasesInvoiceReturnCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Same shape as the table above, but the document side points at Inv.PurchasesInvoices
            // through PurchasesInvoiceCode.
            migrationBuilder.CreateTable(
                name: "CashTransactionPurchasesInvoices",
                schema: "Acc",
                columns: table => new
                {
                    CashTransactionPurchasesInvoiceCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CashTransactionCode = table.Column<int>(type: "int", nullable: false),
                    PurchasesInvoiceCode = table.Column<int>(type: "int", nullable: false),
                    QuantityShared = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    TaxShared = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    DiscountShared = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    AmountShared = table.Column<decimal>(type: "decimal(18,4)", nullable: false)
                },
                constraints: table =>
                {
                    // The key column name differs in each table, so each primary key constraint is
                    // named after its own table.
                    table.PrimaryKey("PK_CashTransactionPurchasesInvoices", x => x.CashTransactionPurchasesInvoiceCode);
                    table.ForeignKey(
                        name: "FK_CashTransactionPurchasesInvoices_CashTransactions_CashTransactionCode",
                        column: x => x.CashTransactionCode,
                        principalSchema: "Acc",
                        principalTable: "CashTransactions",
                        principalColumn: "CashTransactionCode",
                        onDelete: ReferentialAction.Restrict);
                    // As with returns, deleting a purchases invoice that still has link rows is
                    // rejected.
                    table.ForeignKey(
                        name: "FK_CashTransactionPurchasesInvoices_PurchasesInvoices_PurchasesInvoiceCode",
                        column: x => x.PurchasesInvoiceCode,
                        principalSchema: "Inv",
                        principalTable: "PurchasesInvoices",
                        principalColumn: "PurchasesInvoiceCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Sales counterpart of the purchases invoice return link. Its document key refers to
            // the Sal schema rather than Inv.
            migrationBuilder.CreateTable(
                name: "CashTransactionSalesInvoiceReturns",
                schema: "Acc",
                columns: table => new
                {
                    CashTransactionSalesInvoiceReturnCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CashTransactionCode = table.Column<int>(type: "int", nullable: false),
                    SalesInvoiceReturnCode = table.Column<int>(type: "int", nullable: false),
                    QuantityShared = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    TaxShared = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    DiscountShared = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    AmountShared = table.Column<decimal>(type: "decimal(18,4)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CashTransactionSalesInvoiceReturns", x => x.CashTransactionSalesInvoiceReturnCode);
                    table.ForeignKey(
                        name: "FK_CashTransactionSalesInvoiceReturns_CashTransactions_CashTransactionCode",
                        column: x => x.CashTransactionCode,
                        principalSchema: "Acc",
                        principalTable: "CashTransactions",
                        principalColumn: "CashTransactionCode",
                        onDelete: ReferentialAction.Restrict);
                    // Requires Sal.SalesInvoiceReturns with its SalesInvoiceReturnCode key.
                    // Restrict blocks deleting a linked return.
                    table.ForeignKey(
                        name: "FK_CashTransactionSalesInvoiceReturns_SalesInvoiceReturns_SalesInvoiceReturnCode",
                        column: x => x.SalesInvoiceReturnCode,
                        principalSchema: "Sal",
                        principalTable: "SalesInvoiceReturns",
                        principalColumn: "SalesInvoiceReturnCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Last of the four link tables, joining cash transactions to Sal.SalesInvoices. It
            // follows the same identity, decimal(18,4) and Restrict rules as the others.
            migrationBuilder.CreateTable(
                name: "CashTransactionSalesInvoices",
                schema: "Acc",
                columns: table => new
                {
                    CashTransactionSalesInvoiceCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CashTransactionCode = table.Column<int>(type: "int", nullable: false),
                    SalesInvoiceCode = table.Column<int>(type: "int", nullable: false),
                    QuantityShared = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    TaxShared = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    DiscountShared = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    AmountShared = table.Column<decimal>(type: "decimal(18,4)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CashTransactionSalesInvoices", x => x.CashTransactionSalesInvoiceCode);
                    table.ForeignKey(
                        name: "FK_CashTransactionSalesInvoices_CashTransactions_CashTransactionCode",
                        column: x => x.CashTransactionCode,
                        principalSchema: "Acc",
                        principalTable: "CashTransactions",
                        principalColumn: "CashTransactionCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_CashTransactionSalesInvoices_SalesInvoices_SalesInvoiceCode",
                        column: x => x.SalesInvoiceCode,
                        principalSchema: "Sal",
                        principalTable: "SalesInvoices",
                        principalColumn: "SalesInvoiceCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // SQL Server does not index foreign key columns on its own, so each foreign key column
            // gets its own index here, eight in all for the four tables. They serve lookups by
            // cash transaction or by document, and the reference checks made when a principal row
            // is deleted. None is unique, so a cash transaction can link to many documents and a
            // document to many cash transactions.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionPurchasesInvoiceReturns_CashTransactionCode",
                schema: "Acc",
                table: "CashTransactionPurchasesInvoiceReturns",
                column: "CashTransactionCode");

            // Index names follow the IX_ table name _ column name pattern, matching the column
            // given in the same call.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionPurchasesInvoiceReturns_PurchasesInvoiceReturnCode",
                schema: "Acc",
                table: "CashTransactionPurchasesInvoiceReturns",
                column: "PurchasesInvoiceReturnCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionPurchasesInvoices_CashTransactionCode",
                schema: "Acc",
                table: "CashTransactionPurchasesInvoices",
                column: "CashTransactionCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionPurchasesInvoices_PurchasesInvoiceCode",
                schema: "Acc",
                table: "CashTransactionPurchasesInvoices",
                column: "PurchasesInvoiceCode");

            // The sales return link gets the same pair of indexes, one on the cash transaction
            // side and one on the document side.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionSalesInvoiceReturns_CashTransactionCode",
                schema: "Acc",
                table: "CashTransactionSalesInvoiceReturns",
                column: "CashTransactionCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionSalesInvoiceReturns_SalesInvoiceReturnCode",
                schema: "Acc",
                table: "CashTransactionSalesInvoiceReturns",
                column: "SalesInvoiceReturnCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionSalesInvoices_CashTransactionCode",
                schema: "Acc",
                table: "CashTransactionSalesInvoices",
                column: "CashTransactionCode");

            // Last index. After it, the four tables and their indexes exist but hold no rows.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionSalesInvoices_SalesInvoiceCode",
                schema: "Acc",
                table: "CashTransactionSalesInvoices",
                column: "SalesInvoiceCode");
        }
    }
}
