/*
 * Sales settings: whether disbursement permission comes before the invoice, a tax column count, an
 * optional discount account and an optional financial branch, mirroring PurchasesSetting.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.SAL
{
    public class SalesSetting : ITenantEntity
    {
        public int SalesSettingCode { get; set; }
        public bool IsDisbursementPermissionBeforeInvoice { get; set; }
        public int TaxColumnsCountInSalesInvoice { get; set; }
        public int? InvoiceDiscountAccountsChartCode { get; set; }
        public int? FinancialBranchCode { get; set; }

        public virtual CreateModify Audit { get; set; }

        [ForeignKey("InvoiceDiscountAccountsChartCode")]
        public virtual DAL.ERP.Entities.GL.AccountsChart InvoiceDiscountAccountsChart { get; set; }

        /// <summary>
        /// The setter is internal, so outside this assembly only FinancialBranchCode can be
        /// assigned, not this navigation.
        /// </summary>
        [ForeignKey("FinancialBranchCode")]
        public virtual DAL.ERP.Entities.INV.FinancialBranch FinancialBranch { get; internal set; }
    }
}
