/*
 * Header of a sales invoice. A sales order and a price list are optional, but the header always
 * names a customer, a cost center and a payment term. It stores currency and exchange rate, up to
 * five tax slots, discount fields and totals, plus a byte status with who set it and when. Detail
 * lines, journal postings, returns, store transactions and cash links hang off it as collections.
 */
using DAL.ERP.Entities.Common;
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.INV;
using DAL.ERP.Entities.PUR;

using SharedKernel.Global.Entities;
using System;
using System.Collections.Generic;

namespace DAL.ERP.Entities.SAL
{
    public class SalesInvoice
    {
        public int SalesInvoiceCode { get; set; }
        public int SalesInvoiceSerial { get; set; }

        public int? SalesOrderCode { get; set; }
        public int? PriceListCode { get; set; }

        public int CustomerCode { get; set; }
        public int CostCenterChartCode { get; set; }
        public int PaymentTermCode { get; set; }

        public DateTime SalesInvoiceDate { get; set; }
        public string? DescriptionEn { get; set; }
        public string? DescriptionAr { get; set; }

        /// <summary>
        /// CurrencyCode is a byte, so at most 256 distinct currency codes can be referenced.
        /// </summary>
        public byte CurrencyCode { get; set; }
        public decimal ExchangeRate { get; set; }

        /// <summary>
        /// Only the first tax slot is required; slots 2 to 5 have nullable codes, while each value
        /// is a plain decimal that defaults to 0 when unused.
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
        /// Item-level discounts are totalled on their own, apart from the invoice-wide discount,
        /// which keeps both a rate and a value.
        /// </summary>
        public decimal InvoiceItemsDiscountValue { get; set; }
        public decimal InvoiceDiscountRate { get; set; }
        public decimal InvoiceDiscountValue { get; set; }


        public decimal NetPrice { get; set; }
        public decimal TotalPrice { get; set; }

        public decimal PaidAmount { get; set; }

        /// <summary>
        /// The byte's meanings are not defined in this class; StatusDate and StatusBy record when
        /// and by which user code it was set.
        /// </summary>
        public byte Status { get; set; }
        public DateTime StatusDate { get; set; }
        public int StatusBy { get; set; }

        // Navigation properties 
        public virtual CreateModify Audit { get; set; }
        public virtual SalesOrder SalesOrder { get; set; }
        public virtual PriceList PriceList { get; set; }
        public virtual Person Customer { get; set; }
        public virtual CostCenterChart CostCenterChart { get; set; }
        public virtual PaymentTerm PaymentTerm { get; set; }
        public virtual TaxesType Tax1Type { get; set; }
        public virtual TaxesType Tax2Type { get; set; }
        public virtual TaxesType Tax3Type { get; set; }
        public virtual TaxesType Tax4Type { get; set; }
        public virtual TaxesType Tax5Type { get; set; }
        public virtual Currency Currency { get; set; }


        public virtual ICollection<SalesInvoiceDetail> SalesInvoiceDetails { get; set; }
        public virtual ICollection<SalesInvoiceJournalHeader> SalesInvoiceJournalHeaders { get; set; }
        public virtual ICollection<SalesInvoiceReturn> SalesInvoiceReturns { get; set; }
        public virtual ICollection<StoreTransactionMaster> StoreTransactionMasters { get; set; }
        public virtual ICollection<CashTransactionInvoiceReturn> CashTransactionInvoiceReturns { get; set; }

    }
}
