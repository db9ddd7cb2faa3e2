/*
 * Extends the accounting schema in SQL Server with expense dues, their detail lines, links to
 * journal headers, and per-detail cash payment lines. Up runs in a fixed order. It first drops the
 * Year column from JournalHeaders and adds a nullable ExpenseDueCode to CashTransactions. It then
 * creates ExpenseDues, ExpenseDueDetails, ExpenseDueJournalHeaders and CashTransactionExpenses, so
 * each table exists before any table that references it. Last, it adds indexes on the foreign-key
 * columns and the foreign key from CashTransactions to ExpenseDues. Every table and key lives in
 * the Acc schema, and every foreign key uses Restrict, so referenced rows cannot be deleted while
 * dependents remain.
 */
using System;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DAL.ERP.ApplicationContext;

#nullable disable

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20241203132422_AddExpenseDuesTable")]
    public partial class AddExpenseDuesTable : Migration
    {
        /// <summary>
        /// Applies the schema changes in one pass. The steps are ordered so that each CreateTable
        /// or AddForeignKey only refers to tables and columns that already exist at that point.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The arguments are positional: column name, table name, then schema, so this removes
            // Year from Acc.JournalHeaders. Any values stored in that column are lost when it is
            // dropped.
            migrationBuilder.DropColumn("Year", "JournalHeaders", "Acc");

            // The column is nullable so existing CashTransactions rows stay valid without a value.
            // Rows that leave it null are not tied to any expense due. Its foreign key is only
            // added at the end of Up, after ExpenseDues exists.
            migrationBuilder.AddColumn<int>(
                name: "ExpenseDueCode",
                schema: "Acc",
                table: "CashTransactions",
                type: "int",
                nullable: true);

            // Header table for an expense due. Each row points to one account and one financial
            // year, and both are required. Amount, ExchangeRate and DueAmount are stored as float.
            // ExchangeRate defaults to 1.0, so an insert that omits it, for example with Amount
            // 100, stores a rate of 1.0. DueDate uses datetime2, while the audit dates use
            // datetime and are nullable.
            migrationBuilder.CreateTable(
                name: "ExpenseDues",
                schema: "Acc",
                columns: table => new
                {
                    ExpenseDueCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DueAccountsChartCode = table.Column<int>(type: "int", nullable: false),
                    DueDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Description = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: false),
                    CurrencyCode = table.Column<int>(type: "int", nullable: false),
                    Amount = table.Column<double>(type: "float", nullable: false),
                    ExchangeRate = table.Column<double>(type: "float", nullable: false, defaultValue: 1.0),
                    DueAmount = table.Column<double>(type: "float", nullable: false),
                    FinancialYearCode = table.Column<int>(type: "int", nullable: false),
                    BranchCode = table.Column<int>(type: "int", nullable: true),
                    InsertUserCode = table.Column<int>(type: "int", nullable: true),
                    InsertDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    UpdateUserCode = table.Column<int>(type: "int", nullable: true),
                    UpdateDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    // With Identity "1, 1", ExpenseDueCode is generated by the database: the first
                    // row gets 1 and each later row gets the next value.
                    table.PrimaryKey("PK_ExpenseDues", x => x.ExpenseDueCode);
                    // Restrict here means an AccountsChart row cannot be deleted while any expense
                    // due names it as its due account.
                    table.ForeignKey(
                        name: "FK_ExpenseDues_AccountsChart_DueAccountsChartCode",
                        column: x => x.DueAccountsChartCode,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode",
                        onDelete: ReferentialAction.Restrict);
                    // Because FinancialYearCode is not nullable, every expense due must belong to
                    // an existing financial year. Under Restrict, that year cannot be removed
                    // while dues reference it.
                    table.ForeignKey(
                        name: "FK_ExpenseDues_FinancialYears_FinancialYearCode",
                        column: x => x.FinancialYearCode,
                        principalSchema: "Acc",
                        principalTable: "FinancialYears",
                        principalColumn: "FinancialYearCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Line items of an expense due. Each line carries its expense, category, account,
            // amount and due amount, plus optional tax fields. This table is created after
            // ExpenseDues because of the foreign key on ExpenseDueCode.
            migrationBuilder.CreateTable(
                name: "ExpenseDueDetails",
                schema: "Acc",
                columns: table => new
                {
                    ExpenseDueDetailCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ExpenseDueCode = table.Column<int>(type: "int", nullable: false),
                    ExpenseCode = table.Column<int>(type: "int", nullable: false),
                    ExpensesCategoryCode = table.Column<int>(type: "int", nullable: false),
                    AccountsChartCode = table.Column<int>(type: "int", nullable: false),
                    Amount = table.Column<double>(type: "float", nullable: false),
                    TaxesTypeCode = table.Column<int>(type: "int", nullable: true),
                    TaxesAccountsChartCode = table.Column<int>(type: "int", nullable: true),
                    TaxesAmount = table.Column<double>(type: "float", nullable: true),
                    AmountPercentage = table.Column<double>(type: "float", nullable: true),
                    DueAmount = table.Column<double>(type: "float", nullable: false)
                },
                constraints: table =>
                {
                    // The detail line has its own identity key, so several lines can share the
                    // same ExpenseDueCode with no limit on their number.
                    table.PrimaryKey("PK_ExpenseDueDetails", x => x.ExpenseDueDetailCode);
                    // Links the line to its expense account. The next key points to the same
                    // AccountsChart table a second time, for the tax account.
                    table.ForeignKey(
                        name: "FK_ExpenseDueDetails_AccountsChart_AccountsChartCode",
                        column: x => x.AccountsChartCode,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode",
                        onDelete: ReferentialAction.Restrict);
                    // TaxesAccountsChartCode is nullable, so a line without tax can leave it null
                    // and the foreign key is not checked for that row.
                    table.ForeignKey(
                        name: "FK_ExpenseDueDetails_AccountsChart_TaxesAccountsChartCode",
                        column: x => x.TaxesAccountsChartCode,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode",
                        onDelete: ReferentialAction.Restrict);
                    // Ties each line to its header. Because of Restrict, an ExpenseDues row can
                    // only be deleted after all its detail lines are removed.
                    table.ForeignKey(
                        name: "FK_ExpenseDueDetails_ExpenseDues_ExpenseDueCode",
                        column: x => x.ExpenseDueCode,
                        principalSchema: "Acc",
                        principalTable: "ExpenseDues",
                        principalColumn: "ExpenseDueCode",
                        onDelete: ReferentialAction.Restrict);
                    // ExpensesCategoryCode is required, so every detail line must name an existing
                    // expense category.
                    table.ForeignKey(
                        name: "FK_ExpenseDueDetails_ExpensesCategories_ExpensesCategoryCode",
                        column: x => x.ExpensesCategoryCode,
                        principalSchema: "Acc",
                        principalTable: "ExpensesCategories",
                        principalColumn: "ExpensesCategoryCode",
                        onDelete: ReferentialAction.Restrict);
                    // ExpenseCode is required and must match an existing row in Expenses.
                    table.ForeignKey(
                        name: "FK_ExpenseDueDetails_Expenses_ExpenseCode",
                        column: x => x.ExpenseCode,
                        principalSchema: "Acc",
                        principalTable: "Expenses",
                        principalColumn: "ExpenseCode",
                        onDelete: ReferentialAction.Restrict);
                    // TaxesTypeCode is nullable together with TaxesAmount and AmountPercentage, so
                    // the tax fields can all be left empty on a line.
                    table.ForeignKey(
                        name: "FK_ExpenseDueDetails_TaxesType_TaxesTypeCode",
                        column: x => x.TaxesTypeCode,
                        principalSchema: "Acc",
                        principalTable: "TaxesType",
                        principalColumn: "TaxesTypeCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Link table between expense dues and journal headers. It uses its own identity key
            // and has no unique constraint on the pair, so the same due and journal header can be
            // linked more than once. InsertDate is required here, unlike the nullable audit dates
            // in ExpenseDues.
            migrationBuilder.CreateTable(
                name: "ExpenseDueJournalHeaders",
                schema: "Acc",
                columns: table => new
                {
                    ExpenseDueJournalHeaderCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ExpenseDueCode = table.Column<int>(type: "int", nullable: false),
                    JournalHeaderCode = table.Column<int>(type: "int", nullable: false),
                    InsertDate = table.Column<DateTime>(type: "datetime", nullable: false)
                },
                constraints: table =>
                {
                    // The surrogate key is the only key on this table. The two code columns are
                    // plain foreign keys with separate non-unique indexes.
                    table.PrimaryKey("PK_ExpenseDueJournalHeaders", x => x.ExpenseDueJournalHeaderCode);
                    // Under Restrict, an expense due that has journal links cannot be deleted
                    // until those link rows are removed.
                    table.ForeignKey(
                        name: "FK_ExpenseDueJournalHeaders_ExpenseDues_ExpenseDueCode",
                        column: x => x.ExpenseDueCode,
                        principalSchema: "Acc",
                        principalTable: "ExpenseDues",
                        principalColumn: "ExpenseDueCode",
                        onDelete: ReferentialAction.Restrict);
                    // JournalHeaderCode must match an existing row in JournalHeaders, the table
                    // whose Year column was dropped at the start of Up.
                    table.ForeignKey(
                        name: "FK_ExpenseDueJournalHeaders_JournalHeaders_JournalHeaderCode",
                        column: x => x.JournalHeaderCode,
                        principalSchema: "Acc",
                        principalTable: "JournalHeaders",
                        principalColumn: "JournalHeaderCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Payment-side lines, one per expense due detail. The columns repeat those of
            // ExpenseDueDetails, so the values are stored again on each row. The table is created
            // after ExpenseDueDetails and references it through ExpenseDueDetailCode.
            migrationBuilder.CreateTable(
                name: "CashTransactionExpenses",
                schema: "Acc",
                columns: table => new
                {
                    CashTransactionExpenseCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ExpenseDueDetailCode = table.Column<int>(type: "int", nullable: false),
                    CashTransactionCode = table.Column<int>(type: "int", nullable: true),
                    AccountsChartCode = table.Column<int>(type: "int", nullable: false),
                    ExpenseCode = table.Column<int>(type: "int", nullable: false),
                    ExpensesCategoryCode = table.Column<int>(type: "int", nullable: false),
                    Amount = table.Column<double>(type: "float", nullable: false),
                    TaxesTypeCode = table.Column<int>(type: "int", nullable: true),
                    TaxesAccountsChartCode = table.Column<int>(type: "int", nullable: true),
                    TaxesAmount = table.Column<double>(type: "float", nullable: true),
                    AmountPercentage = table.Column<double>(type: "float", nullable: true),
                    DueAmount = table.Column<double>(type: "float", nullable: false)
                },
                constraints: table =>
                {
                    // The identity key allows several rows for the same detail line or the same
                    // cash transaction.
                    table.PrimaryKey("PK_CashTransactionExpenses", x => x.CashTransactionExpenseCode);
                    // Like ExpenseDueDetails, this table references AccountsChart twice: once for
                    // the expense account and once, in the next key, for the optional tax account.
                    table.ForeignKey(
                        name: "FK_CashTransactionExpenses_AccountsChart_AccountsChartCode",
                        column: x => x.AccountsChartCode,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode",
                        onDelete: ReferentialAction.Restrict);
                    // A null TaxesAccountsChartCode skips this check, so rows without tax need no
                    // tax account.
                    table.ForeignKey(
                        name: "FK_CashTransactionExpenses_AccountsChart_TaxesAccountsChartCode",
                        column: x => x.TaxesAccountsChartCode,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode",
                        onDelete: ReferentialAction.Restrict);
                    // CashTransactionCode is nullable, so a row can exist before it is attached to
                    // a cash transaction. Once set, it must match an existing CashTransactions
                    // row.
                    table.ForeignKey(
                        name: "FK_CashTransactionExpenses_CashTransactions_CashTransactionCode",
                        column: x => x.CashTransactionCode,
                        principalSchema: "Acc",
                        principalTable: "CashTransactions",
                        principalColumn: "CashTransactionCode",
                        onDelete: ReferentialAction.Restrict);
                    // ExpenseDueDetailCode is required, so every row must trace back to one
                    // existing detail line. Under Restrict, that line cannot be deleted while
                    // payment rows point to it.
                    table.ForeignKey(
                        name: "FK_CashTransactionExpenses_ExpenseDueDetails_ExpenseDueDetailCode",
                        column: x => x.ExpenseDueDetailCode,
                        principalSchema: "Acc",
                        principalTable: "ExpenseDueDetails",
                        principalColumn: "ExpenseDueDetailCode",
                        onDelete: ReferentialAction.Restrict);
                    // The category is required here, as it is on the detail line.
                    table.ForeignKey(
                        name: "FK_CashTransactionExpenses_ExpensesCategories_ExpensesCategoryCode",
                        column: x => x.ExpensesCategoryCode,
                        principalSchema: "Acc",
                        principalTable: "ExpensesCategories",
                        principalColumn: "ExpensesCategoryCode",
                        onDelete: ReferentialAction.Restrict);
                    // ExpenseCode is required and must match an existing row in Expenses.
                    table.ForeignKey(
                        name: "FK_CashTransactionExpenses_Expenses_ExpenseCode",
                        column: x => x.ExpenseCode,
                        principalSchema: "Acc",
                        principalTable: "Expenses",
                        principalColumn: "ExpenseCode",
                        onDelete: ReferentialAction.Restrict);
                    // TaxesTypeCode is optional, in line with the other nullable tax columns on
                    // this table.
                    table.ForeignKey(
                        name: "FK_CashTransactionExpenses_TaxesType_TaxesTypeCode",
                        column: x => x.TaxesTypeCode,
                        principalSchema: "Acc",
                        principalTable: "TaxesType",
                        principalColumn: "TaxesTypeCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Non-unique index on the new CashTransactions column. Lookups of cash transactions by
            // expense due, and the Restrict check when an expense due is deleted, can use it.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactions_ExpenseDueCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "ExpenseDueCode");

            // The indexes from here to the end are non-unique, one for each foreign-key column of
            // the new tables. Each speeds joins to its parent table and the Restrict check when a
            // parent row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionExpenses_AccountsChartCode",
                schema: "Acc",
                table: "CashTransactionExpenses",
                column: "AccountsChartCode");

            // Many rows can share a null CashTransactionCode, since the index is not unique.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionExpenses_CashTransactionCode",
                schema: "Acc",
                table: "CashTransactionExpenses",
                column: "CashTransactionCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionExpenses_ExpenseCode",
                schema: "Acc",
                table: "CashTransactionExpenses",
                column: "ExpenseCode");

            // This index serves lookups of all payment rows for one expense due detail line.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionExpenses_ExpenseDueDetailCode",
                schema: "Acc",
                table: "CashTransactionExpenses",
                column: "ExpenseDueDetailCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionExpenses_ExpensesCategoryCode",
                schema: "Acc",
                table: "CashTransactionExpenses",
                column: "ExpensesCategoryCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionExpenses_TaxesAccountsChartCode",
                schema: "Acc",
                table: "CashTransactionExpenses",
                column: "TaxesAccountsChartCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionExpenses_TaxesTypeCode",
                schema: "Acc",
                table: "CashTransactionExpenses",
                column: "TaxesTypeCode");

            // The ExpenseDueDetails indexes follow, one per foreign-key column, including the
            // nullable tax columns.
            migrationBuilder.CreateIndex(
                name: "IX_ExpenseDueDetails_AccountsChartCode",
                schema: "Acc",
                table: "ExpenseDueDetails",
                column: "AccountsChartCode");

            migrationBuilder.CreateIndex(
                name: "IX_ExpenseDueDetails_ExpenseCode",
                schema: "Acc",
                table: "ExpenseDueDetails",
                column: "ExpenseCode");

            // This index serves fetching every detail line of one expense due and the Restrict
            // check on deleting that due.
            migrationBuilder.CreateIndex(
                name: "IX_ExpenseDueDetails_ExpenseDueCode",
                schema: "Acc",
                table: "ExpenseDueDetails",
                column: "ExpenseDueCode");

            migrationBuilder.CreateIndex(
                name: "IX_ExpenseDueDetails_ExpensesCategoryCode",
                schema: "Acc",
                table: "ExpenseDueDetails",
                column: "ExpensesCategoryCode");

            migrationBuilder.CreateIndex(
                name: "IX_ExpenseDueDetails_TaxesAccountsChartCode",
                schema: "Acc",
                table: "ExpenseDueDetails",
                column: "TaxesAccountsChartCode");

            migrationBuilder.CreateIndex(
                name: "IX_ExpenseDueDetails_TaxesTypeCode",
                schema: "Acc",
                table: "ExpenseDueDetails",
                column: "TaxesTypeCode");

            // Both columns of the link table are indexed separately, so lookups work from either
            // the expense due side or the journal header side.
            migrationBuilder.CreateIndex(
                name: "IX_ExpenseDueJournalHeaders_ExpenseDueCode",
                schema: "Acc",
                table: "ExpenseDueJournalHeaders",
                column: "ExpenseDueCode");

            migrationBuilder.CreateIndex(
                name: "IX_ExpenseDueJournalHeaders_JournalHeaderCode",
                schema: "Acc",
                table: "ExpenseDueJournalHeaders",
                column: "JournalHeaderCode");

            // These two indexes cover the required account and financial year keys of ExpenseDues.
            migrationBuilder.CreateIndex(
                name: "IX_ExpenseDues_DueAccountsChartCode",
                schema: "Acc",
                table: "ExpenseDues",
                column: "DueAccountsChartCode");

            migrationBuilder.CreateIndex(
                name: "IX_ExpenseDues_FinancialYearCode",
                schema: "Acc",
                table: "ExpenseDues",
                column: "FinancialYearCode");

            // This foreign key has to come last because it needs both the ExpenseDueCode column
            // added to CashTransactions and the ExpenseDues table created above. Existing rows
            // pass the check because their new column is null. Under Restrict, an expense due that
            // any cash transaction references cannot be deleted.
            migrationBuilder.AddForeignKey(
                name: "FK_CashTransactions_ExpenseDues_ExpenseDueCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "ExpenseDueCode",
                principalSchema: "Acc",
                principalTable: "ExpenseDues",
                principalColumn: "ExpenseDueCode",
                onDelete: ReferentialAction.Restrict);
        }
    }
}
