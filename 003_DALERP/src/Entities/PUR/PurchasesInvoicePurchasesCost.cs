/*
 * Joins one purchase invoice to one cost type with the amount charged; both keys are required.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.PUR
{
    public class PurchasesInvoicePurchasesCost : ITenantEntity
    {
        public int PurchasesInvoicePurchasesCostCode { get;set; }
        public int PurchasesInvoiceCode { get; set; }
        public int PurchasesCostCode { get;set; }
        public decimal Amount { get;set; }

        /// <summary>
        /// The blank line after this attribute does not detach it; it still applies to the
        /// PurchasesInvoice navigation.
        /// </summary>
        [ForeignKey("PurchasesInvoiceCode")]

        public virtual PurchasesInvoice PurchasesInvoice { get; set; }
        [ForeignKey("PurchasesCostCode")]
        public virtual PurchasesCost PurchasesCost { get; set; }
    }
}
