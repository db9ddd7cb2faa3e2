/*
 * Declares the data-access contract for cash-transaction invoice returns. It covers listing,
 * composable and predicate queries, lookup by one or many codes, a model-driven search and batch
 * insertion, alongside the shared domain repository members.
 */
using DAL.ERP.Entities.GL;
using DAL.ERP.Model;
using SST.ArchitectureBase.IRepositories;
using System.Linq.Expressions;
using IDisposable = System.IDisposable;

namespace DAL.ERP.IRepositories.GL
{
    /// <summary>
    /// CashTransactionInvoiceReturn is a type parameter, so inside this interface it hides any
    /// entity class of that name imported by the using directives. The implementer picks the
    /// concrete type.
    /// </summary>
    public interface ICashTransactionInvoiceReturnRepo<CashTransactionInvoiceReturn> : IDisposable, IDomainRepository<CashTransactionInvoiceReturn>
    {
        List<CashTransactionInvoiceReturn> GetAll();
        IQueryable<CashTransactionInvoiceReturn> GetAsQueryable();
        IQueryable<CashTransactionInvoiceReturn> FindBy(Expression<Func<CashTransactionInvoiceReturn, bool>> predicate);
        List<CashTransactionInvoiceReturn> GetByCodes(IEnumerable<int> cashTransactionsCodes);
        IQueryable<CashTransactionInvoiceReturn> SearchCashTransactionInvoiceReturns(SearchCashTransactionInvoiceReturnModel search);
        CashTransactionInvoiceReturn GetById(int cashTransactionCode);
        void Add(IEnumerable<CashTransactionInvoiceReturn> entities);
    }
}
