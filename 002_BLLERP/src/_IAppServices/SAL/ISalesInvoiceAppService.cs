using DAL.ERP.Model.SAL;
using Models.ERP.GL;
using Models.ERP.SAL;
using SST.ExtensionMethods.Paging;
using System.Collections.Generic;

namespace BLL.ERP._IAppServices.SAL
{
    /// <summary>
    /// Declares the sales invoice contract, matching the purchases one: serial number,
    /// initialization, turning order details into invoice details, lookups and searches, save,
    /// remove, status change and journal header save and cancel, and unpaid invoices for a cash
    /// transaction. The last three write methods take the whole invoice DTO.
    /// </summary>
    public interface ISalesInvoiceAppService : ILogData
    {
        int GetSalesInvoiceSerial();
        List<SalesInvoiceDetailDto> GetSalesInvoiceDetails(int purchasesInvoiceCode);
        /// <summary>
        /// The model is optional and defaults to null.
        /// </summary>
        SalesInvoiceDto InitializeSalesInvoice(SalesInvoiceDto model = null);
        List<SalesInvoiceDetailDto> GetOrderDetailsAsInvoiceDetails(int purchasesOrderCode);
        SalesInvoiceDto GetById(int id);
        List<SalesInvoiceListDto> GetSalesInvoices(int customerCode, int? status);
        List<SalesInvoiceDto> SearchSalesInvoices(SearchSalesInvoiceModel search);
        /// <summary>
        /// The same search model feeds both the full DTO list and the paged grid result.
        /// </summary>
        PagingResult<SalesInvoiceGridDto> SearchSalesInvoicesPaged(SearchSalesInvoiceModel search);
        int Save(SalesInvoiceDto model, int id = 0);
        int Remove(int id);
        int ChangeInvoiceStatus(SalesInvoiceDto value);
        int SaveInvoiceJournalHeader(SalesInvoiceDto value);
        int CancelInvoiceJournalHeader(SalesInvoiceDto value);
        /// <summary>
        /// Keyed by a cash transaction code, returning a GL model DTO.
        /// </summary>
        List<CashTransactionInvoiceReturnDto> GetCustomerUnPaidInvoices(int cashTransactionCode);
    }
}
