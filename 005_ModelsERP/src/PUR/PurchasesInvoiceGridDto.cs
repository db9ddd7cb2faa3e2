/*
 * Defines the purchasing data shapes: invoices, invoice returns and their lines, links from
 * invoices and returns to posted journal headers and purchase costs, purchase orders and
 * quotations with their lines, purchasing settings, and a per-item balance against a purchase
 * order. Full DTOs carry navigation properties, and several pairs point at each other, such as a
 * return and its lines, an order and its lines, or a quotation and its lines, so a filled graph
 * can contain cycles. A FluentValidation validator keeps the settings' tax-column count within the
 * five tax slots the invoice shapes carry. Apart from a few computed members, the types only hold
 * data and leave collections and Audit null until assigned.
 */
using FluentValidation;
using Models.ERP.Common;
using Models.ERP.GL;
using SharedKernel.Global.Dto;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.ERP.PUR
{
    /// <summary>
    /// Flat invoice row for grids; besides scalar columns it carries list-shaped lookups for
    /// supplier, cost center, payment term, taxes and currency, and its journal-header links in
    /// grid form.
    /// </summary>
    public class PurchasesInvoiceGridDto
    {
        public int? PurchasesInvoiceCode { get; set; }
        public int PurchasesInvoiceSerial { get; set; }
        public int? PurchasesOrderCode { get; set; }
        public int SupplierCode { get; set; }
        public int CostCenterChartCode { get; set; }
        public int PaymentTermCode { get; set; }
        public DateTime PurchasesInvoiceDate { get; set; }
        public string? DescriptionEn { get; set; }
        public string? DescriptionAr { get; set; }
        public byte CurrencyCode { get; set; }
        public decimal ExchangeRate { get; set; }
        /// <summary>
        /// Five tax slots, each a type code plus a value. Slot 1's code is a non-nullable int, so a
        /// row always carries one, while slots 2 to 5 may be null.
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
        public byte Status { get; set; }
        public DateTime StatusDate { get; set; }
        public int StatusBy { get; set; }
        /// <summary>
        /// Computed on every read from PurchasesOrderCode, so it has no setter or storage: a
        /// PurchasesOrderCode of 42 gives true, null gives false.
        /// </summary>
        public bool IsPurchasesOrder { get { return PurchasesOrderCode != null; } }
        /// <summary>
        /// Unlike IsPurchasesOrder, this flag is stored data set by whoever fills the row.
        /// </summary>
        public bool IsEditable { get; set; }
        public int JournalHeaderCode { get; set; }

        public CreateModifyDto Audit { get; set; }

        public PersonDto? Supplier { get; set; }
        public CostCenterChartDto? CostCenterChart { get; set; }
        public PaymentTermDto? PaymentTerm { get; set; }
        public TaxesTypeListDto? Tax1Type { get; set; }
        public TaxesTypeListDto? Tax2Type { get; set; }
        public TaxesTypeListDto? Tax3Type { get; set; }
        public TaxesTypeListDto? Tax4Type { get; set; }
        public TaxesTypeListDto? Tax5Type { get; set; }
        public CurrencyListDto? Currency { get; set; }
        /// <summary>
        /// Not initialized, so it is null on a new instance until a caller assigns a list.
        /// </summary>
        public List<PurchasesInvoiceJournalHeaderGridDto> PurchasesInvoiceJournalHeaders { get; set; }
    }
    /// <summary>
    /// Code-plus-names shape; the code is a plain int, so an unset value reads as 0.
    /// </summary>
    public class PurchasesInvoiceListDto
    {
        public int PurchasesInvoiceCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }

    }

    /// <summary>
    /// Joins an invoice to one journal header with its posting date, keeping both foreign keys and
    /// full navigation DTOs for each side.
    /// </summary>
    public class PurchasesInvoiceJournalHeaderDto
    {
        public int? PurchasesInvoiceJournalHeaderCode { get; set; }
        public int PurchasesInvoiceCode { get; set; }
        public int JournalHeaderCode { get; set; }
        public DateTime PostingDate { get; set; }

        public PurchasesInvoiceDto PurchasesInvoice { get; set; }
        public JournalHeaderDto JournalHeader { get; set; }
    }

    /// <summary>
    /// Has no invoice navigation, so a PurchasesInvoiceGridDto holding a list of these does not
    /// loop back to itself.
    /// </summary>
    public class PurchasesInvoiceJournalHeaderGridDto
    {
        public int? PurchasesInvoiceJournalHeaderCode { get; set; }
        public int PurchasesInvoiceCode { get; set; }
        public int JournalHeaderCode { get; set; }
        public DateTime PostingDate { get; set; }
        public JournalHeaderGridDto JournalHeader { get; set; }
    }

    /// <summary>
    /// Records the amount of one purchase cost charged to one invoice, with both sides as foreign
    /// keys and as navigation DTOs.
    /// </summary>
    public class PurchasesInvoicePurchasesCostDto
    {
        public int? PurchasesInvoicePurchasesCostCode { get; set; }
        public int PurchasesInvoiceCode { get; set; }
        public int PurchasesCostCode { get; set; }
        public decimal Amount { get; set; }
        public PurchasesInvoiceDto PurchasesInvoice { get; set; }
        public PurchasesCostDto PurchasesCost { get; set; }
    }

    /// <summary>
    /// One line of an invoice return. It points at the original invoice line by
    /// PurchasesInvoiceDetailCode, holds each tax slot as code, rate and value, and keeps item and
    /// unit names as text alongside their navigation DTOs.
    /// </summary>
    public class PurchasesInvoiceReturnDetailDto
    {
        public int? PurchasesInvoiceReturnDetailCode { get; set; }
        public int PurchasesInvoiceReturnCode { get; set; }
        public int PurchasesInvoiceDetailCode { get; set; }
        public int CostCenterChartCode { get; set; }
        public int StoreCode { get; set; }
        public int ItemCardCode { get; set; }
        public int ItemUnitCode { get; set; }
        public string? ItemCardName { get; set; }
        public string? ItemUnitName { get; set; }
        /// <summary>
        /// Quantity, QuantityReturned and QuantityInvoiced are independent stored values; nothing
        /// here derives one from another or checks that the returned amount stays within the
        /// invoiced amount.
        /// </summary>
        public decimal Quantity { get; set; }
        public decimal QuantityReturned { get; set; }
        public decimal QuantityInvoiced { get; set; }
        public decimal Count { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal DiscountRate { get; set; }
        public decimal UnitDiscountValue { get; set; }
        public decimal QuantityDiscountValue { get; set; }
        public decimal QuantityPrice { get; set; }
        /// <summary>
        /// Mirrors the header's five tax slots but adds a rate next to each value; as on the
        /// header, only slot 1 has a required code.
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
        /// Back reference to the owning return, whose PurchasesInvoiceReturnDetails list holds this
        /// line, so setting both forms a cycle that a serializer must be able to handle.
        /// </summary>
        public PurchasesInvoiceReturnDto PurchasesInvoiceReturn { get; set; }
        public CostCenterChartDto CostCenterChart { get; set; }
        public Models.ERP.INV.StoreDto Store { get; set; }
        public Models.ERP.INV.ItemCardDto ItemCard { get; set; }
        public Models.ERP.INV.ItemUnitDto ItemUnit { get; set; }

        public TaxesTypeListDto? Tax1Type { get; set; }
        public TaxesTypeListDto? Tax2Type { get; set; }
        public TaxesTypeListDto? Tax3Type { get; set; }
        public TaxesTypeListDto? Tax4Type { get; set; }
        public TaxesTypeListDto? Tax5Type { get; set; }

        /// <summary>
        /// IsSelected reads and writes the private selected field with no extra logic, so it starts
        /// false on each new line.
        /// </summary>
        public int Serial { get; set; }
        private bool selected;

        public bool IsSelected
        {
            get { return selected; }
            set { selected = value; }
        }
    }

    /// <summary>
    /// Full invoice-return header: it links to the original invoice by PurchasesInvoiceCode,
    /// repeats the five tax slots, discount and total fields, and carries its lines, journal-header
    /// links, cash-transaction links and a purchasing settings object.
    /// </summary>
    public class PurchasesInvoiceReturnDto
    {
        public int? PurchasesInvoiceReturnCode { get; set; }
        public int PurchasesInvoiceCode { get; set; }
        public int PurchasesInvoiceReturnSerial { get; set; }
        public DateTime PurchasesInvoiceReturnDate { get; set; }
        public string? DescriptionEn { get; set; }
        public string? DescriptionAr { get; set; }
        public byte CurrencyCode { get; set; }
        public decimal ExchangeRate { get; set; }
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
        public byte Status { get; set; }
        public DateTime StatusDate { get; set; }
        public int StatusBy { get; set; }
        /// <summary>
        /// Stored on the return itself in addition to being reachable through PurchasesInvoice.
        /// </summary>
        public int SupplierCode { get; set; }

        public CreateModifyDto Audit { get; set; }

        public PurchasesInvoiceDto PurchasesInvoice { get; set; }
        public TaxesTypeListDto? Tax1Type { get; set; }
        public TaxesTypeListDto? Tax2Type { get; set; }
        public TaxesTypeListDto? Tax3Type { get; set; }
        public TaxesTypeListDto? Tax4Type { get; set; }
        public TaxesTypeListDto? Tax5Type { get; set; }
        public CurrencyListDto? Currency { get; set; }
        /// <summary>
        /// The detail list is declared nullable while the other two collections are not, but none
        /// of the three is initialized here, so all start null.
        /// </summary>
        public List<PurchasesInvoiceReturnDetailDto>? PurchasesInvoiceReturnDetails { get; set; }
        public List<PurchasesInvoiceReturnJournalHeaderDto> PurchasesInvoiceReturnJournalHeaders { get; set; }
        public List<Models.ERP.GL.CashTransactionInvoiceReturnDto> CashTransactionInvoiceReturns { get; set; }

        /// <summary>
        /// Settings travel with the return, so code handling it can read options such as
        /// TaxColumnsCountInPurchasesInvoice without a separate lookup.
        /// </summary>
        public PurchasesSettingDto PurchasesSetting { get; set; }
    }

    /// <summary>
    /// Grid form of a return: IsEditable and JournalHeaderCode are stored values here, the invoice
    /// appears in grid form, and there are no detail lines.
    /// </summary>
    public class PurchasesInvoiceReturnGridDto
    {
        public int? PurchasesInvoiceReturnCode { get; set; }
        public int PurchasesInvoiceCode { get; set; }
        public int PurchasesInvoiceReturnSerial { get; set; }
        public DateTime PurchasesInvoiceReturnDate { get; set; }
        public string? DescriptionEn { get; set; }
        public string? DescriptionAr { get; set; }
        public byte CurrencyCode { get; set; }
        public decimal ExchangeRate { get; set; }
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
        public byte Status { get; set; }
        public DateTime StatusDate { get; set; }
        public int StatusBy { get; set; }
        public bool IsEditable { get; set; }
        public int JournalHeaderCode { get; set; }

        public CreateModifyDto Audit { get; set; }

        public PurchasesInvoiceGridDto PurchasesInvoice { get; set; }
        public TaxesTypeListDto? Tax1Type { get; set; }
        public TaxesTypeListDto? Tax2Type { get; set; }
        public TaxesTypeListDto? Tax3Type { get; set; }
        public TaxesTypeListDto? Tax4Type { get; set; }
        public TaxesTypeListDto? Tax5Type { get; set; }
        public CurrencyListDto? Currency { get; set; }
        public List<PurchasesInvoiceReturnJournalHeaderGridDto>? PurchasesInvoiceReturnJournalHeaders { get; set; }
    }

    /// <summary>
    /// Same code-plus-names shape as PurchasesInvoiceListDto, for returns; an unset code reads as
    /// 0.
    /// </summary>
    public class PurchasesInvoiceReturnListDto
    {
        public int PurchasesInvoiceReturnCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
    }

    /// <summary>
    /// References the return, whose PurchasesInvoiceReturnJournalHeaders list holds these links, so
    /// the two can point at each other.
    /// </summary>
    public class PurchasesInvoiceReturnJournalHeaderDto
    {
        public int? PurchasesInvoiceReturnJournalHeaderCode { get; set; }
        public int PurchasesInvoiceReturnCode { get; set; }
        public int JournalHeaderCode { get; set; }
        public DateTime PostingDate { get; set; }

        public PurchasesInvoiceReturnDto PurchasesInvoiceReturn { get; set; }
        public JournalHeaderDto JournalHeader { get; set; }
    }

    /// <summary>
    /// Grid link with no back reference to the return.
    /// </summary>
    public class PurchasesInvoiceReturnJournalHeaderGridDto
    {
        public int? PurchasesInvoiceReturnJournalHeaderCode { get; set; }
        public int PurchasesInvoiceReturnCode { get; set; }
        public int JournalHeaderCode { get; set; }
        public DateTime PostingDate { get; set; }

        public JournalHeaderGridDto JournalHeader { get; set; }
    }

    /// <summary>
    /// One ordered item line with status fields of its own, separate from the header's. StatusDate,
    /// StatusBy and StatusComment are nullable, so a line can exist with only the Status byte set.
    /// </summary>
    public class PurchasesOrderDetailDto
    {
        public int? PurchasesOrderDetailCode { get; set; }
        public int PurchasesOrderCode { get; set; }
        public int ItemCardCode { get; set; }
        public int ItemUnitCode { get; set; }
        public decimal Quantity { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal TotalPrice { get; set; }
        public byte Status { get; set; }
        public DateTime? StatusDate { get; set; }
        public int? StatusBy { get; set; }
        public string? StatusComment { get; set; }

        public Models.ERP.INV.ItemCardDto ItemCard { get; set; }
        public Models.ERP.INV.ItemUnitDto ItemUnit { get; set; }

        public PurchasesOrderDto PurchasesOrder { get; set; }
    }

    /// <summary>
    /// Purchase order header with optional consolidated-request and quotation codes, its item lines
    /// and the store transactions tied to it.
    /// </summary>
    public class PurchasesOrderDto
    {
        public int? PurchasesOrderCode { get; set; }
        public int SupplierCode { get; set; }
        public DateTime PurchasesOrderDate { get; set; }
        public string? Notes { get; set; }
        public DateTime ShipmentDate { get; set; }
        public int? ConslidatedPurchasesRequestCode { get; set; }
        public int? PurchasesQuotationCode { get; set; }
        public byte CurrencyCode { get; set; }
        public byte Status { get; set; }
        public DateTime? StatusDate { get; set; }
        public int? StatusBy { get; set; }
        public string? StatusComment { get; set; }

        public CreateModifyDto Audit { get; set; }

        public Models.ERP.Common.PersonDto Supplier { get; set; }
        public CurrencyListDto Currency { get; set; }
        public List<PurchasesOrderDetailDto> PurchasesOrderDetails { get; set; }
        public List<Models.ERP.INV.StoreTransactionMasterDto> StoreTransactionMasters { get; set; }
        /// <summary>
        /// Recomputed on each read with no setter: PurchasesQuotationCode 7 gives false, null gives
        /// true, so the flag always follows the code.
        /// </summary>
        public bool IsEditable { get { return PurchasesQuotationCode == null; } }

    }

    /// <summary>
    /// Grid form of an order without lines or store transactions. It repeats the IsEditable rule,
    /// so a change to that rule must be made in both classes.
    /// </summary>
    public class PurchasesOrderGridDto
    {
        public int? PurchasesOrderCode { get; set; }
        public int SupplierCode { get; set; }
        public DateTime PurchasesOrderDate { get; set; }
        public string? Notes { get; set; }
        public DateTime ShipmentDate { get; set; }
        public int? ConslidatedPurchasesRequestCode { get; set; }
        public int? PurchasesQuotationCode { get; set; }
        public byte CurrencyCode { get; set; }
        public byte Status { get; set; }
        public DateTime? StatusDate { get; set; }
        public int? StatusBy { get; set; }
        public string? StatusComment { get; set; }

        public CreateModifyDto Audit { get; set; }

        public Models.ERP.Common.PersonDto? Supplier { get; set; }
        public CurrencyListDto? Currency { get; set; }
        public bool IsEditable { get { return PurchasesQuotationCode == null; } }
    }

    /// <summary>
    /// Carries only the order code and status fields, so a status change can be passed without the
    /// rest of the order.
    /// </summary>
    public class PurchasesOrderSignatureDto
    {
        public int PurchasesOrderCode { get; set; }
        public byte Status { get; set; }
        public DateTime? StatusDate { get; set; }
        public int? StatusBy { get; set; }
        public string? StatusComment { get; set; }
    }

    /// <summary>
    /// Lookup row with IsDefault and IsActive flags; nothing here keeps IsDefault unique across
    /// rows.
    /// </summary>
    public class PurchasesQuotationCompareTypeDto
    {
        public int? PurchasesQuotationCompareTypeCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public bool IsDefault { get; set; }
        public bool IsActive { get; set; }
    }

    /// <summary>
    /// References its quotation, whose PurchasesQuotationDetails collection holds this line, so the
    /// two can form a cycle.
    /// </summary>
    public class PurchasesQuotationDetailDto
    {
        public int? PurchasesQuotationDetailCode { get; set; }
        public int PurchasesQuotationCode { get; set; }
        public int ItemCardCode { get; set; }
        public int ItemUnitCode { get; set; }
        public decimal Quantity { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal TotalPrice { get; set; }

        public Models.ERP.INV.ItemCardDto ItemCard { get; set; }
        public Models.ERP.INV.ItemUnitDto ItemUnit { get; set; }

        public PurchasesQuotationDto PurchasesQuotation { get; set; }
    }

    /// <summary>
    /// Unlike on the order, the consolidated request code is a plain int, so an unset value reads
    /// as 0. The payment term is optional, and lines are exposed as ICollection rather than List.
    /// </summary>
    public class PurchasesQuotationDto
    {
        public int? PurchasesQuotationCode { get; set; }
        public int SupplierCode { get; set; }
        public DateTime PurchasesQuotationDate { get; set; }
        public string? Notes { get; set; }
        public DateTime ShipmentDate { get; set; }
        public int ConslidatedPurchasesRequestCode { get; set; }
        public int? PaymentTermCode { get; set; }

        public CreateModifyDto Audit { get; set; }

        public Models.ERP.Common.PersonDto Supplier { get; set; }
        public PaymentTermDto? PaymentTerm { get; set; }
        public ICollection<PurchasesQuotationDetailDto> PurchasesQuotationDetails { get; set; }
    }

    /// <summary>
    /// Purchasing options: whether a receipt permission comes before the invoice, how many of the
    /// five tax columns an invoice uses, and optional discount-account and financial-branch codes.
    /// </summary>
    public class PurchasesSettingDto
    {
        public int? PurchasesSettingCode { get; set; }
        public bool IsReceiptPermissionBeforeInvoice { get; set; }
        public int TaxColumnsCountInPurchasesInvoice { get; set; }
        public int? InvoiceDiscountAccountsChartCode { get; set; }
        public int? FinancialBranchCode { get; set; }

        public CreateModifyDto Audit { get; set; }

        public Models.ERP.GL.AccountsChartListDto InvoiceDiscountAccountsChart { get; set; }
        /// <summary>
        /// The internal setter lets only code in this assembly assign the branch; other code can
        /// only read it.
        /// </summary>
        public Models.ERP.INV.FinancialBranchDto? FinancialBranch { get; internal set; }
    }


    /// <summary>
    /// Checks only the tax-column count, tying it to the five tax slots the invoice and return
    /// types carry.
    /// </summary>
    public class PurchasesSettingValidator : AbstractValidator<PurchasesSettingDto>
    {
        public PurchasesSettingValidator()
        {
            // Accepts 1 through 5, so 0 and 6 both fail. WithMessage attaches the custom text to
            // the last check in the chain, LessThanOrEqualTo, so a value below 1 gets
            // FluentValidation's default message instead.
            RuleFor(x => x.TaxColumnsCountInPurchasesInvoice)
           .GreaterThanOrEqualTo(1)
           .LessThanOrEqualTo(5)
           .WithMessage(Resource.INVCommonRes.TaxColumnsCountInPurchasesInvoiceValueRangeValidation);
        }
    }

    /// <summary>
    /// Per item and unit balance against a purchase order, with English names and optional Arabic
    /// names.
    /// </summary>
    public class StoreTransactionsBalanceByPurchasesOrderDto
    {
        public int ItemCode { get; set; }
        public string ItemNameEn { get; set; }
        public string? ItemNameAr { get; set; }
        public int UnitCode { get; set; }
        public string UnitNameEn { get; set; }
        public string? UnitNameAr { get; set; }
        public decimal ActualQuantity { get; set; }
        public decimal ReceivingQuantity { get; set; }
        /// <summary>
        /// Computed on each read and not clamped: an actual quantity of 10 with 4 received gives 6,
        /// while 12 received gives -2.
        /// </summary>
        public decimal RemainingQuantity { get { return this.ActualQuantity - this.ReceivingQuantity; } }
        public decimal Quantity { get; set; }
        public decimal UnitPrice { get; set; }
    }
}
