/*
 * Derives from SearchGLMasterModel, so it carries every general-ledger criterion plus
 * QuickSearchDto's fields. It adds nullable safe, bank account, supplier and customer codes.
 */
namespace DAL.ERP.Model;
public class SearchCashTransactionInvoiceReturnModel : SearchGLMasterModel
{
    public int? SrchSafeCode { get; set; }
    public int? SrchBanksAccountCode { get; set; }
    public int? SrchSupplierCode { get; set; }
    public int? SrchCustomerCode { get; set; }
    /// <summary>
    /// Unlike the nullable codes, IsCollect and IsPay are plain bools and start as false.
    /// </summary>
    public bool IsCollect { get; set; }
    public bool IsPay { get; set; }
}
