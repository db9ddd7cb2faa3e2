/*
 * Header of a customer quotation with date, payment term, optional price list, notes and status.
 * Its lines sit in SalesQuotationDetail, and the orders that reference it sit in SalesOrders.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.SAL
{
    public class SalesQuotation : ITenantEntity
    {
        public int SalesQuotationCode { get; set; }
        public DateTime SalesQuotationDate { get; set; }
        public int CustomerCode { get; set; }
        public int PaymentTermCode { get; set; }
        /// <summary>
        /// PriceListCode is the only optional key here; customer and payment term are required.
        /// </summary>
        public int? PriceListCode { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// StatusDate and StatusBy are non-nullable, so they are never null.
        /// </summary>
        public byte Status { get; set; }
        public DateTime StatusDate { get; set; }
        public int StatusBy { get; set; }

        public virtual CreateModify Audit { get; set; }

        [ForeignKey("CustomerCode")]
        public virtual Person Customer { get; set; }

        [ForeignKey("PaymentTermCode")]
        public virtual DAL.ERP.Entities.PUR.PaymentTerm PaymentTerm { get; set; }

        [ForeignKey("PriceListCode")]
        public virtual PriceList PriceList { get; set; }
        
        public virtual ICollection<SalesQuotationDetail> SalesQuotationDetails { get; set; }
        public virtual ICollection<SalesOrder> SalesOrders { get; set; }
    }
}
