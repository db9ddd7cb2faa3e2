/*
 * Declares the contract for cash transaction invoice returns: id lookup, full read, unpaged and
 * paged searches sharing one search model, two Save overloads, and remove.
 */
using Models.ERP.GL;

namespace BLL.ERP._IAppServices.GL
{
    public interface ICashTransactionInvoiceReturnService:ILogData
    {
        CashTransactionInvoiceReturnDto GetById(int id);
        List<CashTransactionInvoiceReturnDto> GetAll();
        List<CashTransactionInvoiceReturnDto> SearchCashTransactionInvoiceReturns(DAL.ERP.Model.SearchCashTransactionInvoiceReturnModel search);
        SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.CashTransactionInvoiceReturnDto> SearchCashTransactionInvoiceReturnsPaged(DAL.ERP.Model.SearchCashTransactionInvoiceReturnModel search);
        /// <summary>
        /// This Save requires an id, with no default value, unlike Save in most services here.
        /// </summary>
        int Save(CashTransactionInvoiceReturnDto model, int id);
        /// <summary>
        /// This overload takes a whole list of dtos in one call and still returns a single int.
        /// </summary>
        int Save(List<CashTransactionInvoiceReturnDto> model);
        int Remove(int id);
    }
}
