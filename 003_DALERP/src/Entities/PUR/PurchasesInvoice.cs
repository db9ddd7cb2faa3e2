/*
 * Header of a purchase invoice: supplier, optional source order, cost center, payment term,
 * currency and exchange rate, up to five tax slots, discount and price totals, paid amount and
 * status. Its lines live in PurchasesInvoiceDetail, extra costs in PurchasesInvoicePurchasesCost,
 * posted journals in PurchasesInvoiceJournalHeader and returns in PurchasesInvoiceReturn. Store
 * transactions and cash transaction links also hang off it. Totals are plain stored columns;
 * nothing in this class computes them or checks them against the lines.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.PUR
{
    public class PurchasesInvoice : ITenantEntity
    {
        public int PurchasesInvoiceCode { get; set; }
        public int PurchasesInvoiceSerial { get; set; }
        /// <summary>
        /// This is nullable, so an invoice can be entered without a purchases order; the
        /// PurchasesOrder navigation then stays null.
        /// </summary>
        public int? PurchasesOrderCode { get; set; }
        public int SupplierCode { get; set; }
        public int CostCenterChartCode { get; set; }
        public int PaymentTermCode { get; set; }
        public DateTime PurchasesInvoiceDate { get; set; }
        public string? DescriptionEn { get; set; }
        public string? DescriptionAr { get; set; }
        /// <summary>
        /// Stored as a byte and used as the foreign key by the Currency navigation below.
        /// </summary>
        public byte CurrencyCode { get; set; }
        public decimal ExchangeRate { get; set; }
        /// <summary>
        /// Tax1TypeCode is required, while slots 2 to 5 are nullable, so an invoice carries one to
        /// five tax types. Each value column is a non-nullable decimal that defaults to 0 if never
        /// set.
        /// </summary>
        public int Tax1TypeCode { get; set; }
        public decimal Tax1TypeValue { get; set; }
        public int? Tax2TypeCode { get; set; }
        public decimal Tax2TypeValue { get; set; }
        public int? Tax3TypeCode { get; set; }
        public decimal Tax3TypeValue { get; set; }
        public int? Tax4TypeCode { get; set; }
        public decimal Tax4TypeValue { get; set; }
        public int? Tax5TypeCode { get; set; }
        public decimal Tax5TypeValue { get; set; }
        public decimal InvoiceItemsDiscountValue { get; set; }
        public decimal InvoiceDiscountRate { get; set; }
        public decimal InvoiceDiscountValue { get; set; }
        public decimal TotalAdditionalCosts { get; set; }
        public decimal NetPrice { get; set; }
        public decimal TotalPrice { get; set; }
        public decimal PaidAmount { get; set; }
        /// <summary>
        /// Status is a raw byte. StatusDate and StatusBy are non-nullable here, unlike on
        /// PurchasesOrder.
        /// </summary>
        public byte Status { get; set; }
        public DateTime StatusDate { get; set; }
        public int StatusBy { get; set; }

        public virtual CreateModify Audit { get; set; }

        [ForeignKey("PurchasesOrderCode")]
        public virtual PurchasesOrder PurchasesOrder { get; set; }

        [ForeignKey("SupplierCode")]
        public virtual Person Supplier { get; set; }

        [ForeignKey("CostCenterChartCode")]
        public virtual DAL.ERP.Entities.GL.CostCenterChart CostCenterChart { get; set; }

        [ForeignKey("PaymentTermCode")]
        public virtual PaymentTerm PaymentTerm { get; set; }
        
        /// <summary>
        /// There are five navigations to TaxesType. Each [ForeignKey] pins one of them to its own
        /// code column, so EF keeps them as five separate relationships.
        /// </summary>
        [ForeignKey("Tax1TypeCode")]
        public virtual DAL.ERP.Entities.GL.TaxesType Tax1Type { get; set; }

        [ForeignKey("Tax2TypeCode")]
        public virtual DAL.ERP.Entities.GL.TaxesType Tax2Type { get; set; }

        [ForeignKey("Tax3TypeCode")]
        public virtual DAL.ERP.Entities.GL.TaxesType Tax3Type { get; set; }

        [ForeignKey("Tax4TypeCode")]
        public virtual DAL.ERP.Entities.GL.TaxesType Tax4Type { get; set; }

        [ForeignKey("Tax5TypeCode")]
        public virtual DAL.ERP.Entities.GL.TaxesType Tax5Type { get; set; }

        [ForeignKey("CurrencyCode")]
        public virtual DAL.ERP.Entities.Common.Currency Currency { get; set; }

        /// <summary>
        /// The first four collections are filled from rows that carry PurchasesInvoiceCode as their
        /// foreign key.
        /// </summary>
        public virtual ICollection<PurchasesInvoiceDetail> PurchasesInvoiceDetails { get; set; }
        public virtual ICollection<PurchasesInvoicePurchasesCost> PurchasesInvoicePurchasesCosts { get; set; }
        public virtual ICollection<PurchasesInvoiceJournalHeader> PurchasesInvoiceJournalHeaders { get; set; }
        public virtual ICollection<PurchasesInvoiceReturn> PurchasesInvoiceReturns { get; set; }
        public virtual ICollection<DAL.ERP.Entities.INV.StoreTransactionMaster> StoreTransactionMasters { get; set; }
        public virtual ICollection<GL.CashTransactionInvoiceReturn> CashTransactionInvoiceReturns { get; set; }
    }
}
