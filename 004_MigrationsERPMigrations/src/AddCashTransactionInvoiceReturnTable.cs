/*
 * Replaces four separate cash-transaction link tables in the Acc schema with one table,
 * CashTransactionInvoiceReturns, that can tie a cash transaction to a sales or purchases invoice
 * or to an invoice return. Up first drops the old tables, then creates the new table with its key,
 * five foreign keys and one index per foreign key column. The new table references
 * CashTransactions in Acc, invoice tables in Inv and Sal, so those tables must already exist when
 * Up runs.
 */
using System;
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20251217140437_AddCashTransactionInvoiceReturnTable")]
    public partial class AddCashTransactionInvoiceReturnTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Up never copies rows out before dropping, so any links stored in these four tables
            // are discarded rather than moved into the new table.
            migrationBuilder.DropTable(
                name: "CashTransactionPurchasesInvoiceReturns",
                schema: "Acc");

            migrationBuilder.DropTable(
                name: "CashTransactionPurchasesInvoices",
                schema: "Acc");

            migrationBuilder.DropTable(
                name: "CashTransactionSalesInvoiceReturns",
                schema: "Acc");

            migrationBuilder.DropTable(
                name: "CashTransactionSalesInvoices",
                schema: "Acc");

            // The four invoice-side columns are all nullable, so one table can hold a link to any
            // of the four document kinds. SQL Server does not check a foreign key whose column is
            // null, so nothing here stops a row from setting none, one or several of them. The
            // four amount columns are decimal(18,4), which allows 14 digits before the point and 4
            // after, for example 12345678901234.5678.
            migrationBuilder.CreateTable(
                name: "CashTransactionInvoiceReturns",
                schema: "Acc",
                columns: table => new
                {
                    CashTransactionInvoiceReturnCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CashTransactionCode = table.Column<int>(type: "int", nullable: false),
                    SalesInvoiceCode = table.Column<int>(type: "int", nullable: true),
                    PurchasesInvoiceCode = table.Column<int>(type: "int", nullable: true),
                    SalesInvoiceReturnCode = table.Column<int>(type: "int", nullable: true),
                    PurchasesInvoiceReturnCode = table.Column<int>(type: "int", nullable: true),
                    ClearingValue = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    CalculatedValue = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    HaveValue = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    RestValue = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    AccountSerial = table.Column<int>(type: "int", nullable: false),
                    SaveDate = table.Column<DateTime>(type: "datetime", nullable: false),
                    LastEditUserNumber = table.Column<int>(type: "int", nullable: true),
                    LastEditData = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    // The identity annotation "1, 1" means seed 1 and step 1, so the first
                    // inserted row gets code 1 and the next gets 2. Inserts must leave this column
                    // for the database to fill.
                    table.PrimaryKey("PK_CashTransactionInvoiceReturns", x => x.CashTransactionInvoiceReturnCode);
                    // This is the only required link, since CashTransactionCode is not nullable.
                    // With Restrict, deleting a cash transaction fails while any row here still
                    // points to it, so these rows must be removed first.
                    table.ForeignKey(
                        name: "FK_CashTransactionInvoiceReturns_CashTransactions_CashTransactionCode",
                        column: x => x.CashTransactionCode,
                        principalSchema: "Acc",
                        principalTable: "CashTransactions",
                        principalColumn: "CashTransactionCode",
                        onDelete: ReferentialAction.Restrict);
                    // The four document foreign keys also use Restrict. Deleting a referenced
                    // purchase or sales invoice, or one of their returns, fails until the rows
                    // here that point to it are cleared or set to null.
                    table.ForeignKey(
                        name: "FK_CashTransactionInvoiceReturns_PurchasesInvoiceReturns_PurchasesInvoiceReturnCode",
                        column: x => x.PurchasesInvoiceReturnCode,
                        principalSchema: "Inv",
                        principalTable: "PurchasesInvoiceReturns",
                        principalColumn: "PurchasesInvoiceReturnCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_CashTransactionInvoiceReturns_PurchasesInvoices_PurchasesInvoiceCode",
                        column: x => x.PurchasesInvoiceCode,
                        principalSchema: "Inv",
                        principalTable: "PurchasesInvoices",
                        principalColumn: "PurchasesInvoiceCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_CashTransactionInvoiceReturns_SalesInvoiceReturns_SalesInvoiceReturnCode",
                        column: x => x.SalesInvoiceReturnCode,
                        principalSchema: "Sal",
                        principalTable: "SalesInvoiceReturns",
                        principalColumn: "SalesInvoiceReturnCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_CashTransactionInvoiceReturns_SalesInvoices_SalesInvoiceCode",
                        column: x => x.SalesInvoiceCode,
                        principalSchema: "Sal",
                        principalTable: "SalesInvoices",
                        principalColumn: "SalesInvoiceCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // SQL Server does not index foreign key columns on its own. Each of these indexes
            // speeds joins on its column and the lookups that Restrict runs when a principal row
            // is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionInvoiceReturns_CashTransactionCode",
                schema: "Acc",
                table: "CashTransactionInvoiceReturns",
                column: "CashTransactionCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionInvoiceReturns_PurchasesInvoiceCode",
                schema: "Acc",
                table: "CashTransactionInvoiceReturns",
                column: "PurchasesInvoiceCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionInvoiceReturns_PurchasesInvoiceReturnCode",
                schema: "Acc",
                table: "CashTransactionInvoiceReturns",
                column: "PurchasesInvoiceReturnCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionInvoiceReturns_SalesInvoiceCode",
                schema: "Acc",
                table: "CashTransactionInvoiceReturns",
                column: "SalesInvoiceCode");

            // This is the last step of Up. All five indexes are non-unique, so several rows may
            // share one cash transaction or one invoice.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionInvoiceReturns_SalesInvoiceReturnCode",
                schema: "Acc",
                table: "CashTransactionInvoiceReturns",
                column: "SalesInvoiceReturnCode");
        }
    }
}
