/*
 * Declares the data-access contract for expense categories. It covers paged and full listings,
 * lookup by code, batch insertion, and a pair of members around the category marked as default.
 */
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
using System.Linq.Expressions;
using IDisposable = System.IDisposable;
using DALEntities = DAL.ERP.Entities.GL;

namespace DAL.ERP.IRepositories.GL
{
    public interface IExpensesCategoryRepo<ExpensesCategory> : IDisposable, IDomainRepository<ExpensesCategory>
    {
        PagingResult<ExpensesCategory> GetPaged(QuickSearchDto search);
        IEnumerable<ExpensesCategory> GetAll();
        ExpensesCategory GetById(int expensesCategoryCode);
        void Add(List<ExpensesCategory> entities);
        /// <summary>
        /// The category code is nullable, so the check can be called without one. ResetIsDefault
        /// below is the companion that clears the default flag.
        /// </summary>
        bool CheckIfThereIsOtherDefaultItem(int? expensesCategoryCode);
        void ResetIsDefault();
    }
}
