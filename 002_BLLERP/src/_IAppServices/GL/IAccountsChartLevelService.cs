/*
 * Declares the accounts chart level contract: lookup by id, paged grid search by QuickSearchDto,
 * two unfiltered list reads, save and remove.
 */
using Models.ERP.GL;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP._IAppServices.GL
{
    public interface IAccountsChartLevelService : ILogData
    {
        AccountsChartLevelDto GetById(int id);
        PagingResult<AccountsChartLevelGridDto> GetAll(QuickSearchDto search);
        List<AccountsChartLevelDto> GetAll();
        List<AccountsChartLevelDto> GetList();
        int Save(AccountsChartLevelDto model, int id = 0);
        int Remove(int id);

        /// <summary>
        /// Takes the acting user and modification date and returns a full level dto, whereas Save
        /// returns an int.
        /// </summary>
        AccountsChartLevelDto SaveGet(int actionBy, DateTime modificationDate);
    }
}
