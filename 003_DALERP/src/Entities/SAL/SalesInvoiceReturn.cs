/*
 * Header for a return against one sales invoice. It repeats the invoice's currency, five tax
 * slots, invoice-level discount, totals and status fields, but has no item-level discount total.
 * Return lines, journal postings and cash links are held as collections.
 */
using DAL.ERP.Entities.Common;
using DAL.ERP.Entities.GL;
using SharedKernel.Global.Entities;
using System;
using System.Collections.Generic;
namespace DAL.ERP.Entities.SAL
{
    public class SalesInvoiceReturn
    {
        public int SalesInvoiceReturnCode { get; set; }
        public int SalesInvoiceReturnSerial { get; set; }
        /// <summary>
        /// This is non-nullable, so every return belongs to an invoice; SalesInvoice keeps the
        /// reverse collection, so one invoice may have several returns.
        /// </summary>
        public int SalesInvoiceCode { get; set; }
        public DateTime SalesInvoiceReturnDate { get; set; }
        public string? DescriptionEn { get; set; }
        public string? DescriptionAr { get; set; }

        public byte CurrencyCode { get; set; }
        public decimal ExchangeRate { get; set; }

        /// <summary>
        /// Tax slot 1 is required and slots 2 to 5 are optional, matching the invoice header's
        /// layout.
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

        public decimal InvoiceDiscountRate { get; set; }
        public decimal InvoiceDiscountValue { get; set; }

        public decimal NetPrice { get; set; }
        public decimal TotalPrice { get; set; }

        public decimal PaidAmount { get; set; }

        /// <summary>
        /// This byte status has its own date and user, kept apart from the status on the invoice
        /// being returned.
        /// </summary>
        public byte Status { get; set; }
        public DateTime StatusDate { get; set; }
        public int StatusBy { get; set; }

        // Navigation properties 
        public virtual CreateModify Audit { get; set; }
        public virtual SalesInvoice SalesInvoice { get; set; }
        public virtual TaxesType Tax1Type { get; set; }
        public virtual TaxesType Tax2Type { get; set; }
        public virtual TaxesType Tax3Type { get; set; }
        public virtual TaxesType Tax4Type { get; set; }
        public virtual TaxesType Tax5Type { get; set; }
        public virtual Currency Currency { get; set; }

        public virtual ICollection<SalesInvoiceReturnDetail> SalesInvoiceReturnDetails { get; set; }
        public virtual ICollection<SalesInvoiceReturnJournalHeader> SalesInvoiceReturnJournalHeaders { get; set; }
        public virtual ICollection<CashTransactionInvoiceReturn> CashTransactionInvoiceReturns { get; set; }
    }
}
