/*
 * Defines an Entity Framework Core migration for InventoryContext on SQL Server that adds a
 * journal made of header rows and line rows, where each line belongs to one header. Up creates
 * JournalHeaders before JournalFooters because the lines hold a foreign key to the headers, then
 * indexes every foreign key column on both tables. Both tables depend on tables that must already
 * exist: FinancialBranches in the Inv schema, and JournalType, AccountsChart and CostCenterChart
 * in the Acc schema. Down removes the two tables in the reverse order.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20220331115141_AddJournalHeaderAndJournalFooter")]
    public partial class AddJournalHeaderAndJournalFooter : Migration
    {
        /// <summary>
        /// Creates the journal header and journal footer tables in the Acc schema; Down drops them
        /// again.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // JournalHeaderCode is an identity column that starts at 1 and steps by 1, so the
            // database assigns it. EqTotalCredit and EqTotalDebit are non-null floats with no
            // database default, unlike the line amounts, so any insert must supply them. The Audit
            // columns use datetime instead of datetime2, which limits them to dates from 1753
            // onward and to a precision of about 3 milliseconds.
            migrationBuilder.CreateTable(
                name: "JournalHeaders",
                schema: "Acc",
                columns: table => new
                {
                    JournalHeaderCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    FinancialBranchCode = table.Column<int>(type: "int", nullable: false),
                    JournalTypeCode = table.Column<int>(type: "int", nullable: false),
                    ActualNumber = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: true),
                    CanceledDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    EqTotalCredit = table.Column<double>(type: "float", nullable: false),
                    EqTotalDebit = table.Column<double>(type: "float", nullable: false),
                    JournalArabicDescription = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    JournalDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    JournalDescription = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    JournalHeaderSerial = table.Column<int>(type: "int", nullable: false),
                    JournalTypeFinancialBranchSerial = table.Column<int>(type: "int", nullable: false),
                    UnCanceledDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    Year = table.Column<int>(type: "int", nullable: false),
                    Audit_CreatedBy = table.Column<int>(type: "int", nullable: true),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModifiedBy = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    // The key is the identity column alone, so two headers can share every other
                    // value, including JournalHeaderSerial and Year.
                    table.PrimaryKey("PK_JournalHeaders", x => x.JournalHeaderCode);
                    // This key points across schemas to Inv.FinancialBranches. With Restrict, SQL
                    // Server rejects deleting a branch while any header still references it.
                    table.ForeignKey(
                        name: "FK_JournalHeaders_FinancialBranches_FinancialBranchCode",
                        column: x => x.FinancialBranchCode,
                        principalSchema: "Inv",
                        principalTable: "FinancialBranches",
                        principalColumn: "FinancialBranchCode",
                        onDelete: ReferentialAction.Restrict);
                    // The principal table name is the singular JournalType, so it must match the
                    // table that an earlier migration created in Acc, or this step fails.
                    table.ForeignKey(
                        name: "FK_JournalHeaders_JournalType_JournalTypeCode",
                        column: x => x.JournalTypeCode,
                        principalSchema: "Acc",
                        principalTable: "JournalType",
                        principalColumn: "JournalTypeCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Credit, Debit, EqCredit and EqDebit default to 0.0, so a raw insert that leaves out
            // an amount stores zero rather than failing. CostCenterChartCode1 is required, while
            // CostCenterChartCode2 and CostCenterChartCode3 are optional.
            migrationBuilder.CreateTable(
                name: "JournalFooters",
                schema: "Acc",
                columns: table => new
                {
                    JournalFooterCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AccountsChartCode = table.Column<int>(type: "int", nullable: false),
                    CostCenterChartCode1 = table.Column<int>(type: "int", nullable: false),
                    CostCenterChartCode2 = table.Column<int>(type: "int", nullable: true),
                    CostCenterChartCode3 = table.Column<int>(type: "int", nullable: true),
                    JournalHeaderCode = table.Column<int>(type: "int", nullable: false),
                    ActualNumber = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: true),
                    Credit = table.Column<double>(type: "float", nullable: false, defaultValue: 0.0),
                    CurrencyCode = table.Column<int>(type: "int", nullable: false),
                    Debit = table.Column<double>(type: "float", nullable: false, defaultValue: 0.0),
                    EqCredit = table.Column<double>(type: "float", nullable: false, defaultValue: 0.0),
                    EqDebit = table.Column<double>(type: "float", nullable: false, defaultValue: 0.0),
                    JournalArabicDescription = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    JournalDescription = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    LineNumber = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // Each line has its own identity key and does not take its identity from its
                    // header. JournalHeaderCode is only a foreign key.
                    table.PrimaryKey("PK_JournalFooters", x => x.JournalFooterCode);
                    // Every line must name an existing account. Restrict blocks deleting an
                    // account that journal lines still use.
                    table.ForeignKey(
                        name: "FK_JournalFooters_AccountsChart_AccountsChartCode",
                        column: x => x.AccountsChartCode,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode",
                        onDelete: ReferentialAction.Restrict);
                    // All three cost center columns reference the same principal column through
                    // separately named keys. This key is on the required column, so every line has
                    // at least one valid cost center.
                    table.ForeignKey(
                        name: "FK_JournalFooters_CostCenterChart_CostCenterChartCode1",
                        column: x => x.CostCenterChartCode1,
                        principalSchema: "Acc",
                        principalTable: "CostCenterChart",
                        principalColumn: "CostCenterChartCode",
                        onDelete: ReferentialAction.Restrict);
                    // CostCenterChartCode2 is nullable, and SQL Server skips the foreign key check
                    // when the value is null, so the second cost center is optional.
                    table.ForeignKey(
                        name: "FK_JournalFooters_CostCenterChart_CostCenterChartCode2",
                        column: x => x.CostCenterChartCode2,
                        principalSchema: "Acc",
                        principalTable: "CostCenterChart",
                        principalColumn: "CostCenterChartCode",
                        onDelete: ReferentialAction.Restrict);
                    // This works the same way as the second cost center: a null value is allowed,
                    // and a non-null value must exist in CostCenterChart.
                    table.ForeignKey(
                        name: "FK_JournalFooters_CostCenterChart_CostCenterChartCode3",
                        column: x => x.CostCenterChartCode3,
                        principalSchema: "Acc",
                        principalTable: "CostCenterChart",
                        principalColumn: "CostCenterChartCode",
                        onDelete: ReferentialAction.Restrict);
                    // With Restrict, a header cannot be deleted while it still has lines. Code
                    // that removes a journal has to delete its JournalFooters rows before the
                    // JournalHeaders row.
                    table.ForeignKey(
                        name: "FK_JournalFooters_JournalHeaders_JournalHeaderCode",
                        column: x => x.JournalHeaderCode,
                        principalSchema: "Acc",
                        principalTable: "JournalHeaders",
                        principalColumn: "JournalHeaderCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // SQL Server does not index foreign key columns on its own, so each foreign key column
            // gets an explicit index. This speeds up joins and the lookups SQL Server runs when a
            // referenced row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_JournalFooters_AccountsChartCode",
                schema: "Acc",
                table: "JournalFooters",
                column: "AccountsChartCode");

            // This indexes the required cost center column.
            migrationBuilder.CreateIndex(
                name: "IX_JournalFooters_CostCenterChartCode1",
                schema: "Acc",
                table: "JournalFooters",
                column: "CostCenterChartCode1");

            // The index on the nullable cost center column also holds entries for rows where the
            // value is null.
            migrationBuilder.CreateIndex(
                name: "IX_JournalFooters_CostCenterChartCode2",
                schema: "Acc",
                table: "JournalFooters",
                column: "CostCenterChartCode2");

            // This indexes the third optional cost center column in the same way as the second.
            migrationBuilder.CreateIndex(
                name: "IX_JournalFooters_CostCenterChartCode3",
                schema: "Acc",
                table: "JournalFooters",
                column: "CostCenterChartCode3");

            // This index serves loading all lines of one header and the check that blocks deleting
            // a header that has lines.
            migrationBuilder.CreateIndex(
                name: "IX_JournalFooters_JournalHeaderCode",
                schema: "Acc",
                table: "JournalFooters",
                column: "JournalHeaderCode");

            // This speeds up finding headers by financial branch, including the Restrict check
            // when a branch is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_JournalHeaders_FinancialBranchCode",
                schema: "Acc",
                table: "JournalHeaders",
                column: "FinancialBranchCode");

            // This speeds up finding headers by journal type, including the Restrict check when a
            // journal type is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_JournalHeaders_JournalTypeCode",
                schema: "Acc",
                table: "JournalHeaders",
                column: "JournalTypeCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // JournalFooters is dropped first because its foreign key references JournalHeaders,
            // and SQL Server refuses to drop a table that another table still references. Dropping
            // the table also removes its indexes and foreign keys.
            migrationBuilder.DropTable(
                name: "JournalFooters",
                schema: "Acc");

            // Dropping the header table removes its foreign keys to FinancialBranches and
            // JournalType. The referenced tables and their data are left in place.
            migrationBuilder.DropTable(
                name: "JournalHeaders",
                schema: "Acc");
        }
    }
}
