/*
 * Header of a purchase order for one supplier, with order and shipment dates, currency, optional
 * links to a consolidated request and a quotation, and status fields. Its lines sit in
 * PurchasesOrderDetail, and invoices and store transactions refer back to it.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.PUR
{
    public class PurchasesOrder : ITenantEntity
    {
            public int PurchasesOrderCode { get; set; }

            public int SupplierCode { get; set; }

            public DateTime PurchasesOrderDate { get; set; }

            public string? Notes { get; set; }

            public DateTime ShipmentDate { get; set; }

            /// <summary>
            /// ConslidatedPurchasesRequestCode and PurchasesQuotationCode are plain nullable ints
            /// with no navigation or [ForeignKey] here.
            /// </summary>
            public int? ConslidatedPurchasesRequestCode { get; set; }

            public int? PurchasesQuotationCode { get; set; }

            public byte CurrencyCode { get; set; }

            /// <summary>
            /// The fields after Status are nullable, so an order can exist with only the status
            /// byte set.
            /// </summary>
            public byte Status { get; set; }

            public DateTime? StatusDate { get; set; }

            public int? StatusBy { get; set; }

            public string? StatusComment { get; set; }

            public virtual CreateModify Audit { get; set; }

            [ForeignKey("SupplierCode")]
            public virtual Person Supplier { get; set; }

            [ForeignKey("CurrencyCode")]
            public virtual DAL.ERP.Entities.Common.Currency Currency { get; set; }

            public virtual ICollection<PurchasesOrderDetail> PurchasesOrderDetails { get; set; }
        public virtual ICollection<DAL.ERP.Entities.INV.StoreTransactionMaster> StoreTransactionMasters { get; set; }
        public virtual ICollection<PurchasesInvoice> PurchasesInvoices { get; set; }
    }
}
