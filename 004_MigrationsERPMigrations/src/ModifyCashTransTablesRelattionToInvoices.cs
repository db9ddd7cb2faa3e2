/*
 * Extends the inventory database schema so that cash transactions can be linked to sales invoices,
 * purchase invoices and their returns. Up first adds non-null columns to existing tables (a
 * PaidAmount on both invoice tables and true/false flags on Safes and FinancialYears). It then
 * creates four link tables, each joining one CashTransactions row to one invoice or return row.
 * Last, it indexes every foreign-key column in those link tables. Entity Framework Core applies Up
 * against InventoryContext's database and records the migration so it is not applied again.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20251204112409_ModifyCashTransTablesRelattionToInvoices")]
    public partial class ModifyCashTransTablesRelattionToInvoices : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-null, SQL Server needs a default to fill rows that already
            // exist, so every current sales invoice starts with PaidAmount 0. decimal(18,4) holds
            // 18 digits with 4 after the point, so values up to 99,999,999,999,999.9999 fit.
            migrationBuilder.AddColumn<decimal>(
                name: "PaidAmount",
                schema: "Sal",
                table: "SalesInvoices",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);

            // Existing safes all receive false here, so after the migration no safe is marked as
            // the purchases default until application code or data sets one.
            migrationBuilder.AddColumn<bool>(
                name: "IsDefaultPurchases",
                schema: "Acc",
                table: "Safes",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // Same pattern as the purchases flag: every existing safe gets false. Nothing in the
            // schema limits how many safes can hold true at once.
            migrationBuilder.AddColumn<bool>(
                name: "IsDefaultSales",
                schema: "Acc",
                table: "Safes",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // Mirrors the sales invoice column, but on Inv.PurchasesInvoices. Every existing
            // purchase invoice starts at 0 paid.
            migrationBuilder.AddColumn<decimal>(
                name: "PaidAmount",
                schema: "Inv",
                table: "PurchasesInvoices",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);

            // Existing financial years default to false, so any behaviour keyed on this flag stays
            // off for them until it is set.
            migrationBuilder.AddColumn<bool>(
                name: "IsWorkingPurchasesPayInCashTrans",
                schema: "Acc",
                table: "FinancialYears",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // Sales counterpart of the previous flag, also defaulting to false for every existing
            // financial year.
            migrationBuilder.AddColumn<bool>(
                name: "IsWorkingSalesPayInCashTrans",
                schema: "Acc",
                table: "FinancialYears",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // The purchase return link table is in the Acc schema, but its return foreign key
            // points into Inv. Both principal tables must already exist when this runs, because
            // the foreign keys are declared inline.
            migrationBuilder.CreateTable(
                name: "CashTransactionPurchasesInvoiceReturns",
                columns: table => new
                {
                    CashTransactionPurchasesInvoiceReturnCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    PurchasesInvoiceReturnCode = table.Column<int>(type: "int", nullable: false),
                    CashTransactionCode = table.Column<int>(type: "int", nullable: false),
                    PaidAmount = table.Column<double>(type: "float", nullable: false),
                    OldPaidAmount = table.Column<double>(type: "float", nullable: false),
                    DifferenceValue = table.Column<double>(type: "float", nullable: false)
                },
                schema: "Acc",
                constraints: table =>
                {
                    // The surrogate key is an identity with seed 1 and increment 1, so the first
                    // inserted link gets 1 and the next gets 2. Because the key is the identity,
                    // nothing here stops two rows from pairing the same return with the same cash
                    // transaction.
                    table.PrimaryKey("PK_CashTransactionPurchasesInvoiceReturns", x => x.CashTransactionPurchasesInvoiceReturnCode);
                    // With Restrict, deleting a cash transaction that still has link rows fails
                    // instead of cascading, so links must be removed first.
                    table.ForeignKey(
                        name: "FK_CashTransactionPurchasesInvoiceReturns_CashTransactions_CashTransactionCode",
                        column: x => x.CashTransactionCode,
                        principalSchema: "Acc",
                        principalTable: "CashTransactions",
                        principalColumn: "CashTransactionCode",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict likewise blocks deleting a purchase return while any link row
                    // refers to it.
                    table.ForeignKey(
                        name: "FK_CashTransactionPurchasesInvoiceReturns_PurchasesInvoiceReturns_PurchasesInvoiceReturnCode",
                        column: x => x.PurchasesInvoiceReturnCode,
                        principalSchema: "Inv",
                        principalTable: "PurchasesInvoiceReturns",
                        principalColumn: "PurchasesInvoiceReturnCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Same shape as the return link table, but it joins cash transactions to
            // Inv.PurchasesInvoices.
            migrationBuilder.CreateTable(
                name: "CashTransactionPurchasesInvoices",
                columns: table => new
                {
                    CashTransactionPurchasesInvoiceCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    PurchasesInvoiceCode = table.Column<int>(type: "int", nullable: false),
                    CashTransactionCode = table.Column<int>(type: "int", nullable: false),
                    PaidAmount = table.Column<double>(type: "float", nullable: false),
                    OldPaidAmount = table.Column<double>(type: "float", nullable: false),
                    DifferenceValue = table.Column<double>(type: "float", nullable: false)
                },
                schema: "Acc",
                constraints: table =>
                {
                    // Identity key with seed 1 and increment 1. One invoice can appear in many
                    // rows, so one invoice can be linked to several cash transactions, and one
                    // cash transaction to several invoices.
                    table.PrimaryKey("PK_CashTransactionPurchasesInvoices", x => x.CashTransactionPurchasesInvoiceCode);
                    // Restrict: a cash transaction with purchase invoice links cannot be deleted
                    // while those links remain.
                    table.ForeignKey(
                        name: "FK_CashTransactionPurchasesInvoices_CashTransactions_CashTransactionCode",
                        column: x => x.CashTransactionCode,
                        principalSchema: "Acc",
                        principalTable: "CashTransactions",
                        principalColumn: "CashTransactionCode",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict: a purchase invoice with link rows cannot be deleted until its
                    // links are removed.
                    table.ForeignKey(
                        name: "FK_CashTransactionPurchasesInvoices_PurchasesInvoices_PurchasesInvoiceCode",
                        column: x => x.PurchasesInvoiceCode,
                        principalSchema: "Inv",
                        principalTable: "PurchasesInvoices",
                        principalColumn: "PurchasesInvoiceCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // The sales return link table lives in Acc, and its principal table lives in the Sal
            // schema.
            migrationBuilder.CreateTable(
                name: "CashTransactionSalesInvoiceReturns",
                columns: table => new
                {
                    CashTransactionSalesInvoiceReturnCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SalesInvoiceReturnCode = table.Column<int>(type: "int", nullable: false),
                    CashTransactionCode = table.Column<int>(type: "int", nullable: false),
                    PaidAmount = table.Column<double>(type: "float", nullable: false),
                    OldPaidAmount = table.Column<double>(type: "float", nullable: false),
                    DifferenceValue = table.Column<double>(type: "float", nullable: false)
                },
                schema: "Acc",
                constraints: table =>
                {
                    // Identity key with seed 1 and increment 1. No unique constraint covers the
                    // return and cash transaction pair.
                    table.PrimaryKey("PK_CashTransactionSalesInvoiceReturns", x => x.CashTransactionSalesInvoiceReturnCode);
                    // Restrict blocks deleting a cash transaction that still has sales return
                    // links.
                    table.ForeignKey(
                        name: "FK_CashTransactionSalesInvoiceReturns_CashTransactions_CashTransactionCode",
                        column: x => x.CashTransactionCode,
                        principalSchema: "Acc",
                        principalTable: "CashTransactions",
                        principalColumn: "CashTransactionCode",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict blocks deleting a sales return that still has cash transaction
                    // links.
                    table.ForeignKey(
                        name: "FK_CashTransactionSalesInvoiceReturns_SalesInvoiceReturns_SalesInvoiceReturnCode",
                        column: x => x.SalesInvoiceReturnCode,
                        principalSchema: "Sal",
                        principalTable: "SalesInvoiceReturns",
                        principalColumn: "SalesInvoiceReturnCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // The sales invoice link table, joining Acc.CashTransactions to Sal.SalesInvoices.
            migrationBuilder.CreateTable(
                name: "CashTransactionSalesInvoices",
                columns: table => new
                {
                    CashTransactionSalesInvoiceCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SalesInvoiceCode = table.Column<int>(type: "int", nullable: false),
                    CashTransactionCode = table.Column<int>(type: "int", nullable: false),
                    PaidAmount = table.Column<double>(type: "float", nullable: false),
                    OldPaidAmount = table.Column<double>(type: "float", nullable: false),
                    DifferenceValue = table.Column<double>(type: "float", nullable: false)
                },
                schema: "Acc",
                constraints: table =>
                {
                    // Identity key with seed 1 and increment 1, the same as the other three link
                    // tables.
                    table.PrimaryKey("PK_CashTransactionSalesInvoices", x => x.CashTransactionSalesInvoiceCode);
                    // Restrict blocks deleting a cash transaction that still has sales invoice
                    // links.
                    table.ForeignKey(
                        name: "FK_CashTransactionSalesInvoices_CashTransactions_CashTransactionCode",
                        column: x => x.CashTransactionCode,
                        principalSchema: "Acc",
                        principalTable: "CashTransactions",
                        principalColumn: "CashTransactionCode",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict blocks deleting a sales invoice that still has link rows.
                    table.ForeignKey(
                        name: "FK_CashTransactionSalesInvoices_SalesInvoices_SalesInvoiceCode",
                        column: x => x.SalesInvoiceCode,
                        principalSchema: "Sal",
                        principalTable: "SalesInvoices",
                        principalColumn: "SalesInvoiceCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // The indexes come after all four tables, since each one needs its table to exist.
            // Indexing each foreign-key column supports lookups from either side and speeds up the
            // Restrict checks when a principal row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionPurchasesInvoiceReturns_CashTransactionCode",
                schema: "Acc",
                table: "CashTransactionPurchasesInvoiceReturns",
                column: "CashTransactionCode");

            // Supports finding every cash transaction linked to a given purchase return.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionPurchasesInvoiceReturns_PurchasesInvoiceReturnCode",
                schema: "Acc",
                table: "CashTransactionPurchasesInvoiceReturns",
                column: "PurchasesInvoiceReturnCode");

            // Supports listing the purchase invoices a given cash transaction pays.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionPurchasesInvoices_CashTransactionCode",
                schema: "Acc",
                table: "CashTransactionPurchasesInvoices",
                column: "CashTransactionCode");

            // Supports collecting all payments recorded against one purchase invoice.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionPurchasesInvoices_PurchasesInvoiceCode",
                schema: "Acc",
                table: "CashTransactionPurchasesInvoices",
                column: "PurchasesInvoiceCode");

            // Supports listing the sales returns tied to a given cash transaction.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionSalesInvoiceReturns_CashTransactionCode",
                schema: "Acc",
                table: "CashTransactionSalesInvoiceReturns",
                column: "CashTransactionCode");

            // Supports finding the cash transactions linked to a given sales return.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionSalesInvoiceReturns_SalesInvoiceReturnCode",
                schema: "Acc",
                table: "CashTransactionSalesInvoiceReturns",
                column: "SalesInvoiceReturnCode");

            // Supports listing the sales invoices tied to a given cash transaction.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionSalesInvoices_CashTransactionCode",
                schema: "Acc",
                table: "CashTransactionSalesInvoices",
                column: "CashTransactionCode");

            // This is the last step of Up. It supports collecting every cash transaction row
            // linked to one sales invoice.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionSalesInvoices_SalesInvoiceCode",
                schema: "Acc",
                table: "CashTransactionSalesInvoices",
                column: "SalesInvoiceCode");
        }
    }
}
