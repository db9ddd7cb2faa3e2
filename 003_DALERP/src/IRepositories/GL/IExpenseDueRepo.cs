/*
 * Declares the data-access contract for expense dues: listings, a composable query, lookup by one
 * or many codes, a model-driven search and serial numbering per financial year.
 */
using SST.ArchitectureBase.IRepositories;
using System.Linq.Expressions;
using IDisposable = System.IDisposable;
using DAL.ERP.Model;

namespace DAL.ERP.IRepositories.GL
{
    public interface IExpenseDueRepo<ExpenseDue> : IDisposable, IDomainRepository<ExpenseDue>
    {
        IEnumerable<ExpenseDue> GetAll();
        IQueryable<ExpenseDue> GetAsQueryable();
        List<ExpenseDue> GetByCodes(List<int> expenseDuesCodes);
        IQueryable<ExpenseDue> SearchExpenseDues(SearchExpenseDueModel search);
        ExpenseDue GetById(int expenseDueCode);
        IEnumerable<ExpenseDue> GetExpenseDueList();
        /// <summary>
        /// yearMonth is nullable and is passed alongside the financial year when a serial is
        /// requested.
        /// </summary>
        int GetExpenseDueSerial(int financialYearCode, int? yearMonth);
    }
}
