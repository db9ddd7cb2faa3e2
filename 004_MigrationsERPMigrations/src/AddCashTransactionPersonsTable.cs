/*
 * Extends Acc.CashTransactions with four columns and a foreign key to Acc.FinancialYears. It also
 * creates Acc.CashTransactionPersons, a child table whose rows each point to one cash transaction,
 * one Inv.Supplier row and up to four Acc.AccountsChart rows. Up runs its steps in order: the
 * columns come first so the later index and foreign key on FinancialYearCode have a column to bind
 * to, and the new table exists before its indexes are built. The DbContext attribute ties this
 * migration to InventoryContext.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20241128103406_AddCashTransactionPersonsTable")]
    public partial class AddCashTransactionPersonsTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A non-nullable column added to a table that may already hold rows needs a default,
            // so any existing rows receive 0.0 here.
            migrationBuilder.AddColumn<double>(
                name: "EqAmount",
                schema: "Acc",
                table: "CashTransactions",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            // Unlike EqAmount, existing rows receive 1.0 rather than 0.0.
            migrationBuilder.AddColumn<double>(
                name: "ExchangeRate",
                schema: "Acc",
                table: "CashTransactions",
                type: "float",
                nullable: false,
                defaultValue: 1.0);

            // Every existing row receives 1054, and the foreign key added at the end of Up checks
            // these values. If CashTransactions already has rows, a FinancialYears row with code
            // 1054 must exist or that final step fails.
            migrationBuilder.AddColumn<int>(
                name: "FinancialYearCode",
                schema: "Acc",
                table: "CashTransactions",
                type: "int",
                nullable: false,
                defaultValue: 1054);

            // This column is nullable and has no default, so existing rows hold NULL.
            migrationBuilder.AddColumn<int>(
                name: "YearMonth",
                schema: "Acc",
                table: "CashTransactions",
                type: "int",
                nullable: true);

            // Every amount and account column is nullable, while PersonCode and
            // CashTransactionCode are required, so each row must name a supplier and a cash
            // transaction that already exist.
            migrationBuilder.CreateTable(
                name: "CashTransactionPersons",
                schema: "Acc",
                columns: table => new
                {
                    CashTransactionPersonCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    PersonCode = table.Column<int>(type: "int", nullable: false),
                    CashTransactionCode = table.Column<int>(type: "int", nullable: false),
                    AccountsChartCode = table.Column<int>(type: "int", nullable: true),
                    Amount = table.Column<double>(type: "float", nullable: true),
                    TaxAccountsChartCode = table.Column<int>(type: "int", nullable: true),
                    TaxPercent = table.Column<double>(type: "float", nullable: true),
                    TaxAmount = table.Column<double>(type: "float", nullable: true),
                    AdvPayAmount = table.Column<double>(type: "float", nullable: true),
                    AdvPayAccountsChartCode = table.Column<int>(type: "int", nullable: true),
                    AdvPayTaxPercent = table.Column<double>(type: "float", nullable: true),
                    AdvPayTaxAccountsChartCode = table.Column<int>(type: "int", nullable: true),
                    AdvPayTaxAmount = table.Column<double>(type: "float", nullable: true),
                    NetAmount = table.Column<double>(type: "float", nullable: true),
                    TotalAmount = table.Column<double>(type: "float", nullable: true)
                },
                constraints: table =>
                {
                    // The key is the identity column with seed 1 and step 1, so the first inserted
                    // row gets 1, the next gets 2, and so on.
                    table.PrimaryKey("PK_CashTransactionPersons", x => x.CashTransactionPersonCode);
                    // All four AccountsChart links use Restrict, so an account referenced through
                    // any of them cannot be deleted. A NULL in a link column is not checked
                    // against AccountsChart.
                    table.ForeignKey(
                        name: "FK_CashTransactionPersons_AccountsChart_AccountsChartCode",
                        column: x => x.AccountsChartCode,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_CashTransactionPersons_AccountsChart_AdvPayAccountsChartCode",
                        column: x => x.AdvPayAccountsChartCode,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_CashTransactionPersons_AccountsChart_AdvPayTaxAccountsChartCode",
                        column: x => x.AdvPayTaxAccountsChartCode,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_CashTransactionPersons_AccountsChart_TaxAccountsChartCode",
                        column: x => x.TaxAccountsChartCode,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode",
                        onDelete: ReferentialAction.Restrict);
                    // Because of Restrict, a cash transaction that has person rows cannot be
                    // deleted until those rows are removed first.
                    table.ForeignKey(
                        name: "FK_CashTransactionPersons_CashTransactions_CashTransactionCode",
                        column: x => x.CashTransactionCode,
                        principalSchema: "Acc",
                        principalTable: "CashTransactions",
                        principalColumn: "CashTransactionCode",
                        onDelete: ReferentialAction.Restrict);
                    // PersonCode is checked against SupplierCode in the Inv schema, so only
                    // existing supplier codes are accepted.
                    table.ForeignKey(
                        name: "FK_CashTransactionPersons_Supplier_PersonCode",
                        column: x => x.PersonCode,
                        principalSchema: "Inv",
                        principalTable: "Supplier",
                        principalColumn: "SupplierCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // An index on each foreign key column speeds the lookup that the Restrict rule makes
            // when a principal row is deleted, as well as joins on these columns.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactions_FinancialYearCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "FinancialYearCode");

            // None of these indexes is unique, so one account, supplier or cash transaction may
            // appear on many person rows.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionPersons_AccountsChartCode",
                schema: "Acc",
                table: "CashTransactionPersons",
                column: "AccountsChartCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionPersons_AdvPayAccountsChartCode",
                schema: "Acc",
                table: "CashTransactionPersons",
                column: "AdvPayAccountsChartCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionPersons_AdvPayTaxAccountsChartCode",
                schema: "Acc",
                table: "CashTransactionPersons",
                column: "AdvPayTaxAccountsChartCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionPersons_CashTransactionCode",
                schema: "Acc",
                table: "CashTransactionPersons",
                column: "CashTransactionCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionPersons_PersonCode",
                schema: "Acc",
                table: "CashTransactionPersons",
                column: "PersonCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionPersons_TaxAccountsChartCode",
                schema: "Acc",
                table: "CashTransactionPersons",
                column: "TaxAccountsChartCode");

            // This runs last because it needs both the FinancialYearCode column and its index.
            // Existing CashTransactions rows are validated against FinancialYears at this point.
            migrationBuilder.AddForeignKey(
                name: "FK_CashTransactions_FinancialYears_FinancialYearCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "FinancialYearCode",
                principalSchema: "Acc",
                principalTable: "FinancialYears",
                principalColumn: "FinancialYearCode",
                onDelete: ReferentialAction.Restrict);
        }
    }
}
