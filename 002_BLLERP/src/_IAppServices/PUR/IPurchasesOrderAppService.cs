using DAL.ERP.Model.PUR;
using Models.ERP.PUR;
using SST.ExtensionMethods.Paging;
using System.Collections.Generic;

namespace BLL.ERP._IAppServices.PUR
{
    /// <summary>
    /// Declares the purchases order contract: details, lookup, list and paged searches, save and
    /// remove, signature save, and saving from a quotation comparison.
    /// </summary>
    public interface IPurchasesOrderAppService : ILogData
    {
        /// <summary>
        /// Takes one order code yet returns a list of order DTOs.
        /// </summary>
        List<PurchasesOrderDto> GetPurchasesOrderWithoutInvoices(int purchasesOrderCode);
        List<PurchasesOrderDetailDto> GetPurchasesOrderDetails(int purchasesOrderCode);
        PurchasesOrderDto GetById(int id);
        List<PurchasesOrderDto> SearchPurchasesOrders(SearchPurchasesOrderModel search);
        PagingResult<PurchasesOrderGridDto> SearchPurchasesOrdersPaged(SearchPurchasesOrderModel search);
        int Save(PurchasesOrderDto model, int id = 0);
        int Remove(int id);
        int SavePurchasesOrderSignature(PurchasesOrderSignatureDto model);
        /// <summary>
        /// Takes a quotation comparison DTO instead of an order DTO, and returns an int as Save
        /// does.
        /// </summary>
        int SaveFromCompare(ComparePurchasesQuotationDto comparePurchasesQuotation);
    }
}
