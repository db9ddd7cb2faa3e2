/*
 * Creates the opening-balance tables in the Acc schema as an EF Core migration bound to
 * InventoryContext. OpeningBalances is the header; OpeningBalancesDetails holds its cost-center
 * lines; OpeningBalancesJournalHeaders links a header to journal headers. OpeningBalances is
 * created first because the other two tables point foreign keys at it. Every foreign key uses
 * Restrict, so a referenced principal row cannot be deleted. Non-unique indexes are then added on
 * each foreign key column.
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
    [Migration("20250116084148_AddOpeningBalancesTables")]
    public partial class AddOpeningBalancesTables : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Header table. OpeningBalanceCode is an identity column with seed 1 and step 1, so
            // the first row gets 1 and the next gets 2. OpeningBalanceId is a separate plain int
            // with no unique constraint. URL and Notice are non-null here, so inserts must supply
            // a value, even an empty string. The audit columns are nullable, and IsDeleted is
            // stored as an int rather than a bit.
            migrationBuilder.CreateTable(
                name: "OpeningBalances",
                schema: "Acc",
                columns: table => new
                {
                    OpeningBalanceCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    OpeningBalanceId = table.Column<int>(type: "int", nullable: false),
                    TransactionTypeId = table.Column<int>(type: "int", nullable: false),
                    AccountsChartCode = table.Column<int>(type: "int", nullable: false),
                    FinancialBranchCode = table.Column<int>(type: "int", nullable: false),
                    OpeningBalanceDate = table.Column<DateTime>(type: "datetime", nullable: false),
                    FinancialYearCode = table.Column<int>(type: "int", nullable: false),
                    JournalTypeCode = table.Column<int>(type: "int", nullable: false),
                    URL = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: false),
                    Notice = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: false),
                    UserId = table.Column<int>(type: "int", nullable: true),
                    StartDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    IsDeleted = table.Column<int>(type: "int", nullable: true),
                    DeletedDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    // The detail table and the link table both reference this identity column.
                    table.PrimaryKey("PK_OpeningBalances", x => x.OpeningBalanceCode);
                    // With Restrict, deleting an AccountsChart row that an opening balance still
                    // uses fails with a constraint error. Acc.AccountsChart must already exist
                    // when this runs.
                    table.ForeignKey(
                        name: "FK_OpeningBalances_AccountsChart_AccountsChartCode",
                        column: x => x.AccountsChartCode,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode",
                        onDelete: ReferentialAction.Restrict);
                    // This is the only principal here in the Inv schema; all the others are in
                    // Acc.
                    table.ForeignKey(
                        name: "FK_OpeningBalances_FinancialBranches_FinancialBranchCode",
                        column: x => x.FinancialBranchCode,
                        principalSchema: "Inv",
                        principalTable: "FinancialBranches",
                        principalColumn: "FinancialBranchCode",
                        onDelete: ReferentialAction.Restrict);
                    // A FinancialYears row referenced by any opening balance cannot be deleted.
                    table.ForeignKey(
                        name: "FK_OpeningBalances_FinancialYears_FinancialYearCode",
                        column: x => x.FinancialYearCode,
                        principalSchema: "Acc",
                        principalTable: "FinancialYears",
                        principalColumn: "FinancialYearCode",
                        onDelete: ReferentialAction.Restrict);
                    // The principal table name is singular, JournalType, so it must match that
                    // exact name.
                    table.ForeignKey(
                        name: "FK_OpeningBalances_JournalType_JournalTypeCode",
                        column: x => x.JournalTypeCode,
                        principalSchema: "Acc",
                        principalTable: "JournalType",
                        principalColumn: "JournalTypeCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Detail lines. Each line needs a header and a cost center. The amount and count are
            // nullable float (double) values, so a stored null stays distinct from 0.0. URL and
            // Notice are nullable here, unlike in the header.
            migrationBuilder.CreateTable(
                name: "OpeningBalancesDetails",
                schema: "Acc",
                columns: table => new
                {
                    OpeningBalancesDetailCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    OpeningBalanceCode = table.Column<int>(type: "int", nullable: false),
                    CostCenterChartCode = table.Column<int>(type: "int", nullable: false),
                    OpeningTypeId = table.Column<int>(type: "int", nullable: true),
                    liAmount = table.Column<double>(type: "float", nullable: true),
                    OpeningTypeCount = table.Column<double>(type: "float", nullable: true),
                    URL = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    Notice = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true)
                },
                constraints: table =>
                {
                    // This identity key is generated separately from the header's
                    // OpeningBalanceCode.
                    table.PrimaryKey("PK_OpeningBalancesDetails", x => x.OpeningBalancesDetailCode);
                    // A cost center used by any detail line cannot be deleted while that line
                    // exists.
                    table.ForeignKey(
                        name: "FK_OpeningBalancesDetails_CostCenterChart_CostCenterChartCode",
                        column: x => x.CostCenterChartCode,
                        principalSchema: "Acc",
                        principalTable: "CostCenterChart",
                        principalColumn: "CostCenterChartCode",
                        onDelete: ReferentialAction.Restrict);
                    // A header cannot be deleted while it has detail lines. Delete its details and
                    // journal links first. This key only works because OpeningBalances was created
                    // above.
                    table.ForeignKey(
                        name: "FK_OpeningBalancesDetails_OpeningBalances_OpeningBalanceCode",
                        column: x => x.OpeningBalanceCode,
                        principalSchema: "Acc",
                        principalTable: "OpeningBalances",
                        principalColumn: "OpeningBalanceCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Link table with one row per pairing of an opening balance and a journal header. No
            // unique constraint covers the pair, so the same pairing could be stored twice. One
            // header can link to many journal headers.
            migrationBuilder.CreateTable(
                name: "OpeningBalancesJournalHeaders",
                schema: "Acc",
                columns: table => new
                {
                    OpeningBalancesJournalHeaderCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    OpeningBalanceCode = table.Column<int>(type: "int", nullable: false),
                    JournalHeaderCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // The key is a surrogate identity, not the pair of foreign keys.
                    table.PrimaryKey("PK_OpeningBalancesJournalHeaders", x => x.OpeningBalancesJournalHeaderCode);
                    // A journal header referenced here cannot be deleted until the link row is
                    // removed.
                    table.ForeignKey(
                        name: "FK_OpeningBalancesJournalHeaders_JournalHeaders_JournalHeaderCode",
                        column: x => x.JournalHeaderCode,
                        principalSchema: "Acc",
                        principalTable: "JournalHeaders",
                        principalColumn: "JournalHeaderCode",
                        onDelete: ReferentialAction.Restrict);
                    // This also blocks deleting the header while link rows point at it.
                    table.ForeignKey(
                        name: "FK_OpeningBalancesJournalHeaders_OpeningBalances_OpeningBalanceCode",
                        column: x => x.OpeningBalanceCode,
                        principalSchema: "Acc",
                        principalTable: "OpeningBalances",
                        principalColumn: "OpeningBalanceCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // SQL Server does not index foreign key columns on its own. These plain non-unique
            // indexes speed up joins and the checks Restrict runs when a principal row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_OpeningBalances_AccountsChartCode",
                schema: "Acc",
                table: "OpeningBalances",
                column: "AccountsChartCode");

            // Supports lookups by branch and the Restrict check on Inv.FinancialBranches deletes.
            migrationBuilder.CreateIndex(
                name: "IX_OpeningBalances_FinancialBranchCode",
                schema: "Acc",
                table: "OpeningBalances",
                column: "FinancialBranchCode");

            // Supports filtering opening balances by financial year.
            migrationBuilder.CreateIndex(
                name: "IX_OpeningBalances_FinancialYearCode",
                schema: "Acc",
                table: "OpeningBalances",
                column: "FinancialYearCode");

            // Supports the Restrict check when a JournalType row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_OpeningBalances_JournalTypeCode",
                schema: "Acc",
                table: "OpeningBalances",
                column: "JournalTypeCode");

            // Supports finding detail lines by cost center.
            migrationBuilder.CreateIndex(
                name: "IX_OpeningBalancesDetails_CostCenterChartCode",
                schema: "Acc",
                table: "OpeningBalancesDetails",
                column: "CostCenterChartCode");

            // Supports fetching all detail lines of one header, for example every line whose
            // OpeningBalanceCode is 5.
            migrationBuilder.CreateIndex(
                name: "IX_OpeningBalancesDetails_OpeningBalanceCode",
                schema: "Acc",
                table: "OpeningBalancesDetails",
                column: "OpeningBalanceCode");

            // Supports finding which opening balances a journal header is linked to.
            migrationBuilder.CreateIndex(
                name: "IX_OpeningBalancesJournalHeaders_JournalHeaderCode",
                schema: "Acc",
                table: "OpeningBalancesJournalHeaders",
                column: "JournalHeaderCode");

            // Supports finding the journal headers linked to a given opening balance.
            migrationBuilder.CreateIndex(
                name: "IX_OpeningBalancesJournalHeaders_OpeningBalanceCode",
                schema: "Acc",
                table: "OpeningBalancesJournalHeaders",
                column: "OpeningBalanceCode");
        }
    }
}
