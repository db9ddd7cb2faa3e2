/*
 * Models sales orders as a header with item lines, a grid shape without the lines or quotation
 * object, and a code-and-names list shape. A per-item balance row tracks quantities against an
 * order. That row derives its remaining quantity on each read from two stored quantities; every
 * other amount in the file, such as a line's TotalPrice, is stored as given.
 */
using Models.ERP.Common;
using Models.ERP.INV;
using Models.ERP.PUR;
using SharedKernel.Global.Dto;

namespace Models.ERP.SAL;

#region SalesOrderDetail
public class SalesOrderDetailDto
{
    public int? SalesOrderDetailCode { get; set; }
    public int SalesOrderCode { get; set; }
    public int ItemCardCode { get; set; }
    public int ItemUnitCode { get; set; }
    /// <summary>
    /// TotalPrice is not derived from Quantity and UnitPrice here; 3 at 20 yields 60 only if that
    /// value is stored.
    /// </summary>
    public decimal Quantity { get; set; }
    public decimal UnitPrice { get; set; }
    public decimal TotalPrice { get; set; }
    public SalesOrderDto? SalesOrder { get; set; }
    public ItemCardDto? ItemCard { get; set; }
    public ItemUnitDto? ItemUnit { get; set; }
}
#endregion
#region SalesOrder
public class SalesOrderDto
{
    public int? SalesOrderCode { get; set; }
    public DateTime SalesOrderDate { get; set; }
    public int CustomerCode { get; set; }
    public int PaymentTermCode { get; set; }
    /// <summary>
    /// A plain int, so every order carries a quotation code that reads 0 when unset. The grid shape
    /// keeps the code but not the SalesQuotation object.
    /// </summary>
    public int SalesQuotationCode { get; set; }
    public byte CurrencyCode { get; set; }
    public string? Notes { get; set; }
    public CreateModifyDto? Audit { get; set; }
    public PersonDto? Customer { get; set; }
    public PaymentTermDto? PaymentTerm { get; set; }
    public SalesQuotationDto? SalesQuotation { get; set; }
    public CurrencyListDto? Currency { get; set; }
    public List<SalesOrderDetailDto>? SalesOrderDetails { get; set; }
}
#endregion
#region grid
/// <summary>
/// Read shape for the paged list of sales orders.
/// </summary>
public class SalesOrderGridDto
{
    public int? SalesOrderCode { get; set; }
    public DateTime SalesOrderDate { get; set; }
    public int CustomerCode { get; set; }
    public int PaymentTermCode { get; set; }
    public int SalesQuotationCode { get; set; }
    public byte CurrencyCode { get; set; }
    public string? Notes { get; set; }
    public CreateModifyDto? Audit { get; set; }
    public PersonDto? Customer { get; set; }
    public PaymentTermDto? PaymentTerm { get; set; }
    public CurrencyListDto? Currency { get; set; }
}
#endregion
#region list
public class SalesOrderListDto
{
    /// <summary>
    /// A non-nullable key, unlike the nullable key on the header and grid shapes.
    /// </summary>
    public int SalesOrderCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
}
#endregion
#region StoreTransactionsBalanceBySalesOrder
/// <summary>
/// Per-item issuing balance for a sales order, the sales counterpart of
/// StoreTransactionsBalanceByPurchasesOrderDto.
/// </summary>
public class StoreTransactionsBalanceBySalesOrderDto
{
    public int ItemCode { get; set; }
    public string ItemNameEn { get; set; }
    public string? ItemNameAr { get; set; }
    public int UnitCode { get; set; }
    public string UnitNameEn { get; set; }
    public string? UnitNameAr { get; set; }
    /// <summary>
    /// Nothing clamps the difference these two feed into RemainingQuantity, so an ActualQuantity of
    /// 4 and a ReceivingQuantity of 6 reads as -2.
    /// </summary>
    public decimal ActualQuantity { get; set; }
    public decimal ReceivingQuantity { get; set; }
    /// <summary>
    /// Computed on read: ordered minus already issued, e.g. 10 ordered and 4 issued gives 6.
    /// </summary>
    public decimal RemainingQuantity { get { return this.ActualQuantity - this.ReceivingQuantity; } }
    /// <summary>
    /// Quantity and UnitPrice stand apart from the two quantities above and do not enter
    /// RemainingQuantity.
    /// </summary>
    public decimal Quantity { get; set; }
    public decimal UnitPrice { get; set; }
}
#endregion
