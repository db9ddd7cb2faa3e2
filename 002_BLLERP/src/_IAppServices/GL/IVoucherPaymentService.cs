/*
 * Declares the payment voucher contract over cash transaction dtos: serial by year date, id
 * lookup, reads, unpaged and paged search, save, remove, posting, and not-fully-paid lookups.
 */
using Models.ERP.GL;

namespace BLL.ERP._IAppServices.GL
{
    public interface IVoucherPaymentService : ILogData
    {
        string GetVoucherPaymentSerial(DateTime financialYearDate);
        /// <summary>
        /// Payment vouchers reuse CashTransactionDto and the cash transaction search model instead
        /// of having their own types.
        /// </summary>
        CashTransactionDto GetById(int id);
        List<CashTransactionGridDto> GetAll();
        List<CashTransactionGridDto> SearchVoucherPayments(DAL.ERP.Model.SearchCashTransactionModel search);
        SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.CashTransactionGridDto> SearchVoucherPaymentsPaged(DAL.ERP.Model.SearchCashTransactionModel search);
        int Save(CashTransactionDto model, int id = 0);
        int Remove(int id);
        /// <summary>
        /// Posting returns an int while cancelling returns void, and both take a
        /// CashTransactionsPostingDto.
        /// </summary>
        int CashTransactionsPosting(CashTransactionsPostingDto model);
        void CashTransactionsCancelPosting(CashTransactionsPostingDto value);
        /// <summary>
        /// Filters by both person code and cash transaction reason code.
        /// </summary>
        List<CashTransactionListDto> GetCashTransactionsNotFullPaid(int personCode,int cashTransReasonCode);
    }
}
