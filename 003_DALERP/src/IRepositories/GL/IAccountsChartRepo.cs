/*
 * Accounts-chart repository contract: navigation of the tree by parent, serial numbering and
 * existence checks, lists of non-main accounts split into customer, vendor and other accounts, and
 * the configured main-account codes for customers and vendors.
 */
using DAL.ERP.Entities.GL;
using SST.ArchitectureBase.IRepositories;
using System;
using System.Collections.Generic;

namespace DAL.ERP.IRepositories.GL
{
    /// <summary>
    /// AccountsChart is a type parameter that hides the imported entity of the same name;
    /// FollowList and CostCenterStatus still refer to the imported entity types.
    /// </summary>
    public interface IAccountsChartRepo<AccountsChart> : IDisposable, IDomainRepository<AccountsChart>
    {
        IEnumerable<AccountsChart> GetAll();
        IEnumerable<AccountsChart> GetChildren(int parentId);
        AccountsChart GetById(int AccountsChartCode);
        IEnumerable<FollowList> GetFollowList();
        IEnumerable<CostCenterStatus> GetCostCenterStatus();
        string GetNextAccountsChartSerialNo(int? parentId);
        AccountsChart GetLastOne(int? parentId);
        bool CheckSerialNoExist(string serialNo, int? accountsChartCode);
        bool CheckLevelUsed(int acountlevelChartCode);
        IEnumerable<AccountsChart> GetAccountsChartNotMain();
        IEnumerable<AccountsChart> GetCustomersAccountNotName();
        /// <summary>
        /// These two methods return a single int configuration value rather than an account entity.
        /// </summary>
        int GetCustomersMainAccountsChartCodeConfigValue();
        int GetVendorsMainAccountsChartCodeConfigValue();
        IEnumerable<AccountsChart> GetCustomersAccountsChartNotMain();
        IEnumerable<AccountsChart> GetVendorsAccountsChartNotMain();
        IEnumerable<AccountsChart> GetNotCustomersNotVendorsAccountsChartNotMain();
        IEnumerable<AccountsChart> GetAccountsChartNotMainByCategoryCode(int? categoryCode);
        int? GetCategoryCodeByAccountChartCode(int? accountChartCode);
    }
}
