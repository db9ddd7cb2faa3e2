/*
 * Declares the data-access contract for cost-center chart levels: paged and full listings, lookup
 * by code, and navigation to the next, top and last level.
 */
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
using System.Linq.Expressions;
using IDisposable = System.IDisposable;

namespace DAL.ERP.IRepositories.GL
{
    /// <summary>
    /// CostCenterChartLevel is a type parameter chosen by the implementer, not a fixed entity
    /// class.
    /// </summary>
    public interface ICostCenterChartLevelRepo<CostCenterChartLevel> : IDisposable, IDomainRepository<CostCenterChartLevel>
    {
        PagingResult<CostCenterChartLevel> GetPaged(QuickSearchDto search);
        IEnumerable<CostCenterChartLevel> GetAll();
        CostCenterChartLevel GetById(int chartofAccountsLevelCode);
        CostCenterChartLevel GetNextLevelById(int levelCode);
        /// <summary>
        /// The level code is nullable, so callers may ask for the top level without passing one.
        /// </summary>
        CostCenterChartLevel GetTopOne(int? costCenterChartLevelCode);
        CostCenterChartLevel GetLastCostCenterChartLevel();
    }
}
