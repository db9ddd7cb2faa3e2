/*
 * Adds journal serial, status and actual-number criteria to everything inherited from
 * SearchGLMasterModel.
 */
namespace DAL.ERP.Model;
public class SearchJournalHeaderModel : SearchGLMasterModel
{
    public int? SrchJournalHeaderSerial { get; set; }
    public int? SrchJournalTypeFinancialBranchSerial { get; set; }
    /// <summary>
    /// The only reference-typed criterion here; with no initializer it starts as null.
    /// </summary>
    public string SrchActualNumber { get; set; }
    public int? SrchJournalStatus { get; set; }
}
