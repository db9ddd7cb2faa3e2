/*
 * Declares the data-access contract for purchase invoices. It covers serial numbering, queries,
 * plain and paged model search, lookup with details, signature saving, a check for linked store
 * transactions, batch insertion and per-supplier listing. It also saves invoice journal headers
 * and records a status change with the acting user and date.
 */
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using System.Linq.Expressions;
using IDisposable = System.IDisposable;
using DALEntities = DAL.ERP.Entities.PUR;
using DAL.ERP.Entities.PUR;
using DAL.ERP.Model.PUR;

namespace DAL.ERP.IRepositories.PUR
{
    /// <summary>
    /// The type parameter is named TPurchasesInvoice, so the PUR entity classes imported above keep
    /// their own names inside the interface.
    /// </summary>
    public interface IPurchasesInvoiceRepo<TPurchasesInvoice> : IDisposable, IDomainRepository<TPurchasesInvoice>
    {
        int GetPurchasesInvoiceSerial();
        IQueryable<TPurchasesInvoice> GetAsQueryable();
        IEnumerable<TPurchasesInvoice> SearchPurchasesInvoices(SearchPurchasesInvoiceModel search);
        PagingResult<TPurchasesInvoice> SearchPurchasesInvoicesPaged(SearchPurchasesInvoiceModel search);
        TPurchasesInvoice GetById(int id);
        IQueryable<TPurchasesInvoice> FindBy(Expression<Func<TPurchasesInvoice, bool>> predicate);
        List<PurchasesInvoiceDetail> GetPurchasesInvoiceDetails(int purchasesInvoiceCode);
        /// <summary>
        /// Receives both the stored entity and the new one, so the signature can be saved from one
        /// onto the other.
        /// </summary>
        void SavePurchasesInvoiceSignature(TPurchasesInvoice entity, TPurchasesInvoice newEntity);
        bool IsPurchasesInvoiceHasStoreTransactions(int purchasesInvoiceCode);
        void Add(List<TPurchasesInvoice> entities);
        IEnumerable<TPurchasesInvoice> GetPurchasesInvoices(int supplierCode);
        /// <summary>
        /// Takes an ICollection of PurchasesInvoiceJournalHeader so several journal-header links
        /// are saved in one call.
        /// </summary>
        void SaveInvoiceJournalHeader(ICollection<PurchasesInvoiceJournalHeader> purchasesInvoiceJournalHeaders);
        void SetStatus(int purchasesInvoiceCode, int userCode, DateTime actionDate);
    }
}
