/*
 * Makes the currency columns in the sales, purchasing and accounting tables of InventoryContext
 * point only at existing Currencies rows. Up drops the BanksAccounts-to-Banks constraint and
 * creates twelve CurrencyCode indexes across eleven tables. It then re-adds the bank constraint
 * with Restrict and adds twelve Restrict foreign keys to Currencies. Down undoes this in reverse:
 * it drops every foreign key it added, then the indexes, and finally restores the bank constraint
 * without an explicit delete rule. Up and Down must stay symmetric, so any constraint or index
 * added to one needs a matching step in the other.
 */
#nullable disable

using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20260305095126_AddCurrencyCodeForeignKeys")]
    public partial class AddCurrencyCodeForeignKeys : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The bank constraint is dropped only so it can be recreated under the same name with
            // ReferentialAction.Restrict further down. A table cannot hold two constraints with
            // one name, so this drop must run before the matching AddForeignKey.
            migrationBuilder.DropForeignKey(
                name: "FK_BanksAccounts_Banks_BankCode",
                schema: "Acc",
                table: "BanksAccounts");

            // Each currency column gets a non-unique index before its constraint is added, so many
            // orders or invoices may share one code. Under Restrict, the index lets the database
            // find referencing rows without a full scan when a Currencies row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_SalesOrders_CurrencyCode",
                schema: "Sal",
                table: "SalesOrders",
                column: "CurrencyCode");

            migrationBuilder.CreateIndex(
                name: "IX_SalesInvoices_CurrencyCode",
                schema: "Sal",
                table: "SalesInvoices",
                column: "CurrencyCode");

            migrationBuilder.CreateIndex(
                name: "IX_SalesInvoiceReturns_CurrencyCode",
                schema: "Sal",
                table: "SalesInvoiceReturns",
                column: "CurrencyCode");

            // The schema argument must match the table's real schema, Acc here. A wrong schema
            // makes the operation fail and stops the migration.
            migrationBuilder.CreateIndex(
                name: "IX_Safes_CurrencyCode",
                schema: "Acc",
                table: "Safes",
                column: "CurrencyCode");

            // Purchasing documents live in Inv and sales documents in Sal. Each index name embeds
            // its table and column, so names stay unique and match the names Down drops.
            migrationBuilder.CreateIndex(
                name: "IX_PurchasesOrders_CurrencyCode",
                schema: "Inv",
                table: "PurchasesOrders",
                column: "CurrencyCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoices_CurrencyCode",
                schema: "Inv",
                table: "PurchasesInvoices",
                column: "CurrencyCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceReturns_CurrencyCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturns",
                column: "CurrencyCode");

            // JournalFooters and ExpenseDues sit in Acc with Safes and CashTransactions. Once
            // constrained, their currency values must already exist in Currencies before rows can
            // be inserted or updated.
            migrationBuilder.CreateIndex(
                name: "IX_JournalFooters_CurrencyCode",
                schema: "Acc",
                table: "JournalFooters",
                column: "CurrencyCode");

            migrationBuilder.CreateIndex(
                name: "IX_ExpenseDues_CurrencyCode",
                schema: "Acc",
                table: "ExpenseDues",
                column: "CurrencyCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactions_CurrencyCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "CurrencyCode");

            // CashTransactions has two currency columns, CurrencyCode and ToCurrencyCode. It
            // therefore gets two indexes here and, later, two separate foreign keys to the same
            // Currencies key, each with its own name.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactions_ToCurrencyCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "ToCurrencyCode");

            // BanksAccounts is the one table that gets both a new currency constraint and the
            // rebuilt bank constraint in this migration.
            migrationBuilder.CreateIndex(
                name: "IX_BanksAccounts_CurrencyCode",
                schema: "Acc",
                table: "BanksAccounts",
                column: "CurrencyCode");

            // Recreated with principalSchema "Acc" and Restrict, so a Banks row cannot be deleted
            // while any bank account still refers to its BankCode. Adding the constraint fails if
            // an existing BankCode value has no matching Banks row.
            migrationBuilder.AddForeignKey(
                name: "FK_BanksAccounts_Banks_BankCode",
                schema: "Acc",
                table: "BanksAccounts",
                column: "BankCode",
                principalSchema: "Acc",
                principalTable: "Banks",
                principalColumn: "BankCode",
                onDelete: ReferentialAction.Restrict);

            // Unlike the bank constraint, the Currencies constraints give no principalSchema, so
            // Currencies is looked up in the default schema rather than in Acc, Inv or Sal.
            // Restrict blocks deleting a currency still in use. Adding the constraint fails if any
            // existing row holds a non-null CurrencyCode missing from Currencies.
            migrationBuilder.AddForeignKey(
                name: "FK_BanksAccounts_Currencies_CurrencyCode",
                schema: "Acc",
                table: "BanksAccounts",
                column: "CurrencyCode",
                principalTable: "Currencies",
                principalColumn: "CurrencyCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_CashTransactions_Currencies_CurrencyCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "CurrencyCode",
                principalTable: "Currencies",
                principalColumn: "CurrencyCode",
                onDelete: ReferentialAction.Restrict);

            // ToCurrencyCode references the same CurrencyCode principal column as the previous
            // constraint, so both currency columns of a cash transaction must hold known
            // currencies.
            migrationBuilder.AddForeignKey(
                name: "FK_CashTransactions_Currencies_ToCurrencyCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "ToCurrencyCode",
                principalTable: "Currencies",
                principalColumn: "CurrencyCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_ExpenseDues_Currencies_CurrencyCode",
                schema: "Acc",
                table: "ExpenseDues",
                column: "CurrencyCode",
                principalTable: "Currencies",
                principalColumn: "CurrencyCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_JournalFooters_Currencies_CurrencyCode",
                schema: "Acc",
                table: "JournalFooters",
                column: "CurrencyCode",
                principalTable: "Currencies",
                principalColumn: "CurrencyCode",
                onDelete: ReferentialAction.Restrict);

            // Purchase returns, invoices and orders in Inv each get the same Restrict link.
            // Together with the Sal tables below, this means a currency cannot be deleted once any
            // of these documents uses it.
            migrationBuilder.AddForeignKey(
                name: "FK_PurchasesInvoiceReturns_Currencies_CurrencyCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturns",
                column: "CurrencyCode",
                principalTable: "Currencies",
                principalColumn: "CurrencyCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_PurchasesInvoices_Currencies_CurrencyCode",
                schema: "Inv",
                table: "PurchasesInvoices",
                column: "CurrencyCode",
                principalTable: "Currencies",
                principalColumn: "CurrencyCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_PurchasesOrders_Currencies_CurrencyCode",
                schema: "Inv",
                table: "PurchasesOrders",
                column: "CurrencyCode",
                principalTable: "Currencies",
                principalColumn: "CurrencyCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_Safes_Currencies_CurrencyCode",
                schema: "Acc",
                table: "Safes",
                column: "CurrencyCode",
                principalTable: "Currencies",
                principalColumn: "CurrencyCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_SalesInvoiceReturns_Currencies_CurrencyCode",
                schema: "Sal",
                table: "SalesInvoiceReturns",
                column: "CurrencyCode",
                principalTable: "Currencies",
                principalColumn: "CurrencyCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_SalesInvoices_Currencies_CurrencyCode",
                schema: "Sal",
                table: "SalesInvoices",
                column: "CurrencyCode",
                principalTable: "Currencies",
                principalColumn: "CurrencyCode",
                onDelete: ReferentialAction.Restrict);

            // This is the last constraint of Up. Its index was the first one created, so every
            // constraint here has its index in place before it is added.
            migrationBuilder.AddForeignKey(
                name: "FK_SalesOrders_Currencies_CurrencyCode",
                schema: "Sal",
                table: "SalesOrders",
                column: "CurrencyCode",
                principalTable: "Currencies",
                principalColumn: "CurrencyCode",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down removes the rebuilt bank constraint first because it is restored at the end
            // without Restrict, and the name must be free before that AddForeignKey runs.
            migrationBuilder.DropForeignKey(
                name: "FK_BanksAccounts_Banks_BankCode",
                schema: "Acc",
                table: "BanksAccounts");

            // All twelve currency constraints are dropped before any index, so no index is removed
            // while a constraint on the same column still exists.
            migrationBuilder.DropForeignKey(
                name: "FK_BanksAccounts_Currencies_CurrencyCode",
                schema: "Acc",
                table: "BanksAccounts");

            migrationBuilder.DropForeignKey(
                name: "FK_CashTransactions_Currencies_CurrencyCode",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.DropForeignKey(
                name: "FK_CashTransactions_Currencies_ToCurrencyCode",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.DropForeignKey(
                name: "FK_ExpenseDues_Currencies_CurrencyCode",
                schema: "Acc",
                table: "ExpenseDues");

            migrationBuilder.DropForeignKey(
                name: "FK_JournalFooters_Currencies_CurrencyCode",
                schema: "Acc",
                table: "JournalFooters");

            migrationBuilder.DropForeignKey(
                name: "FK_PurchasesInvoiceReturns_Currencies_CurrencyCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturns");

            migrationBuilder.DropForeignKey(
                name: "FK_PurchasesInvoices_Currencies_CurrencyCode",
                schema: "Inv",
                table: "PurchasesInvoices");

            migrationBuilder.DropForeignKey(
                name: "FK_PurchasesOrders_Currencies_CurrencyCode",
                schema: "Inv",
                table: "PurchasesOrders");

            migrationBuilder.DropForeignKey(
                name: "FK_Safes_Currencies_CurrencyCode",
                schema: "Acc",
                table: "Safes");

            migrationBuilder.DropForeignKey(
                name: "FK_SalesInvoiceReturns_Currencies_CurrencyCode",
                schema: "Sal",
                table: "SalesInvoiceReturns");

            migrationBuilder.DropForeignKey(
                name: "FK_SalesInvoices_Currencies_CurrencyCode",
                schema: "Sal",
                table: "SalesInvoices");

            migrationBuilder.DropForeignKey(
                name: "FK_SalesOrders_Currencies_CurrencyCode",
                schema: "Sal",
                table: "SalesOrders");

            // Index drops use the exact names and schemas Up created. A mismatch makes the step
            // fail and stops the rollback partway.
            migrationBuilder.DropIndex(
                name: "IX_SalesOrders_CurrencyCode",
                schema: "Sal",
                table: "SalesOrders");

            migrationBuilder.DropIndex(
                name: "IX_SalesInvoices_CurrencyCode",
                schema: "Sal",
                table: "SalesInvoices");

            migrationBuilder.DropIndex(
                name: "IX_SalesInvoiceReturns_CurrencyCode",
                schema: "Sal",
                table: "SalesInvoiceReturns");

            migrationBuilder.DropIndex(
                name: "IX_Safes_CurrencyCode",
                schema: "Acc",
                table: "Safes");

            migrationBuilder.DropIndex(
                name: "IX_PurchasesOrders_CurrencyCode",
                schema: "Inv",
                table: "PurchasesOrders");

            migrationBuilder.DropIndex(
                name: "IX_PurchasesInvoices_CurrencyCode",
                schema: "Inv",
                table: "PurchasesInvoices");

            migrationBuilder.DropIndex(
                name: "IX_PurchasesInvoiceReturns_CurrencyCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturns");

            migrationBuilder.DropIndex(
                name: "IX_JournalFooters_CurrencyCode",
                schema: "Acc",
                table: "JournalFooters");

            migrationBuilder.DropIndex(
                name: "IX_ExpenseDues_CurrencyCode",
                schema: "Acc",
                table: "ExpenseDues");

            migrationBuilder.DropIndex(
                name: "IX_CashTransactions_CurrencyCode",
                schema: "Acc",
                table: "CashTransactions");

            // Both CashTransactions indexes are dropped because Up created one for each of its two
            // currency columns.
            migrationBuilder.DropIndex(
                name: "IX_CashTransactions_ToCurrencyCode",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.DropIndex(
                name: "IX_BanksAccounts_CurrencyCode",
                schema: "Acc",
                table: "BanksAccounts");

            // Restores the bank constraint with no onDelete argument, so it takes the
            // MigrationBuilder default delete action rather than the Restrict rule Up gave it.
            // Existing BankCode values must still match Banks rows for this to succeed.
            migrationBuilder.AddForeignKey(
                name: "FK_BanksAccounts_Banks_BankCode",
                schema: "Acc",
                table: "BanksAccounts",
                column: "BankCode",
                principalSchema: "Acc",
                principalTable: "Banks",
                principalColumn: "BankCode");
        }
    }
}
