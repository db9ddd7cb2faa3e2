/*
 * Extends QuickSearchDto with twelve nullable criteria: an accounts chart code and category, an
 * amount pair, a financial branch, and codes for supplier, customer, safe, bank account, employee,
 * expense and fixed asset.
 */
using SharedKernel.Global.Dto;

namespace DAL.ERP.Model;
public class SearchOpeningBalanceModel : QuickSearchDto
{
    public int? SrchAccountsChartCode { get; set; }
    /// <summary>
    /// Amounts are double?, matching SearchExpenseDueModel and SearchGLMasterModel.
    /// </summary>
    public double? SrchFromAmount { get; set; }
    public double? SrchToAmount { get; set; }
    public int? SrchFinancialBranchCode { get; set; }
    public int? SrchAccountsChartCategoryCode { get; set; }
    public int? SrchSupplierCode { get; set; }
    public int? SrchCustomerCode { get; set; }
    public int? SrchSafeCode { get; set; }
    public int? SrchBankAccountCode { get; set; }
    public int? SrchEmployeeCode { get; set; }
    public int? SrchExpenseCode { get; set; }
    public int? SrchFixedAssetCode { get; set; }
}
