/*
 * Declares the data-access contract for sales invoices. It covers serial numbering, a queryable,
 * plain and paged model search, lookup with details, signature saving, a check for linked store
 * transactions, batch insertion and per-customer listing. It also saves invoice journal headers
 * and records a status change with user and date.
 */
using DAL.ERP.Entities.SAL;
using DAL.ERP.Model.SAL;
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using System;
using System.Linq.Expressions;
using IDisposable = System.IDisposable;

namespace DAL.ERP.IRepositories.SAL
{
    /// <summary>
    /// TSalesInvoice is a type parameter, so the SAL entity classes imported above keep their own
    /// names inside the interface.
    /// </summary>
    public interface ISalesInvoiceRepo<TSalesInvoice> : IDisposable, IDomainRepository<TSalesInvoice>
    {
        int GetSalesInvoiceSerial();
        IQueryable<TSalesInvoice> GetAsQueryable();
        IEnumerable<TSalesInvoice> SearchSalesInvoices(SearchSalesInvoiceModel search);
        PagingResult<TSalesInvoice> SearchSalesInvoicesPaged(SearchSalesInvoiceModel search);
        TSalesInvoice GetById(int id);
        IQueryable<TSalesInvoice> FindBy(Expression<Func<TSalesInvoice, bool>> predicate);
        List<SalesInvoiceDetail> GetSalesInvoiceDetails(int salesInvoiceCode);
        /// <summary>
        /// Receives both the stored entity and the new one, so the signature can be saved from one
        /// onto the other.
        /// </summary>
        void SaveSalesInvoiceSignature(TSalesInvoice entity, TSalesInvoice newEntity);
        bool IsSalesInvoiceHasStoreTransactions(int salesInvoiceCode);
        void Add(List<TSalesInvoice> entities);
        IEnumerable<TSalesInvoice> GetSalesInvoices(int customerCode);
        /// <summary>
        /// Takes an ICollection of SalesInvoiceJournalHeader so several journal-header links are
        /// saved in one call.
        /// </summary>
        void SaveInvoiceJournalHeader(ICollection<SalesInvoiceJournalHeader> salesInvoiceJournalHeaders);
        void SetStatus(int salesInvoiceCode, int userCode, DateTime actionDate);
    }
}
