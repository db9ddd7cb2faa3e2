/*
 * Switches five foreign keys in the Acc schema between two delete rules. Up sets each key's rule
 * to ReferentialAction.Restrict, and Down puts the keys back with no explicit delete rule. Each
 * key is dropped and then re-created under the same name, because the migration builder has no
 * operation that changes a key's delete rule in place. In both directions all five drops run
 * before any add, so each name is free when its key is re-created. The DbContext attribute binds
 * this migration to InventoryContext's migration history.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20260305100549_RepairDeleteBehavior")]
    public partial class RepairDeleteBehavior : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each drop gives only the constraint name, schema and table, so the name must match
            // the existing constraint exactly or the database rejects the drop. Dropping a key
            // leaves the dependent column and its values as they were.
            migrationBuilder.DropForeignKey(
                name: "FK_AccountChartTaxesTypes_AccountsChart_AccountsChartCode",
                schema: "Acc",
                table: "AccountChartTaxesTypes");

            migrationBuilder.DropForeignKey(
                name: "FK_AccountChartTaxesTypes_TaxesType_TaxesTypeCode",
                schema: "Acc",
                table: "AccountChartTaxesTypes");

            // This is a self-referencing key: ParentId in a CostCenterChart row points at the
            // CostCenterChartCode of another row in the same table.
            migrationBuilder.DropForeignKey(
                name: "FK_CostCenterChart_CostCenterChart_ParentId",
                schema: "Acc",
                table: "CostCenterChart");

            migrationBuilder.DropForeignKey(
                name: "FK_FinancialYearsSuspendPeriods_FinancialYears_FinancialYearCode",
                schema: "Acc",
                table: "FinancialYearsSuspendPeriods");

            migrationBuilder.DropForeignKey(
                name: "FK_TaxesType_AccountsChart_AccountsChartCode",
                schema: "Acc",
                table: "TaxesType");

            // With Restrict, the database refuses to delete an AccountsChart row while any
            // AccountChartTaxesTypes row still holds its code.
            migrationBuilder.AddForeignKey(
                name: "FK_AccountChartTaxesTypes_AccountsChart_AccountsChartCode",
                schema: "Acc",
                table: "AccountChartTaxesTypes",
                column: "AccountsChartCode",
                principalSchema: "Acc",
                principalTable: "AccountsChart",
                principalColumn: "AccountsChartCode",
                onDelete: ReferentialAction.Restrict);

            // The link table now restricts deletes on both of its principals, so a tax type that
            // is linked to any account cannot be deleted either.
            migrationBuilder.AddForeignKey(
                name: "FK_AccountChartTaxesTypes_TaxesType_TaxesTypeCode",
                schema: "Acc",
                table: "AccountChartTaxesTypes",
                column: "TaxesTypeCode",
                principalSchema: "Acc",
                principalTable: "TaxesType",
                principalColumn: "TaxesTypeCode",
                onDelete: ReferentialAction.Restrict);

            // Under Restrict, deleting a cost center that still has children fails. Its children
            // must be re-parented or deleted first, working from the bottom of the tree up.
            migrationBuilder.AddForeignKey(
                name: "FK_CostCenterChart_CostCenterChart_ParentId",
                schema: "Acc",
                table: "CostCenterChart",
                column: "ParentId",
                principalSchema: "Acc",
                principalTable: "CostCenterChart",
                principalColumn: "CostCenterChartCode",
                onDelete: ReferentialAction.Restrict);

            // A financial year that still has suspend periods cannot be deleted until those
            // periods are removed.
            migrationBuilder.AddForeignKey(
                name: "FK_FinancialYearsSuspendPeriods_FinancialYears_FinancialYearCode",
                schema: "Acc",
                table: "FinancialYearsSuspendPeriods",
                column: "FinancialYearCode",
                principalSchema: "Acc",
                principalTable: "FinancialYears",
                principalColumn: "FinancialYearCode",
                onDelete: ReferentialAction.Restrict);

            // TaxesType also references AccountsChart directly. An account code can therefore be
            // blocked from deletion by rows in either this table or the link table.
            migrationBuilder.AddForeignKey(
                name: "FK_TaxesType_AccountsChart_AccountsChartCode",
                schema: "Acc",
                table: "TaxesType",
                column: "AccountsChartCode",
                principalSchema: "Acc",
                principalTable: "AccountsChart",
                principalColumn: "AccountsChartCode",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverting uses the same drop-then-add order, so each constraint name is free before
            // its key is re-created.
            migrationBuilder.DropForeignKey(
                name: "FK_AccountChartTaxesTypes_AccountsChart_AccountsChartCode",
                schema: "Acc",
                table: "AccountChartTaxesTypes");

            migrationBuilder.DropForeignKey(
                name: "FK_AccountChartTaxesTypes_TaxesType_TaxesTypeCode",
                schema: "Acc",
                table: "AccountChartTaxesTypes");

            migrationBuilder.DropForeignKey(
                name: "FK_CostCenterChart_CostCenterChart_ParentId",
                schema: "Acc",
                table: "CostCenterChart");

            migrationBuilder.DropForeignKey(
                name: "FK_FinancialYearsSuspendPeriods_FinancialYears_FinancialYearCode",
                schema: "Acc",
                table: "FinancialYearsSuspendPeriods");

            migrationBuilder.DropForeignKey(
                name: "FK_TaxesType_AccountsChart_AccountsChartCode",
                schema: "Acc",
                table: "TaxesType");

            // Because no onDelete argument is passed, the builder falls back to its default,
            // ReferentialAction.NoAction, for this key and the four that follow.
            migrationBuilder.AddForeignKey(
                name: "FK_AccountChartTaxesTypes_AccountsChart_AccountsChartCode",
                schema: "Acc",
                table: "AccountChartTaxesTypes",
                column: "AccountsChartCode",
                principalSchema: "Acc",
                principalTable: "AccountsChart",
                principalColumn: "AccountsChartCode");

            migrationBuilder.AddForeignKey(
                name: "FK_AccountChartTaxesTypes_TaxesType_TaxesTypeCode",
                schema: "Acc",
                table: "AccountChartTaxesTypes",
                column: "TaxesTypeCode",
                principalSchema: "Acc",
                principalTable: "TaxesType",
                principalColumn: "TaxesTypeCode");

            // The restored self-reference uses the same column pair as in Up; only the delete rule
            // differs.
            migrationBuilder.AddForeignKey(
                name: "FK_CostCenterChart_CostCenterChart_ParentId",
                schema: "Acc",
                table: "CostCenterChart",
                column: "ParentId",
                principalSchema: "Acc",
                principalTable: "CostCenterChart",
                principalColumn: "CostCenterChartCode");

            migrationBuilder.AddForeignKey(
                name: "FK_FinancialYearsSuspendPeriods_FinancialYears_FinancialYearCode",
                schema: "Acc",
                table: "FinancialYearsSuspendPeriods",
                column: "FinancialYearCode",
                principalSchema: "Acc",
                principalTable: "FinancialYears",
                principalColumn: "FinancialYearCode");

            migrationBuilder.AddForeignKey(
                name: "FK_TaxesType_AccountsChart_AccountsChartCode",
                schema: "Acc",
                table: "TaxesType",
                column: "AccountsChartCode",
                principalSchema: "Acc",
                principalTable: "AccountsChart",
                principalColumn: "AccountsChartCode");
        }
    }
}
