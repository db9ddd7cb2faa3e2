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
    }
}
