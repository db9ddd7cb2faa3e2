/*
 * Data shapes for a purchases invoice. The header owns its lines, additional costs, journal
 * postings and cash returns as lists, and each line points back to it by PurchasesInvoiceCode and
 * by a navigation property. Both types carry five tax slots, each a type code and a value, with a
 * rate only on lines, plus the matching TaxesTypeListDto for display. Several codes come with an
 * optional nested DTO of the same record, so a reader can use either the code or the loaded
 * object.
 */
using Models.ERP.GL;
using Models.ERP.INV;
using SharedKernel.Global.Dto;
using System;
using System.Collections.Generic;

namespace Models.ERP.PUR
{
    /// <summary>
    /// One purchases invoice line. Tax values and TotalPrice are filled by the invoice service from
    /// the configured tax types, not taken from the client.
    /// </summary>
    public class PurchasesInvoiceDetailDto
    {
        /// <summary>
        /// Nullable, unlike PurchasesInvoiceCode below, which ties the line to its header and
        /// always holds a number, 0 when unset.
        /// </summary>
        public int? PurchasesInvoiceDetailCode { get; set; }
        public int PurchasesInvoiceCode { get; set; }
        public int CostCenterChartCode { get; set; }
        public int StoreCode { get; set; }
        public int ItemCardCode { get; set; }
        public int ItemUnitCode { get; set; }
        /// <summary>
        /// The names are plain strings kept beside the ItemCard and ItemUnit objects below, so they
        /// can be filled without loading those objects.
        /// </summary>
        public string? ItemCardName { get; set; }
        public string? ItemUnitName { get; set; }
        public decimal Quantity { get; set; }
        public decimal Count { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal DiscountRate { get; set; }
        public decimal UnitDiscountValue { get; set; }
        public decimal QuantityDiscountValue { get; set; }
        public decimal QuantityPrice { get; set; }
        public decimal AdditionalCosts { get; set; }
        /// <summary>
        /// Only the first tax slot has a non-nullable code. Slots 2 to 5 take null when unused,
        /// while their rate and value stay decimals that default to 0.
        /// </summary>
        public int Tax1TypeCode { get; set; }
        public decimal Tax1TypeRate { get; set; }
        public decimal Tax1TypeValue { get; set; }
        public int? Tax2TypeCode { get; set; }
        public decimal Tax2TypeRate { get; set; }
        public decimal Tax2TypeValue { get; set; }
        public int? Tax3TypeCode { get; set; }
        public decimal Tax3TypeRate { get; set; }
        public decimal Tax3TypeValue { get; set; }
        public int? Tax4TypeCode { get; set; }
        public decimal Tax4TypeRate { get; set; }
        public decimal Tax4TypeValue { get; set; }
        public int? Tax5TypeCode { get; set; }
        public decimal Tax5TypeRate { get; set; }
        public decimal Tax5TypeValue { get; set; }
        public decimal TotalPrice { get; set; }
        public string? Notes { get; set; }

        /// <summary>
        /// This is a back reference to the header, which in turn lists this line in
        /// PurchasesInvoiceDetails, so a graph with both sides filled is cyclic.
        /// </summary>
        public PurchasesInvoiceDto? PurchasesInvoice { get; set; }
        public CostCenterChartDto? CostCenterChart { get; set; }
        public StoreDto? Store { get; set; }
        public ItemCardDto? ItemCard { get; set; }
        public ItemUnitDto? ItemUnit { get; set; }

        /// <summary>
        /// Display data for the five tax codes above, slot by slot; each stays null until assigned.
        /// </summary>
        public TaxesTypeListDto? Tax1Type { get; set; }
        public TaxesTypeListDto? Tax2Type { get; set; }
        public TaxesTypeListDto? Tax3Type { get; set; }
        public TaxesTypeListDto? Tax4Type { get; set; }
        public TaxesTypeListDto? Tax5Type { get; set; }
    }

    /// <summary>
    /// Full purchases invoice with its lines, extra costs, journal postings and payments;
    /// PurchasesSetting is included so the tax column count is available when editing.
    /// </summary>
    public class PurchasesInvoiceDto
    {
        public int? PurchasesInvoiceCode { get; set; }
        public int PurchasesInvoiceSerial { get; set; }
        /// <summary>
        /// Nullable, so an invoice can exist without a purchases order.
        /// </summary>
        public int? PurchasesOrderCode { get; set; }
        public int SupplierCode { get; set; }
        public int CostCenterChartCode { get; set; }
        public int PaymentTermCode { get; set; }
        public DateTime PurchasesInvoiceDate { get; set; }
        public string? DescriptionEn { get; set; }
        public string? DescriptionAr { get; set; }
        /// <summary>
        /// The currency code is a byte, so codes range from 0 to 255. ExchangeRate is 0 until set.
        /// </summary>
        public byte CurrencyCode { get; set; }
        public decimal ExchangeRate { get; set; }
        /// <summary>
        /// Header tax slots hold only a code and a value, and the rates live on each line. As on
        /// lines, only Tax1TypeCode is non-nullable.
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
        /// Status is a byte code, and StatusDate and StatusBy go with it.
        /// </summary>
        public byte Status { get; set; }
        public DateTime StatusDate { get; set; }
        public int StatusBy { get; set; }

        public CreateModifyDto Audit { get; set; }

        public TaxesTypeListDto? Tax1Type { get; set; }
        public TaxesTypeListDto? Tax2Type { get; set; }
        public TaxesTypeListDto? Tax3Type { get; set; }
        public TaxesTypeListDto? Tax4Type { get; set; }
        public TaxesTypeListDto? Tax5Type { get; set; }
        /// <summary>
        /// None of the lists, and not PurchasesSetting, has an initialiser, so each is null until
        /// assigned, even where the type is declared without a question mark.
        /// </summary>
        public List<PurchasesInvoiceDetailDto> PurchasesInvoiceDetails { get; set; }
        public List<PurchasesInvoicePurchasesCostDto> PurchasesInvoicePurchasesCosts { get; set; }
        public List<PurchasesInvoiceJournalHeaderDto> PurchasesInvoiceJournalHeaders { get; set; }
        public List<CashTransactionInvoiceReturnDto> CashTransactionInvoiceReturns { get; set; }

        public PurchasesSettingDto PurchasesSetting { get; set; }
    }
}
