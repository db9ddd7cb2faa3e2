/*
 * Header of a return against one purchase invoice, with its own serial, date, currency and
 * exchange rate, five tax slots, invoice discount, totals, paid amount and status. Return lines
 * sit in PurchasesInvoiceReturnDetail, posted journals in PurchasesInvoiceReturnJournalHeader and
 * cash links in CashTransactionInvoiceReturn. PurchasesInvoiceCode is required, so every return
 * points at exactly one invoice, which lists its returns in PurchasesInvoiceReturns.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.PUR
{
    public class PurchasesInvoiceReturn : ITenantEntity
    {
        public int PurchasesInvoiceReturnCode { get; set; }
        public int PurchasesInvoiceReturnSerial { get; set; }
        public int PurchasesInvoiceCode { get; set; }
        public DateTime PurchasesInvoiceReturnDate { get; set; }
        public string? DescriptionEn { get; set; }
        public string? DescriptionAr { get; set; }
        /// <summary>
        /// Currency and exchange rate are stored on the return itself, so nothing here forces them
        /// to match the invoice's values.
        /// </summary>
        public byte CurrencyCode { get; set; }
        public decimal ExchangeRate { get; set; }
        /// <summary>
        /// Same tax layout as the invoice: slot 1 is required, slots 2 to 5 are nullable, and the
        /// value decimals default to 0.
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
        /// <summary>
        /// Unlike the invoice, there is no items discount value and no additional costs total here.
        /// </summary>
        public decimal InvoiceDiscountRate { get; set; }
        public decimal InvoiceDiscountValue { get; set; }
        public decimal NetPrice { get; set; }
        public decimal TotalPrice { get; set; }
        public decimal PaidAmount { get; set; }
        /// <summary>
        /// Status, StatusDate and StatusBy are all required, as on the invoice.
        /// </summary>
        public byte Status { get; set; }
        public DateTime StatusDate { get; set; }
        public int StatusBy { get; set; }

        public virtual CreateModify Audit { get; set; }

        [ForeignKey("PurchasesInvoiceCode")]
        public virtual PurchasesInvoice PurchasesInvoice { get; set; }

       
        /// <summary>
        /// Each [ForeignKey] binds one tax navigation to its own slot column.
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

        public virtual ICollection<PurchasesInvoiceReturnDetail> PurchasesInvoiceReturnDetails { get; set; }
        public virtual ICollection<PurchasesInvoiceReturnJournalHeader> PurchasesInvoiceReturnJournalHeaders { get; set; }
        public virtual ICollection<GL.CashTransactionInvoiceReturn> CashTransactionInvoiceReturns { get; set; }
    }
}
