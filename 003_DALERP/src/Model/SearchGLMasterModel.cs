/*
 * Holds the general-ledger criteria inherited by the cash transaction and journal header models,
 * layered on QuickSearchDto.
 */
using SharedKernel.Global.Dto;

namespace DAL.ERP.Model;
public class SearchGLMasterModel : QuickSearchDto
{
    public int? SrchFinancialYearCode { get; set; }
    public int? SrchFinancialBranchCode { get; set; }
    public int? SrchJournalTypeCode { get; set; }
    public DateTime? SrchDateFrom { get; set; }
    public DateTime? SrchDateTo { get; set; }
    public double? SrchAmountFrom { get; set; }
    public double? SrchAmountTo { get; set; }
    /// <summary>
    /// Typed byte?, like the currency code in SafeSearchModel.
    /// </summary>
    public byte? SrchCurrencyCode { get; set; }
    public int? SrchYearMonth { get; set; }
}
