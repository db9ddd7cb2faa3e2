/*
 * Models a sales invoice return in the same pattern as the invoice: a header with return lines,
 * journal links and cash transactions, plus a grid shape and a code-and-names list shape. Each
 * return line points back to the invoice line it returns through SalesInvoiceDetailCode. The
 * header points to the invoice through a non-nullable SalesInvoiceCode. Unlike invoice lines,
 * return lines have no discount rate and compute nothing; every amount is stored as given.
 */
using Models.ERP.Common;
using Models.ERP.GL;
using Models.ERP.INV;
using SharedKernel.Global.Dto;
namespace Models.ERP.SAL;

#region Detail
public class SalesInvoiceReturnDetailDto
{
    public int? SalesInvoiceReturnDetailCode { get; set; }
    public int SalesInvoiceReturnCode { get; set; }
    /// <summary>
    /// Plain int, so every return line carries a link to an invoice line, reading 0 when unset.
    /// </summary>
    public int SalesInvoiceDetailCode { get; set; }
    public int CostCenterChartCode { get; set; }
    public int StoreCode { get; set; }
    public int ItemCardCode { get; set; }
    public int ItemUnitCode { get; set; }
    public string? ItemCardName { get; set; } = default!;
    public string? ItemUnitName { get; set; } = default!;
    /// <summary>
    /// Quantity, QuantityReturned and QuantityInvoiced sit side by side, and no member here derives
    /// one from another. A figure such as 10 invoiced less 4 returned is not computed in this type.
    /// </summary>
    public decimal Quantity { get; set; }
    public decimal QuantityReturned { get; set; }
    public decimal QuantityInvoiced { get; set; }
    public decimal Count { get; set; }
    public decimal UnitPrice { get; set; }
    /// <summary>
    /// Only a fixed unit discount is kept; there is no DiscountRate and no computed net price as on
    /// SalesInvoiceDetailDto.
    /// </summary>
    public decimal UnitDiscountValue { get; set; }
    public decimal QuantityDiscountValue { get; set; }
    public decimal QuantityPrice { get; set; }
    /// <summary>
    /// Same five tax slots as the invoice line: slot 1's code is a plain int, and slots 2 to 5 are
    /// nullable.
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
    public SalesInvoiceReturnDto? SalesInvoiceReturn { get; set; }
    public CostCenterChartDto? CostCenterChart { get; set; }
    public StoreDto? Store { get; set; }
    public ItemCardDto? ItemCard { get; set; }
    public ItemUnitDto? ItemUnit { get; set; }
    public TaxesTypeListDto? Tax1Type { get; set; }
    public TaxesTypeListDto? Tax2Type { get; set; }
    public TaxesTypeListDto? Tax3Type { get; set; }
    public TaxesTypeListDto? Tax4Type { get; set; }
    public TaxesTypeListDto? Tax5Type { get; set; }
    /// <summary>
    /// Serial and IsSelected have no counterpart on the invoice line shape; IsSelected is a plain
    /// flag defaulting to false.
    /// </summary>
    public int Serial { get; set; }
    public bool IsSelected { get; set; }
}

#endregion

#region Header

