/*
 * Declares the purchases invoice return contract, matching the invoice one: details, lookup, list
 * and paged searches, save and remove, status change, and journal header save and cancel. Unpaid
 * returns are fetched for a cash transaction.
 */
using DAL.ERP.Model.PUR;
using Models.ERP.GL;
using Models.ERP.PUR;
using SST.ExtensionMethods.Paging;
using System.Collections.Generic;

namespace BLL.ERP._IAppServices.PUR
{
    public interface IPurchasesInvoiceReturnAppService : ILogData
    {
        List<PurchasesInvoiceReturnDetailDto> GetPurchasesInvoiceReturnDetails(int purchasesInvoiceCode);
        PurchasesInvoiceReturnDto GetById(int id);
        /// <summary>
        /// Shares the search model used for purchases invoices rather than having one of its own.
        /// </summary>
        List<PurchasesInvoiceReturnDto> SearchPurchasesInvoiceReturns(SearchPurchasesInvoiceModel search);
        PagingResult<PurchasesInvoiceReturnGridDto> SearchPurchasesInvoiceReturnsPaged(SearchPurchasesInvoiceModel search);
        int Save(PurchasesInvoiceReturnDto model, int id = 0);
        int Remove(int id);
        /// <summary>
        /// Takes an invoice code and returns a return DTO built for that invoice, not an id.
        /// </summary>
        PurchasesInvoiceReturnDto GetPurchasesInvoiceForReturn(int purchasesInvoiceCode);
        int ChangeInvoiceReturnStatus(PurchasesInvoiceReturnDto model);
        int SaveInvoiceReturnJournalHeader(PurchasesInvoiceReturnDto model);
        int CancelInvoiceReturnJournalHeader(PurchasesInvoiceReturnDto model);
        List<CashTransactionInvoiceReturnDto> GetSupplierUnPaidInvoiceReturns(int cashTransactionCode);
    }
}
