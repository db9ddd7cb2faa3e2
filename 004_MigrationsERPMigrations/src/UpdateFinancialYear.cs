using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20241029111223_UpdateFinancialYear")]
    public partial class UpdateFinancialYear : Migration
    {
        /// <summary>
        /// Lets a suspend period row leave its date and status empty.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<bool>(
                name: "SuspendStatusCode",
                schema: "Acc",
                table: "FinancialYearsSuspendPeriods",
                type: "bit",
                nullable: true,
                oldClrType: typeof(bool),
                oldType: "bit");

            migrationBuilder.AlterColumn<DateTime>(
                name: "SuspendPeriodDate",
                schema: "Acc",
                table: "FinancialYearsSuspendPeriods",
                type: "datetime",
                nullable: true,
                oldClrType: typeof(DateTime),
                oldType: "datetime");
        }
    }
}
