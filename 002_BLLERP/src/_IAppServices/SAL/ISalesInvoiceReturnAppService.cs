using DAL.ERP.Model.SAL;
using Models.ERP.GL;
using Models.ERP.SAL;
using SST.ExtensionMethods.Paging;
using System.Collections.Generic;

namespace BLL.ERP._IAppServices.SAL
{
    /// <summary>
    /// Declares the sales invoice return contract: details, lookup, list and paged searches, save
    /// and remove, a return built from an invoice, status change, journal header save and cancel,
    /// and unpaid returns.
    /// </summary>
    public interface ISalesInvoiceReturnAppService : ILogData
    {
        List<SalesInvoiceReturnDetailDto> GetSalesInvoiceReturnDetails(int salesInvoiceCode);
        SalesInvoiceReturnDto GetById(int id);
        /// <summary>
        /// Shares the sales invoice search model.
        /// </summary>
        List<SalesInvoiceReturnDto> SearchSalesInvoiceReturns(SearchSalesInvoiceModel search);
        PagingResult<SalesInvoiceReturnGridDto> SearchSalesInvoiceReturnsPaged(SearchSalesInvoiceModel search);
        int Save(SalesInvoiceReturnDto model, int id = 0);
        int Remove(int id);
        SalesInvoiceReturnDto GetSalesInvoiceForReturn(int salesInvoiceCode);
        int ChangeInvoiceReturnStatus(SalesInvoiceReturnDto model);
        int SaveInvoiceReturnJournalHeader(SalesInvoiceReturnDto model);
        int CancelInvoiceReturnJournalHeader(SalesInvoiceReturnDto model);
        /// <summary>
        /// Keyed by a cash transaction code rather than a customer code.
        /// </summary>
        List<CashTransactionInvoiceReturnDto> GetCustomerUnPaidInvoiceReturns(int cashTransactionCode);
    }
}
