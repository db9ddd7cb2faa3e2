/*
 * Derives from SearchGLMasterModel and adds a transaction type code, a serial pair and nullable
 * codes for safe, bank account, supplier, customer, expense and accounts chart.
 */
namespace DAL.ERP.Model;
public class SearchCashTransactionModel : SearchGLMasterModel
{
    public int? SrchCashTransactionTypeCode { get; set; }
    /// <summary>
    /// SrchSerialFrom and SrchSerialTo are separate nullable values, so either can be set without
    /// the other.
    /// </summary>
    public int? SrchSerialFrom { get; set; }
    public int? SrchSerialTo { get; set; }
    public int? SrchSafeCode { get; set; }
    public int? SrchBanksAccountCode { get; set; }
    public int? SrchSupplierCode { get; set; }
    public int? SrchCustomerCode { get; set; }
    public int? SrchExpenseCode { get; set; }
    public int? SrchAccountsChartCode { get; set; }
    /// <summary>
    /// IsPosting is not nullable and defaults to false.
    /// </summary>
    public bool IsPosting { get; set; }
}
