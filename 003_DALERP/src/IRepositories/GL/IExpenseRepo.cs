/*
 * Declares the data-access contract for expenses: a paging query, listing, lookup by code, by
 * parent and by chart-of-accounts code, and batch insertion.
 */
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
using System.Linq.Expressions;
using IDisposable = System.IDisposable;
using DALEntities = DAL.ERP.Entities.GL;

namespace DAL.ERP.IRepositories.GL
{
    public interface IExpenseRepo<Expense> : IDisposable, IDomainRepository<Expense>
    {
        /// <summary>
        /// Returns an IQueryable rather than a PagingResult, so the caller can keep composing the
        /// query before it is enumerated.
        /// </summary>
        IQueryable<Expense> GetPaged(QuickSearchDto search);
        IEnumerable<Expense> GetAll();
        Expense GetById(int expenseCode);
        void Add(List<Expense> entities);
        List<Expense> GetByParentId(int parentId);
        List<Expense> GetByAccountsChartCode(int accountsChartCode);
    }
}
