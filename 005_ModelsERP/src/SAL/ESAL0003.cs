/*
 * Models a sales invoice as a header with item lines, journal header links and cash transactions,
 * plus a grid shape and a code-and-names list shape. Each line works out its discounted unit price
 * on read from UnitPrice, DiscountRate and UnitDiscountValue. Every other amount, including line
 * totals, header taxes and net price, is a stored value. Tax data sits in five fixed slots on both
 * line and header.
 */
using Models.ERP.Common;
using Models.ERP.GL;
using Models.ERP.INV;
using Models.ERP.PUR;
using SharedKernel.Global.Dto;
namespace Models.ERP.SAL;

#region Detail
public class SalesInvoiceDetailDto
{
    public int? SalesInvoiceDetailCode { get; set; }
    public int SalesInvoiceCode { get; set; }
    public int CostCenterChartCode { get; set; }
    public int StoreCode { get; set; }
    public int ItemCardCode { get; set; }
    public int ItemUnitCode { get; set; }
    public string? ItemCardName { get; set; } = default!;
    public string? ItemUnitName { get; set; } = default!;
    public decimal Quantity { get; set; }
    public decimal Count { get; set; }
    public decimal UnitPrice { get; set; }
    /// <summary>
    /// Derived on read as UnitPrice minus UnitDiscountValueNet, so a price of 50 with a net
    /// discount of 5 gives 45. A discount above the price gives a negative result, e.g. 50 less 60
    /// is -10.
    /// </summary>
    public decimal UnitPriceAfterDiscount => UnitPrice - UnitDiscountValueNet;
    /// <summary>
    /// A positive DiscountRate wins and is used as a multiplier, so 50 at rate 0.1 gives 5. At zero
    /// or below, the fixed UnitDiscountValue is used instead, so rate 0 and value 3 gives 3. A rate
    /// of 10 is read as ten times the price, giving 500.
    /// </summary>
    public decimal UnitDiscountValueNet => DiscountRate > 0 ? UnitPrice * DiscountRate : UnitDiscountValue;
    public int DiscountTypeCode { get; set; }
    public decimal DiscountRate { get; set; }
    public decimal UnitDiscountValue { get; set; }
    /// <summary>
    /// QuantityDiscountValue, QuantityPrice and TotalPrice are plain stored values; nothing in this
    /// type derives them from the computed unit figures above.
    /// </summary>
    public decimal QuantityDiscountValue { get; set; }
    public decimal QuantityPrice { get; set; }
    /// <summary>
    /// Slot 1 has a non-nullable code that reads 0 when unset, while slots 2 to 5 take null; each
    /// slot keeps its own rate and value side by side.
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
    /// Back reference to the owning header; when it is filled and that header's SalesInvoiceDetails
    /// holds this line, the objects form a cycle.
    /// </summary>
    public SalesInvoiceDto? SalesInvoice { get; set; }
    public CostCenterChartDto? CostCenterChart { get; set; }
    public StoreDto? Store { get; set; }
    public ItemCardDto? ItemCard { get; set; }
    public ItemUnitDto? ItemUnit { get; set; }
    public DiscountTypeDto? DiscountType { get; set; }
    public TaxesTypeListDto? Tax1Type { get; set; }
    public TaxesTypeListDto? Tax2Type { get; set; }
    public TaxesTypeListDto? Tax3Type { get; set; }
    public TaxesTypeListDto? Tax4Type { get; set; }
    public TaxesTypeListDto? Tax5Type { get; set; }
}
#endregion

#region Header

