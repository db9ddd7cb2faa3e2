using Models.ERP.Common;
using Models.ERP.INV;
using Models.ERP.PUR;
using SharedKernel.Global.Dto;

namespace Models.ERP.SAL;

#region SalesQuotationDetail
/// <summary>
/// One quotation line; TotalPrice is recomputed as UnitPrice times Quantity when the quotation is
/// saved.
/// </summary>
public class SalesQuotationDetailDto
{
    public int? SalesQuotationDetailCode { get; set; }
    public int SalesQuotationCode { get; set; }
    public int ItemCardCode { get; set; }
    public int ItemUnitCode { get; set; }
    public decimal Quantity { get; set; }
    public decimal UnitPrice { get; set; }
    public decimal TotalPrice { get; set; }
    public SalesQuotationDto? SalesQuotation { get; set; }
    public ItemCardDto? ItemCard { get; set; }
    public ItemUnitDto? ItemUnit { get; set; }
}
#endregion
#region SalesQuotation
/// <summary>
/// Sales quotation header; it is stored with Status 0 and can be edited only while its stored
/// status is still 0.
/// </summary>
public class SalesQuotationDto
{
    public int? SalesQuotationCode { get; set; }
    public DateTime SalesQuotationDate { get; set; }
    public int CustomerCode { get; set; }
    public int PaymentTermCode { get; set; }
    public int? PriceListCode { get; set; }
    public string? Notes { get; set; }
    public byte Status { get; set; }
    public DateTime StatusDate { get; set; }
    public int StatusBy { get; set; }
    public CreateModifyDto? Audit { get; set; }
    public PersonDto? Customer { get; set; }
    public PaymentTermDto? PaymentTerm { get; set; }
    public PriceListListDto? PriceList { get; set; }
    public List<SalesQuotationDetailDto>? SalesQuotationDetails { get; set; }
}
#endregion
#region grid
/// <summary>
/// Read shape for the paged list of sales quotations.
/// </summary>
public class SalesQuotationGridDto
{
    public int? SalesQuotationCode { get; set; }
    public DateTime SalesQuotationDate { get; set; }
    public int CustomerCode { get; set; }
    public int PaymentTermCode { get; set; }
    public int? PriceListCode { get; set; }
    public string? Notes { get; set; }
    public byte Status { get; set; }
    public DateTime StatusDate { get; set; }
    public int StatusBy { get; set; }
    public CreateModifyDto? Audit { get; set; }
    public PersonDto? Customer { get; set; }
    public PaymentTermDto? PaymentTerm { get; set; }
    public PriceListListDto? PriceList { get; set; }
}
#endregion
#region list
public class SalesQuotationListDto
{
    public int SalesQuotationCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
}
#endregion
