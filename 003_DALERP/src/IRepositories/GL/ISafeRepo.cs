/*
 * Declares the data-access contract for safes. It covers a paging query, listing, predicate
 * search, lookup by code or chart-of-accounts code, batch insertion, a balance, and default safes
 * for sales and purchases in a given currency.
 */
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
using System.Linq.Expressions;
using IDisposable = System.IDisposable;
using DALEntities = DAL.ERP.Entities.GL;

namespace DAL.ERP.IRepositories.GL
{
    public interface ISafeRepo<Safe> : IDisposable, IDomainRepository<Safe>
    {
        IQueryable<Safe> GetPaged(QuickSearchDto search);
        List<Safe> GetAll();
        IQueryable<Safe> FindBy(Expression<Func<Safe, bool>> predicate);
        Safe GetById(int safeCode);
        void Add(List<Safe> entities);
        List<Safe> GetByAccountsChartCode(int accountsChartCode);
        double GetBalance(int safeCode);
        /// <summary>
        /// Returns a query rather than one safe, so the caller decides how to pick among matches
        /// for the currency.
        /// </summary>
        IQueryable<Safe> GetSalesDefaultSafe(int currencyCode);
        IQueryable<Safe> GetPurchasesDefaultSafe(int currencyCode);
    }
}
