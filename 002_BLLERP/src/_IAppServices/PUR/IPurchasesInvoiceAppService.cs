/*
 * Declares the purchases invoice contract across its whole life: serial number, initialization,
 * turning order details into invoice details, lookups and searches, save and remove, status
 * change, and posting or cancelling the journal header. The last three take the whole invoice DTO
 * and return an int. Unpaid invoices are fetched for a cash transaction.
 */
using DAL.ERP.Model.PUR;
using Models.ERP.GL;
using Models.ERP.PUR;
using SST.ExtensionMethods.Paging;
using System.Collections.Generic;

namespace BLL.ERP._IAppServices.PUR
{
    public interface IPurchasesInvoiceAppService : ILogData
    {
        int GetPurchasesInvoiceSerial();
        List<PurchasesInvoiceDetailDto> GetPurchasesInvoiceDetails(int purchasesInvoiceCode);
        /// <summary>
        /// The model is optional and defaults to null, so a caller can ask for a new invoice with
        /// nothing to start from.
        /// </summary>
        PurchasesInvoiceDto InitializePurchasesInvoice(PurchasesInvoiceDto model = null);
        List<PurchasesInvoiceDetailDto> GetOrderDetailsAsInvoiceDetails(int purchasesOrderCode);
        PurchasesInvoiceDto GetById(int id);
        List<PurchasesInvoiceListDto> GetPurchasesInvoices(int supplierCode, int? status);
        List<PurchasesInvoiceDto> SearchPurchasesInvoices(SearchPurchasesInvoiceModel search);
        /// <summary>
        /// Uses the same search model as the list search but returns grid DTOs wrapped in a
        /// PagingResult.
        /// </summary>
        PagingResult<PurchasesInvoiceGridDto> SearchPurchasesInvoicesPaged(SearchPurchasesInvoiceModel search);
        int Save(PurchasesInvoiceDto model, int id = 0);
        int Remove(int id);
        int ChangeInvoiceStatus(PurchasesInvoiceDto value);
        int SaveInvoiceJournalHeader(PurchasesInvoiceDto value);
        int CancelInvoiceJournalHeader(PurchasesInvoiceDto value);
        /// <summary>
        /// Keyed by a cash transaction code, and returns a DTO from the GL models.
        /// </summary>
        List<CashTransactionInvoiceReturnDto> GetSupplierUnPaidInvoices(int cashTransactionCode);
    }
}
