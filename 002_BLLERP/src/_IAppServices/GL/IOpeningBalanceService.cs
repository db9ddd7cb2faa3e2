/*
 * Declares the opening balance contract: id lookup, unpaged and paged searches, save, remove,
 * posting and cancelling posting, category lookup by account, and a journal-entry check.
 */
using Models.ERP.GL;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP._IAppServices.GL
{
    public interface IOpeningBalanceService: ILogData
    {
        OpeningBalanceDto GetById(int id);
        List<OpeningBalanceGridDto> SearchOpeningBalances(DAL.ERP.Model.SearchOpeningBalanceModel search);
        PagingResult<OpeningBalanceGridDto> SearchOpeningBalancesPaged(DAL.ERP.Model.SearchOpeningBalanceModel search);
        int Save(OpeningBalanceDto model, int id = 0);
        int Remove(int id);
        /// <summary>
        /// Posting returns an int while cancelling returns void; both take a CreateModifyDto rather
        /// than a list of balance codes.
        /// </summary>
        int OpeningBalancesPosting(CreateModifyDto value);
        void OpeningBalancesCancelPosting(CreateModifyDto value);
        List<Models.ERP.Common.LookupDto> GetCategoryDataByAccountsChartCode(int accountsChartCode);
        /// <summary>
        /// Takes no arguments and answers for opening balances as a whole.
        /// </summary>
        bool GetIsOpeningBalancesHasJournalEntries();
    }
}
