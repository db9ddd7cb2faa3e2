using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    public partial class AddingAccountsChartLevel : Migration
    {
        /// <summary>
        /// Creates the accounts chart level table in the Acc schema, one row per level serial.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "AccountsChartLevel",
                schema: "Acc",
                columns: table => new
                {
                    AccountsChartLevelCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AccountsChartLevelSerial = table.Column<int>(type: "int", nullable: false),
                    Arabic_Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    NumberOfDigits = table.Column<int>(type: "int", nullable: false),
                    PrevDigitsSum = table.Column<int>(type: "int", nullable: false),
                    Audit_CreatedBy = table.Column<int>(type: "int", nullable: false),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: false),
                    Audit_ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModifiedBy = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AccountsChartLevel", x => x.AccountsChartLevelCode);
                });

            migrationBuilder.CreateIndex(
                name: "IX_AccountsChartLevel_AccountsChartLevelSerial",
                schema: "Acc",
                table: "AccountsChartLevel",
                column: "AccountsChartLevelSerial",
                unique: true);
        }
    }
}
