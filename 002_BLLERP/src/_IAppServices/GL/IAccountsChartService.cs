/*
 * Declares the accounts chart contract: grid and list reads, lookup by code, save, remove,
 * follow-list and cost-center-status lookups, and list reads of non-main accounts split by
 * category, customers, vendors, or neither.
 */
using Models.ERP.GL;

namespace BLL.ERP._IAppServices.GL
{
    public interface IAccountsChartService : ILogData
    {
        List<AccountsChartGridDto> GetAll();
        List<AccountsChartListDto> GetList();
        AccountsChartDto GetById(int AccountsChartCode);
        int Save(AccountsChartDto model, int id = 0);
        int Remove(int id);
        List<FollowListDto> GetFollowList();
        List<CostCenterStatusDto> GetCostCenterStatus();
        /// <summary>
        /// Takes a nullable parent id and returns a whole AccountsChartDto instead of a bare serial
        /// value.
        /// </summary>
        AccountsChartDto GetNextAccountsChartSerialNo(int? parentId);
        List<AccountsChartListDto> GetAccountsChartNotMainByCategoryCode(int? categoryCode);
        /// <summary>
        /// Returns the common LookupDto from Models.ERP.Common, fully qualified here because the
        /// file imports only the GL models.
        /// </summary>
        List<Models.ERP.Common.LookupDto> GetCategoryCodeByAccountChartCode(int? accountChartCode);
        List<AccountsChartListDto> GetAccountsChartNotMain();
        List<AccountsChartListDto> GetCustomersAccountsChartNotMain();
        List<AccountsChartListDto> GetVendorsAccountsChartNotMain();
        List<AccountsChartListDto> GetNotCustomersNotVendorsAccountsChartNotMain();
        List<AccountsChartListDto> GetCustomersAccountNotName();
    }
}
