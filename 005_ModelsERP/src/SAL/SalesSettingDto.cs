using SharedKernel.Global.Dto;

namespace Models.ERP.SAL;

#region SalesSetting
/// <summary>
/// Sales options; TaxColumnsCountInSalesInvoice decides how many of the five tax columns a sales
/// invoice uses.
/// </summary>
public class SalesSettingDto
{
    public int? SalesSettingCode { get; set; }
    public bool IsDisbursementPermissionBeforeInvoice { get; set; }
    public int TaxColumnsCountInSalesInvoice { get; set; }
    public int? InvoiceDiscountAccountsChartCode { get; set; }
    public int? FinancialBranchCode { get; set; }
    public CreateModifyDto? Audit { get; set; }
    public Models.ERP.GL.AccountsChartListDto? InvoiceDiscountAccountsChart { get; set; }
    public Models.ERP.INV.FinancialBranchDto? FinancialBranch { get; internal set; }
}
#endregion
