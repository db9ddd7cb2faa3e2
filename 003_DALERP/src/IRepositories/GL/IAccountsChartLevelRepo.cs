/*
 * Accounts-chart level repository contract: paged search, a full list, and lookups of a level, the
 * level after it, the top one and the last one.
 */
using DAL.ERP.Entities.GL;
using SharedKernel.Global.Dto;
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;

namespace DAL.ERP.IRepositories.GL
{
    /// <summary>
    /// AccountsChartLevel is a type parameter here, so inside this interface it hides the entity
    /// class of the same name imported from DAL.ERP.Entities.GL.
    /// </summary>
    public interface IAccountsChartLevelRepo<AccountsChartLevel> : IDisposable, IDomainRepository<AccountsChartLevel>
    {
        PagingResult<AccountsChartLevel> GetPaged(QuickSearchDto search);
        IEnumerable<AccountsChartLevel> GetAll();
        AccountsChartLevel GetById(int chartofAccountsLevelCode);
        AccountsChartLevel GetNextById(int chartofAccountsLevelCode);
        AccountsChartLevel GetTopOne(int? accountsChartLevelCode);
        AccountsChartLevel GetNextLevelById(int levelCode);
        AccountsChartLevel GetLastAccountsChartLevel();
    }
}
