using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using DAL.ERP.ApplicationContext;

#nullable disable

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20220404112615_AddCashTransactionTables")]
    public partial class AddCashTransactionTables : Migration
    {
        /// <summary>
        /// Creates the cash transaction type, cash transaction and cash transaction footer tables
        /// in the Acc schema; Down drops them again.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "CashTransactionTypes",
                schema: "Acc",
                columns: table => new
                {
                    CashTransactionTypeCode = table.Column<int>(type: "int", nullable: false),
                    Arabic_Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    EffectTypeCode = table.Column<byte>(type: "tinyint", nullable: false),
                    IsPredefined = table.Column<bool>(type: "bit", nullable: false, defaultValue: false),
                    Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CashTransactionTypes", x => x.CashTransactionTypeCode);
                });

            migrationBuilder.CreateTable(
                name: "CashTransactions",
                schema: "Acc",
                columns: table => new
                {
                    CashTransactionCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AccountsChartCodeC = table.Column<int>(type: "int", nullable: true),
                    AccountsChartCodeD = table.Column<int>(type: "int", nullable: true),
                    CashTransactionTypeCode = table.Column<int>(type: "int", nullable: false),
                    FinancialBranchCode = table.Column<int>(type: "int", nullable: false),
                    JournalHeaderCode = table.Column<int>(type: "int", nullable: true),
                    Amount = table.Column<double>(type: "float", nullable: false),
                    CashTransactionDate = table.Column<DateTime>(type: "date", nullable: false),
                    CashTransactionSerial = table.Column<int>(type: "int", nullable: false),
                    CheckDueDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    CheckNO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    CurrencyCode = table.Column<int>(type: "int", nullable: false),
                    Notes = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: false),
                    PostingDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    TargetTypeCodeC = table.Column<int>(type: "int", nullable: true),
                    TargetTypeCodeD = table.Column<int>(type: "int", nullable: true),
                    Audit_CreatedBy = table.Column<int>(type: "int", nullable: true),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModifiedBy = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CashTransactions", x => x.CashTransactionCode);
                    table.ForeignKey(
                        name: "FK_CashTransactions_AccountsChart_AccountsChartCodeC",
                        column: x => x.AccountsChartCodeC,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_CashTransactions_AccountsChart_AccountsChartCodeD",
                        column: x => x.AccountsChartCodeD,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_CashTransactions_CashTransactionTypes_CashTransactionTypeCode",
                        column: x => x.CashTransactionTypeCode,
                        principalSchema: "Acc",
                        principalTable: "CashTransactionTypes",
                        principalColumn: "CashTransactionTypeCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_CashTransactions_FinancialBranches_FinancialBranchCode",
                        column: x => x.FinancialBranchCode,
                        principalSchema: "Inv",
                        principalTable: "FinancialBranches",
                        principalColumn: "FinancialBranchCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_CashTransactions_JournalHeaders_JournalHeaderCode",
                        column: x => x.JournalHeaderCode,
                        principalSchema: "Acc",
                        principalTable: "JournalHeaders",
                        principalColumn: "JournalHeaderCode",
                        onDelete: ReferentialAction.Restrict);
                });

            migrationBuilder.CreateTable(
                name: "CashTransactionFooters",
                schema: "Acc",
                columns: table => new
                {
                    CashTransactionFooterCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AccountsChartCode = table.Column<int>(type: "int", nullable: false),
                    CashTransactionCode = table.Column<int>(type: "int", nullable: false),
                    Amount = table.Column<double>(type: "float", nullable: false),
                    Notes = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: false),
                    TargetTypeCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CashTransactionFooters", x => x.CashTransactionFooterCode);
                    table.ForeignKey(
                        name: "FK_CashTransactionFooters_AccountsChart_AccountsChartCode",
                        column: x => x.AccountsChartCode,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_CashTransactionFooters_CashTransactions_CashTransactionCode",
                        column: x => x.CashTransactionCode,
                        principalSchema: "Acc",
                        principalTable: "CashTransactions",
                        principalColumn: "CashTransactionCode",
                        onDelete: ReferentialAction.Restrict);
                });

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionFooters_AccountsChartCode",
                schema: "Acc",
                table: "CashTransactionFooters",
                column: "AccountsChartCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactionFooters_CashTransactionCode",
                schema: "Acc",
                table: "CashTransactionFooters",
                column: "CashTransactionCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactions_AccountsChartCodeC",
                schema: "Acc",
                table: "CashTransactions",
                column: "AccountsChartCodeC");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactions_AccountsChartCodeD",
                schema: "Acc",
                table: "CashTransactions",
                column: "AccountsChartCodeD");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactions_CashTransactionTypeCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "CashTransactionTypeCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactions_FinancialBranchCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "FinancialBranchCode");

            migrationBuilder.CreateIndex(
                name: "IX_CashTransactions_JournalHeaderCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "JournalHeaderCode");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "CashTransactionFooters",
                schema: "Acc");

            migrationBuilder.DropTable(
                name: "CashTransactions",
                schema: "Acc");

            migrationBuilder.DropTable(
                name: "CashTransactionTypes",
                schema: "Acc");
        }
    }
}
