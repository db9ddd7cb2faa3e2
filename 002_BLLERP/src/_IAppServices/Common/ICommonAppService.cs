/*
 * Declares shared operations used across modules. They cover lookup lists, financial-year checks,
 * attachment handling, journal generation and cash-transaction settlement. The lookups return
 * LookupDto lists of statuses and types. The attachment members all work on an AttachmentRowDto
 * list together with a destination path. The journal generators turn cash transaction entities
 * into JournalHeader entities for posting. The settlement members go from a cash transaction code
 * to its unpaid invoices or returns, then to a selection matched to the amount, then to a save.
 */
using Models.ERP.Common;
using Models.ERP.GL;
using Models.ERP.INV;
using Models.ERP.PUR;
using SharedKernel.ERP;
using SharedKernel.Global.Dto;

namespace BLL.ERP._IAppServices.Common
{
    public interface ICommonAppService
    {
        /// <summary>
        /// Get All active Nature Item
        /// </summary>
        /// <returns></returns>
        Task<List<NatureItemDto>> GetAllNatureItem();
        /// <summary>
        /// Get All Recipe
        /// </summary>
        /// <returns></returns>
        Task<List<RecipeDto>> GetRecipe();

        /// <summary>
        /// Account chart categories, returned in the same LookupDto shape as the status lookups
        /// below.
        /// </summary>
        List<LookupDto> GetAccountsChartCategories();

        /// <summary>
        /// Get Journal Status 
        /// </summary>
        /// <returns></returns>
        List<LookupDto> GetJournalStatus();

        /// <summary>
        /// Get CashTransaction Target Type
        /// </summary>
        /// <returns></returns>
        List<LookupDto> GetCashTransactionTargetType();

        /// <summary>
        /// Get CashTransaction Type
        /// </summary>
        /// <returns></returns>
        List<LookupDto> GetCashTransactionType();

        /// <summary>
        /// Get Purchases Invoice Status
        /// </summary>
        /// <returns></returns>
        List<LookupDto> GetPurchasesInvoiceStatus();

        /// <summary>
        /// Get Sales Quotation Status 
        /// </summary>
        /// <returns></returns>
        List<LookupDto> GetSalesQuotationStatus();

        /// <summary>
        /// Get Sales Invoice Status 
        /// </summary>
        /// <returns></returns>
        List<LookupDto> GetSalesInvoiceStatus();

        /// <summary>
        /// Get Purchases Quotation compare Types 
        /// </summary>
        /// <returns></returns>
        List<PurchasesQuotationCompareTypeDto> GetPurchasesQuotationCompareTypes();

        /// <summary>
        /// get FinancialYear by Date
        /// </summary>
        /// <param name="currentDate"></param>
        /// <returns></returns>
        FinancialYearDto GetFinancialYearByDate(DateTime currentDate);

        /// <summary>
        /// Receives attachment rows together with the owning record's code and its related row
        /// type, and returns nothing.
        /// </summary>
        void SetAttachmentRowValues(List<AttachmentRowDto> attachmentRows, int code, AttachmentRelatedRowTypeEnum attachmentRelatedRowTypeEnum);
        /// <summary>
        /// Takes the current attachment rows, a separate list of deleted file names and the
        /// destination path.
        /// </summary>
        void SaveAttachmentsFiles(List<AttachmentRowDto> attachmentRows, List<string> deletedAttachmentFiles, string destinationPath);
        void DeleteAttachmentsFiles(List<AttachmentRowDto> attachmentRows, string destinationPath);
        void GetAttachmentFiles(List<AttachmentRowDto> attachmentRows, string destinationPath);
        /// <summary>
        /// Returns a string built from a boolean switch, a year-month integer and a serial number.
        /// </summary>
        string GetYearMonthSerial(bool saveJournalSerialWithDate, int yearMonth, int serial);
        /// <summary>
        /// targetTypeCode is nullable, so a call may carry no target type.
        /// </summary>
        void CashTransactionValidateData(CashTransactionDto model, int? targetTypeCode);
        void ValidateFinancialYearPeriod(DateTime currentDate);
        /// <summary>
        /// The three generators share one parameter list: year, journal type, posting date, English
        /// and Arabic descriptions, audit data and the cash transactions. Each one returns entity
        /// JournalHeader objects rather than DTOs.
        /// </summary>
        List<DAL.ERP.Entities.GL.JournalHeader> GenerateJournalHeaderFromVoucherPaymentForPosting(int financialYearCode, int journalTypeCode, DateTime postingDate, string Description, string ArabicDescription, SharedKernel.Global.Entities.CreateModify audit, List<DAL.ERP.Entities.GL.CashTransaction> cashTransactions);
        List<DAL.ERP.Entities.GL.JournalHeader> GenerateJournalHeaderFromVoucherReceiptForPosting(int financialYearCode, int journalTypeCode, DateTime postingDate, string Description, string ArabicDescription, SharedKernel.Global.Entities.CreateModify audit, List<DAL.ERP.Entities.GL.CashTransaction> cashTransactions);
        List<DAL.ERP.Entities.GL.JournalHeader> GenerateJournalHeaderFromVoucherTransferForPosting(int financialYearCode, int journalTypeCode, DateTime postingDate, string Description, string ArabicDescription, SharedKernel.Global.Entities.CreateModify audit, List<DAL.ERP.Entities.GL.CashTransaction> cashTransactions);

        /// <summary>
        /// Narrows by transaction type, person code and reason code.
        /// </summary>
        List<CashTransactionListDto> GetCashTransactionsNotFullPaid(CashTransactionTypeEnum cashTransactionTypeEnum, int personCode, int cashTransReasonCode);

        /// <summary>
        /// code is optional and defaults to null.
        /// </summary>
        CashTransactionInvoiceReturnDto GetCashTransactionsPayDetails(int cashTransactionCode, int? code = null);

        /// <summary>
        /// The four unpaid-document queries each take a cash transaction code and an
        /// isFillNavigations flag, true by default. Two return customer sales invoices and returns,
        /// and two return supplier purchases invoices and returns.
        /// </summary>
        List<CashTransactionInvoiceReturnDto> GetCustomerUnPaidSalesInvoices(int cashTransactionCode, bool isFillNavigations = true);
        List<CashTransactionInvoiceReturnDto> GetCustomerUnPaidSalesInvoiceReturns(int cashTransactionCode, bool isFillNavigations = true);
        List<CashTransactionInvoiceReturnDto> GetSupplierUnPaidPurchasesInvoices(int cashTransactionCode, bool isFillNavigations = true);
        List<CashTransactionInvoiceReturnDto> GetSupplierUnPaidPurchasesInvoiceReturns(int cashTransactionCode, bool isFillNavigations = true);
        /// <summary>
        /// Takes candidate rows and the transaction, and returns rows of the same type.
        /// </summary>
        List<CashTransactionInvoiceReturnDto> SelectItemsMatchingCashTransactionAmount(List<CashTransactionInvoiceReturnDto> cashTransactionInvoiceReturns, CashTransactionDto model);
        /// <summary>
        /// Returns an int, as the Save methods of the app services do.
        /// </summary>
        int SaveCashTransactionInvoiceReturn(List<CashTransactionInvoiceReturnDto> cashTransactionInvoiceReturns, CashTransactionDto model);
    }
}
