/*
 * Declares the receipt voucher contract over cash transaction dtos: serial by year date, id
 * lookup, reads, unpaged and paged search, save, remove, posting, and not-fully-paid lookups.
 */
using Models.ERP.GL;

namespace BLL.ERP._IAppServices.GL
{
    public interface IVoucherReceiptService: ILogData
    {
        /// <summary>
        /// The serial is a string that depends on the financial year date passed in.
        /// </summary>
        string GetVoucherReceiptSerial(DateTime financialYearDate);
        CashTransactionDto GetById(int id);
        List<CashTransactionGridDto> GetAll();
        List<CashTransactionGridDto> SearchVoucherReceipts(DAL.ERP.Model.SearchCashTransactionModel search);
        SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.CashTransactionGridDto> SearchVoucherReceiptsPaged(DAL.ERP.Model.SearchCashTransactionModel search);
        int Save(CashTransactionDto model, int id = 0);
        int Remove(int id);
        /// <summary>
        /// Posting returns an int while cancelling returns void, and both take a
        /// CashTransactionsPostingDto.
        /// </summary>
        int CashTransactionsPosting(CashTransactionsPostingDto model);
        void CashTransactionsCancelPosting(CashTransactionsPostingDto model);
        /// <summary>
        /// Takes the same person and reason filter pair as the payment voucher contract.
        /// </summary>
        List<CashTransactionListDto> GetCashTransactionsNotFullPaid(int personCode, int cashTransReasonCode);
    }
}
