/*
 * Purchase settings: whether receipt permission comes before the invoice, a tax column count, an
 * optional discount account and an optional financial branch.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.PUR
{
    public class PurchasesSetting : ITenantEntity
    {
        public int PurchasesSettingCode { get; set; }
        public bool IsReceiptPermissionBeforeInvoice { get; set; }
        public int TaxColumnsCountInPurchasesInvoice { get; set; }
        public int? InvoiceDiscountAccountsChartCode { get; set; }
        public int? FinancialBranchCode { get; set; }

        public virtual CreateModify Audit { get; set; }

        [ForeignKey("InvoiceDiscountAccountsChartCode")]
        public virtual DAL.ERP.Entities.GL.AccountsChart InvoiceDiscountAccountsChart { get; set; }

        /// <summary>
        /// The setter is internal, so code outside this assembly can set FinancialBranchCode but
        /// cannot assign this navigation.
        /// </summary>
        [ForeignKey("FinancialBranchCode")]
        public virtual DAL.ERP.Entities.INV.FinancialBranch FinancialBranch { get; internal set; }
    }
}