public class SalesInvoiceReturnDto
{
    public int? SalesInvoiceReturnCode { get; set; }
    /// <summary>
    /// A plain int, unlike the nullable SalesOrderCode on the invoice, so each return names one
    /// invoice.
    /// </summary>
    public int SalesInvoiceCode { get; set; }
    public int SalesInvoiceReturnSerial { get; set; }
    public DateTime SalesInvoiceReturnDate { get; set; }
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
    /// The return header has no InvoiceItemsDiscountValue. Its discount, net and total amounts are
    /// stored values, and nothing here ties them to the lines.
    /// </summary>
    public decimal InvoiceDiscountRate { get; set; }
    public decimal InvoiceDiscountValue { get; set; }
    public decimal NetPrice { get; set; }
    public decimal TotalPrice { get; set; }
    public decimal PaidAmount { get; set; }
    public byte Status { get; set; }
    public DateTime StatusDate { get; set; }
    public int StatusBy { get; set; }
    /// <summary>
    /// CustomerCode sits on the return itself, with no Customer object alongside it.
    /// </summary>
    public int CustomerCode { get; set; }
    public CreateModifyDto? Audit { get; set; }
    public SalesInvoiceDto? SalesInvoice { get; set; }
    public TaxesTypeListDto? Tax1Type { get; set; }
    public TaxesTypeListDto? Tax2Type { get; set; }
    public TaxesTypeListDto? Tax3Type { get; set; }
    public TaxesTypeListDto? Tax4Type { get; set; }
    public TaxesTypeListDto? Tax5Type { get; set; }
    public CurrencyListDto? Currency { get; set; }
    public List<SalesInvoiceReturnDetailDto>? SalesInvoiceReturnDetails { get; set; }
    public List<SalesInvoiceReturnJournalHeaderDto>? SalesInvoiceReturnJournalHeaders { get; set; }
    /// <summary>
    /// Shares the cash transaction type with SalesInvoiceDto.CashTransactionInvoiceReturns.
    /// </summary>
    public List<CashTransactionInvoiceReturnDto>? CashTransactionInvoiceReturns { get; set; }
    public SalesSettingDto? SalesSetting { get; set; }
}
#endregion
#region grid
/// <summary>
/// Adds IsEditable and JournalHeaderCode and drops the lines, cash transactions and settings. The
/// invoice is nested in its grid shape.
/// </summary>
public class SalesInvoiceReturnGridDto
{
    public int? SalesInvoiceReturnCode { get; set; }
    public int SalesInvoiceCode { get; set; }
    public int SalesInvoiceReturnSerial { get; set; }
    public DateTime SalesInvoiceReturnDate { get; set; }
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
    public CreateModifyDto? Audit { get; set; }
    /// <summary>
    /// Uses SalesInvoiceGridDto rather than the full invoice, so a listed return carries the
    /// invoice's grid fields, among them IsSalesOrder.
    /// </summary>
    public SalesInvoiceGridDto? SalesInvoice { get; set; }
    public TaxesTypeListDto? Tax1Type { get; set; }
    public TaxesTypeListDto? Tax2Type { get; set; }
    public TaxesTypeListDto? Tax3Type { get; set; }
    public TaxesTypeListDto? Tax4Type { get; set; }
    public TaxesTypeListDto? Tax5Type { get; set; }
    public CurrencyListDto? Currency { get; set; }
    public List<SalesInvoiceReturnJournalHeaderGridDto>? SalesInvoiceReturnJournalHeaders { get; set; }
}
#endregion
#region list
public class SalesInvoiceReturnListDto
{
    /// <summary>
    /// The key is non-nullable here, unlike the nullable key on the other return shapes.
    /// </summary>
    public int SalesInvoiceReturnCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
}
#endregion

#region SalesInvoiceReturnJournalHeader
/// <summary>
/// Links a return to a journal header by code, with the posting date on the link; a return may hold
/// several through SalesInvoiceReturnJournalHeaders.
/// </summary>
public class SalesInvoiceReturnJournalHeaderDto
{
    public int? SalesInvoiceReturnJournalHeaderCode { get; set; }
    public int SalesInvoiceReturnCode { get; set; }
    public int JournalHeaderCode { get; set; }
    public DateTime PostingDate { get; set; }
    public SalesInvoiceReturnDto? SalesInvoiceReturn { get; set; }
    public JournalHeaderDto? JournalHeader { get; set; }
}

/// <summary>
/// Grid form of the link: it drops the return object and nests the journal header in its grid
/// shape.
/// </summary>
public class SalesInvoiceReturnJournalHeaderGridDto
{
    public int? SalesInvoiceReturnJournalHeaderCode { get; set; }
    public int SalesInvoiceReturnCode { get; set; }
    public int JournalHeaderCode { get; set; }
    public DateTime PostingDate { get; set; }
    public JournalHeaderGridDto? JournalHeader { get; set; }
}
#endregion
