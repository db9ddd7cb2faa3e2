/*
 * Declares the cash transaction contract: serial lookup, id lookup, grid reads, unpaged and paged
 * search, save, remove, and lookups of transaction types and reasons.
 */
using Models.ERP.GL;

namespace BLL.ERP._IAppServices.GL
{
    public interface ICashTransactionService: ILogData
    {
        /// <summary>
        /// Takes no arguments and returns an int, whereas the voucher services return string
        /// serials keyed by a financial year date.
        /// </summary>
        int GetCashTransactionSerial();
        CashTransactionDto GetById(int id);
        List<CashTransactionGridDto> GetAll();
        List<CashTransactionGridDto> SearchCashTransactions(DAL.ERP.Model.SearchCashTransactionModel search);
        SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.CashTransactionGridDto> SearchCashTransactionsPaged(DAL.ERP.Model.SearchCashTransactionModel search);
        List<CashTransactionTypeDto> GetCashTransactionTypesList();
        List<CashTransReasonDto> GetCashTransReasonsList();
        int Save(CashTransactionDto model, int id = 0);
        int Remove(int id);
    }
}
