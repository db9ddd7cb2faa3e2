/*
 * Gives branch and client settings taken from ConnectionManager and builds the document-center
 * folder paths from ErpPhysicalPath. Each folder property is built from the one above it:
 * DcRootFolder, then BranchFolder, then ModuleFolder, then one folder per document type.
 */
namespace DAL.ERP.ApplicationContext;

public class AppConfiguration
{
    /// <summary>
    /// Read by every folder property below, so set it before any of them is used; if it is null, C#
    /// concatenation treats it as empty and DcRootFolder becomes just "_DC".
    /// </summary>
    public static string ErpPhysicalPath;
    public static string ErpPublishURL;

    public AppConfiguration()
    {
        // The branch connection string is read once, when the object is built, so later changes in
        // ConnectionManager do not reach this instance.
        SqlConnectionString = ConnectionManager.BranchConnectionString;
    }

    /// <summary>
    /// As a .NET numeric format this pads a code to seven digits, for example 42 becomes "0000042".
    /// </summary>
    public static string StringUserCodeFormat => "0000000";

    public static int ClientCode => ConnectionManager.ClientCode;

    public static string BranchName => ConnectionManager.Branch.Name;

    public static int BranchId => ConnectionManager.BranchId;

    public string SqlConnectionString { get; set; }

    public static string CountryCode => ConnectionManager.CountryCode;


    public static string DCenterFolderName => ConnectionManager.Branch.DCenterFolderName;

    public static string DcRootFolder => ErpPhysicalPath + "_DC";
    public static string BranchFolder => DcRootFolder + "/" + DCenterFolderName;
    public static string TempArchiveFolder => BranchFolder + "/TempArchive/";
    public static string ModuleFolder => BranchFolder + "/GL/";

    /// <summary>
    /// ModuleFolder already ends in a slash, so with ErpPhysicalPath "C:/Erp" and folder name "B1"
    /// this gives "C:/Erp_DC/B1/GL//JournalEntry/".
    /// </summary>
    public static string JournalEntryFolder => ModuleFolder + "/JournalEntry/";
    public static string VouchersReceiptFolder => ModuleFolder + "/VouchersReceipt/";
    public static string VouchersPaymentFolder => ModuleFolder + "/VouchersPayment/";
    public static string VouchersTransferFolder => ModuleFolder + "/VouchersTransfer/";
    public static string ExpenseDueFolder => ModuleFolder + "/ExpenseDue/";
    public static string ChequesFolder => ModuleFolder + "/Cheques/";
}
