/*
 * Declares the data-access contract for the cost-center chart tree. It covers listing, children of
 * a parent, lookup by code, next serial under a parent, serial uniqueness checks, non-main
 * entries, the last entry under a parent and whether a level is in use.
 */
using SST.ArchitectureBase.IRepositories;
using System.Linq.Expressions;
using IDisposable = System.IDisposable;

namespace DAL.ERP.IRepositories.GL
{
    public interface ICostCenterChartRepo<CostCenterChart> : IDisposable, IDomainRepository<CostCenterChart>
    {
        IEnumerable<CostCenterChart> GetAll();
        IEnumerable<CostCenterChart> GetChildren(int parentId);
        CostCenterChart GetById(int costCenterChartCode);
        string GetNextCostCenterChartSerialNo(int? parentId);

        /// <summary>
        /// Takes the candidate serial with the entry's own code and parent code, both nullable, so
        /// the check can be called without either.
        /// </summary>
        bool CheckSerialNoExistInCostCenterChart(string storeSerial, int? costCenterChartCode, int? parentId);
        IEnumerable<CostCenterChart> GetCostCenterChartsNotMain();
        CostCenterChart GetLastOne(int? parentId);
        bool CheckLevelUsed(int costCenterChartLevelCode);
    }
}