public class SalesInvoiceDto
{
    public int? SalesInvoiceCode { get; set; }
    public int SalesInvoiceSerial { get; set; }
    /// <summary>
    /// Both are optional links; the grid shape tests SalesOrderCode for null to set IsSalesOrder.
    /// </summary>
    public int? SalesOrderCode { get; set; }
    public int? PriceListCode { get; set; }
    public int CustomerCode { get; set; }
    public int CostCenterChartCode { get; set; }
    public int PaymentTermCode { get; set; }
    public DateTime SalesInvoiceDate { get; set; }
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
    /// <summary>
    /// Header discount totals are stored. Nothing here ties InvoiceDiscountValue to
    /// InvoiceDiscountRate, or NetPrice and TotalPrice to the line amounts.
    /// </summary>
    public decimal InvoiceItemsDiscountValue { get; set; }
    public decimal InvoiceDiscountRate { get; set; }
    public decimal InvoiceDiscountValue { get; set; }
    public decimal NetPrice { get; set; }
    public decimal TotalPrice { get; set; }
    public decimal PaidAmount { get; set; }
    public byte Status { get; set; }
    public DateTime StatusDate { get; set; }
    public int StatusBy { get; set; }
    public CreateModifyDto? Audit { get; set; }
    public SalesOrderDto? SalesOrder { get; set; }
    public PriceListListDto? PriceList { get; set; }
    public PersonDto? Customer { get; set; }
    public CostCenterChartDto? CostCenterChart { get; set; }
    public PaymentTermDto? PaymentTerm { get; set; }
    public TaxesTypeListDto? Tax1Type { get; set; }
    public TaxesTypeListDto? Tax2Type { get; set; }
    public TaxesTypeListDto? Tax3Type { get; set; }
    public TaxesTypeListDto? Tax4Type { get; set; }
    public TaxesTypeListDto? Tax5Type { get; set; }
    public CurrencyListDto? Currency { get; set; }
    public List<SalesInvoiceDetailDto>? SalesInvoiceDetails { get; set; }
    public List<SalesInvoiceJournalHeaderDto>? SalesInvoiceJournalHeaders { get; set; }
    /// <summary>
    /// The same CashTransactionInvoiceReturnDto type also appears on the return header, so one list
    /// type serves both invoices and returns.
    /// </summary>
    public List<CashTransactionInvoiceReturnDto>? CashTransactionInvoiceReturns { get; set; }
    public SalesSettingDto? SalesSetting { get; set; }
}
#endregion
#region grid
/// <summary>
/// Adds TotalAdditionalCosts, IsEditable and JournalHeaderCode, which the full header lacks. Drops
/// the order, price list, lines, cash transactions and settings objects.
/// </summary>
public class SalesInvoiceGridDto
{
    public int? SalesInvoiceCode { get; set; }
    public int SalesInvoiceSerial { get; set; }
    public int? SalesOrderCode { get; set; }
    public int? PriceListCode { get; set; }
    public int CustomerCode { get; set; }
    public int CostCenterChartCode { get; set; }
    public int PaymentTermCode { get; set; }
    public DateTime SalesInvoiceDate { get; set; }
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
    /// Derived on read, true whenever SalesOrderCode holds any value, including 0.
    /// </summary>
    public bool IsSalesOrder => SalesOrderCode != null;
    public bool IsEditable { get; set; }
    public int JournalHeaderCode { get; set; }
    public CreateModifyDto? Audit { get; set; }
    public PersonDto? Customer { get; set; }
    public CostCenterChartDto? CostCenterChart { get; set; }
    public PaymentTermDto? PaymentTerm { get; set; }
    public TaxesTypeListDto? Tax1Type { get; set; }
    public TaxesTypeListDto? Tax2Type { get; set; }
    public TaxesTypeListDto? Tax3Type { get; set; }
    public TaxesTypeListDto? Tax4Type { get; set; }
    public TaxesTypeListDto? Tax5Type { get; set; }
    public CurrencyListDto? Currency { get; set; }
    /// <summary>
    /// Uses the grid variant of the journal link, so nested journal headers stay in their grid
    /// shape too.
    /// </summary>
    public List<SalesInvoiceJournalHeaderGridDto>? SalesInvoiceJournalHeaders { get; set; }
}
#endregion
#region list
public class SalesInvoiceListDto
{
    public int SalesInvoiceCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
}
#endregion

#region SalesInvoiceJournalHeader

/// <summary>
/// Links an invoice to a journal header by code, with the posting date kept on the link; an invoice
/// may hold several through SalesInvoiceJournalHeaders.
/// </summary>
public class SalesInvoiceJournalHeaderDto
{
    public int? SalesInvoiceJournalHeaderCode { get; set; }
    public int SalesInvoiceCode { get; set; }
    public int JournalHeaderCode { get; set; }
    public DateTime PostingDate { get; set; }
    public SalesInvoiceDto? SalesInvoice { get; set; }
    public JournalHeaderDto? JournalHeader { get; set; }
}

public class SalesInvoiceJournalHeaderGridDto
{
    public int? SalesInvoiceJournalHeaderCode { get; set; }
    public int SalesInvoiceCode { get; set; }
    public int JournalHeaderCode { get; set; }
    public DateTime PostingDate { get; set; }
    public JournalHeaderGridDto? JournalHeader { get; set; }
}
#endregion
