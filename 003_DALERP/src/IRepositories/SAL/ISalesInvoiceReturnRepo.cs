/*
 * Declares the data-access contract for sales invoice returns. It covers serial numbering, a
 * queryable, plain and paged search, lookup with details, signature saving, batch insertion,
 * saving journal headers and a status change with user and date.
 */
using DAL.ERP.Entities.SAL;
using DAL.ERP.Model.SAL;
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using System.Linq.Expressions;
using IDisposable = System.IDisposable;

namespace DAL.ERP.IRepositories.SAL
{
    public interface ISalesInvoiceReturnRepo<TSalesInvoiceReturn> : IDisposable, IDomainRepository<TSalesInvoiceReturn>
    {
        int GetSalesInvoiceReturnSerial();
        IQueryable<TSalesInvoiceReturn> GetSalesInvoiceReturnQueryable();
        /// <summary>
        /// Returns the concrete SalesInvoiceReturn entity rather than the type parameter, and takes
        /// SearchSalesInvoiceModel, the same model used for sales invoices.
        /// </summary>
        IEnumerable<SalesInvoiceReturn> SearchSalesInvoiceReturns(SearchSalesInvoiceModel search);
        PagingResult<TSalesInvoiceReturn> SearchSalesInvoiceReturnsPaged(SearchSalesInvoiceModel search);
        TSalesInvoiceReturn GetById(int id);
        IQueryable<TSalesInvoiceReturn> FindBy(Expression<Func<TSalesInvoiceReturn, bool>> predicate);
        List<SalesInvoiceReturnDetail> GetSalesInvoiceReturnDetails(int purchasesInvoiceCode);
        void SaveSalesInvoiceReturnSignature(TSalesInvoiceReturn entity, TSalesInvoiceReturn newEntity);
        void Add(List<TSalesInvoiceReturn> entities);
        /// <summary>
        /// Takes an ICollection of SalesInvoiceReturnJournalHeader so several journal-header links
        /// are saved in one call.
        /// </summary>
        void SaveInvoiceJournalHeader(ICollection<SalesInvoiceReturnJournalHeader> purchasesInvoiceReturnJournalHeaders);
        /// <summary>
        /// No target status is passed; only the code, acting user and date are supplied.
        /// </summary>
        void SetStatus(int purchasesInvoiceReturnCode, int userCode, DateTime actionDate);
    }
}
