using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Microsoft.Extensions.DependencyInjection;

#nullable disable

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20241029081431_AddingFinancialYearAndDetail")]
    public partial class AddingFinancialYearAndDetail : Migration
    {
        /// <inheritdoc />
        public AddingFinancialYearAndDetail()
        {
        }

        /// <summary>
        /// Creates the financial years table and its suspend periods in the Acc schema.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "FinancialYears",
                schema: "Acc",
                columns: table => new
                {
                    FinancialYearCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    EndingYearDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsClosed = table.Column<bool>(type: "bit", nullable: false),
                    SaveJournalSerialWithDate = table.Column<bool>(type: "bit", nullable: false),
                    StartingYearDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Audit_CreatedBy = table.Column<int>(type: "int", nullable: true),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModifiedBy = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FinancialYears", x => x.FinancialYearCode);
                });

            migrationBuilder.CreateTable(
                name: "FinancialYearsSuspendPeriods",
                schema: "Acc",
                columns: table => new
                {
                    SuspendPeriodActionCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    FinancialYearCode = table.Column<int>(type: "int", nullable: false),
                    CreatedBy = table.Column<int>(type: "int", nullable: false),
                    CreationDate = table.Column<DateTime>(type: "datetime", nullable: false),
                    SuspendPeriodDate = table.Column<DateTime>(type: "datetime", nullable: false),
                    SuspendStatusCode = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FinancialYearsSuspendPeriods", x => x.SuspendPeriodActionCode);
                    table.ForeignKey(
                        name: "FK_FinancialYearsSuspendPeriods_FinancialYears_FinancialYearCode",
                        column: x => x.FinancialYearCode,
                        principalSchema: "Acc",
                        principalTable: "FinancialYears",
                        principalColumn: "FinancialYearCode");
                });

            migrationBuilder.CreateIndex(
                name: "IX_FinancialYearsSuspendPeriods_FinancialYearCode",
                schema: "Acc",
                table: "FinancialYearsSuspendPeriods",
                column: "FinancialYearCode");
        }
    }
}
