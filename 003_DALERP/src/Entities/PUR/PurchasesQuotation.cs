/*
 * Header of a supplier quotation with dates, notes, a required consolidated request code and an
 * optional payment term. Its quoted lines sit in PurchasesQuotationDetail.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.PUR
{
    public class PurchasesQuotation : ITenantEntity
    {
        public int PurchasesQuotationCode { get; set; }

        public int SupplierCode { get; set; }

        public DateTime PurchasesQuotationDate { get; set; }

        public string? Notes { get; set; }

        public DateTime ShipmentDate { get; set; }

        /// <summary>
        /// This code is required here, while PurchasesOrder holds the same-named code as nullable;
        /// neither class declares a navigation for it.
        /// </summary>
        public int ConslidatedPurchasesRequestCode { get; set; }

        public int? PaymentTermCode { get; set; }
        
        public virtual CreateModify Audit { get; set; }

        [ForeignKey("SupplierCode")]

        public virtual Person Supplier { get; set; }

        [ForeignKey("PaymentTermCode")]
        public virtual PaymentTerm PaymentTerm { get; set; }

        public virtual ICollection<PurchasesQuotationDetail> PurchasesQuotationDetails { get; set; }
    }
}
