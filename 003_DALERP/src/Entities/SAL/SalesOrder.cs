/*
 * Header of a sales order for one customer, with a payment term, source quotation, currency and
 * notes. Its lines sit in SalesOrderDetail, and invoices and store transactions refer back to it.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.SAL
{
    public class SalesOrder : ITenantEntity
    {
        public int SalesOrderCode { get; set; }
        public DateTime SalesOrderDate { get; set; }

        public int CustomerCode { get; set; }
        public int PaymentTermCode { get; set; }

        /// <summary>
        /// SalesQuotationCode is a non-nullable int, so each order must name a quotation, which
        /// lists the order in SalesOrders.
        /// </summary>
        public int SalesQuotationCode { get; set; }
        public byte CurrencyCode { get; set; }

        /// <summary>
        /// Notes has no ?, unlike the purchase-side Notes.
        /// </summary>
        public string Notes { get; set; }

        public virtual CreateModify Audit { get; set; }

        [ForeignKey("CustomerCode")]
        public virtual Person Customer { get; set; }

        [ForeignKey("PaymentTermCode")]
        public virtual DAL.ERP.Entities.PUR.PaymentTerm PaymentTerm { get; set; }

        [ForeignKey("SalesQuotationCode")]
        public virtual SalesQuotation SalesQuotation { get; set; }

        [ForeignKey("CurrencyCode")]
        public virtual DAL.ERP.Entities.Common.Currency Currency { get; set; }
        
        public virtual ICollection<SalesOrderDetail> SalesOrderDetails { get; set; }
        public virtual ICollection<SalesInvoice> SalesInvoices { get; set; }
        public virtual ICollection<DAL.ERP.Entities.INV.StoreTransactionMaster> StoreTransactionMasters { get; set; }
    }
}
