#nullable disable

using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20250930100429_ModifyPurchasesInvoicesAddCostCenterChartCode")]
    public partial class ModifyPurchasesInvoicesAddCostCenterChartCode : Migration
    {
        /// <summary>
        /// EF Core creates migrations through a public parameterless constructor, so keep this one
        /// accessible.
        /// </summary>
        public ModifyPurchasesInvoicesAddCostCenterChartCode()
        {
        }

        /// <summary>
        /// Gives every purchases invoice a cost center, defaulting to cost center 1, the supplier
        /// cost center that the seed makes sure exists.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Cost center 1 must exist before existing invoices take the default 1 and the foreign
            // key checks it.
            migrationBuilder.Sql(InsertQuery.GetInsertQueryForPurchasesInvoicesAddCostCenterChartCode());

            migrationBuilder.AddColumn<int>(
                name: "CostCenterChartCode",
                schema: "Inv",
                table: "PurchasesInvoices",
                type: "int",
                nullable: false,
                defaultValue: 1);

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoices_CostCenterChartCode",
                schema: "Inv",
                table: "PurchasesInvoices",
                column: "CostCenterChartCode");

            migrationBuilder.AddForeignKey(
                name: "FK_PurchasesInvoices_CostCenterChart_CostCenterChartCode",
                schema: "Inv",
                table: "PurchasesInvoices",
                column: "CostCenterChartCode",
                principalSchema: "Acc",
                principalTable: "CostCenterChart",
                principalColumn: "CostCenterChartCode",
                onDelete: ReferentialAction.Restrict);
        }
    }
}
