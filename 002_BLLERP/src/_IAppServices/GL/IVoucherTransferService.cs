/*
 * Declares the transfer voucher contract over cash transaction dtos: serial by year date, id
 * lookup, reads, unpaged and paged search, save, remove, and posting and cancelling.
 */
using Models.ERP.GL;

namespace BLL.ERP._IAppServices.GL
{
    public interface IVoucherTransferService: ILogData
    {
        string GetVoucherTransferSerial(DateTime financialYearDate);
        CashTransactionDto GetById(int id);
        List<CashTransactionGridDto> GetAll();
        List<CashTransactionGridDto> SearchVoucherTransfers(DAL.ERP.Model.SearchCashTransactionModel search);
        SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.CashTransactionGridDto> SearchVoucherTransfersPaged(DAL.ERP.Model.SearchCashTransactionModel search);
        int Save(CashTransactionDto model, int id = 0);
        int Remove(int id);
        /// <summary>
        /// Unlike the payment and receipt vouchers, posting here returns void, so callers get no
        /// int back.
        /// </summary>
        void CashTransactionsPosting(CashTransactionsPostingDto model);
        void CashTransactionsCancelPosting(CashTransactionsPostingDto model);
    }
}
