/*
 * Extends QuickSearchDto directly rather than SearchGLMasterModel. For that reason it declares its
 * own financial branch and journal type codes beside its expense date and amount pairs.
 */
using SharedKernel.Global.Dto;

namespace DAL.ERP.Model;
public class SearchExpenseDueModel : QuickSearchDto
{
    public DateTime? SrchExpenseDateFrom { get; set; }
    public DateTime? SrchExpenseDateTo { get; set; }
    public int? SrchDueAccountsChartCode { get; set; }
    public double? SrchFromAmount { get; set; }
    public double? SrchToAmount { get; set; }
    public int? SrchFinancialBranchCode { get; set; }
    public int? SrchJournalTypeCode { get; set; }
    /// <summary>
    /// A plain bool, so it is false unless set.
    /// </summary>
    public bool IsPosting { get; set; }
}
