/*
 * Declares the data-access contract for purchase invoice returns. It covers serial numbering, a
 * queryable, plain and paged search, lookup with details, signature saving, batch insertion,
 * saving journal headers and a status change with user and date.
 */
using DAL.ERP.Entities.PUR;
using DAL.ERP.Model.PUR;
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using System.Linq.Expressions;
using IDisposable = System.IDisposable;

namespace DAL.ERP.IRepositories.PUR
{
    public interface IPurchasesInvoiceReturnRepo<TPurchasesInvoiceReturn> : IDisposable, IDomainRepository<TPurchasesInvoiceReturn>
    {
        int GetPurchasesInvoiceReturnSerial();
        IQueryable<TPurchasesInvoiceReturn> GetPurchasesInvoiceReturnQueryable();
        /// <summary>
        /// Returns the concrete PurchasesInvoiceReturn entity rather than the type parameter, and
        /// takes the same SearchPurchasesInvoiceModel used for invoices.
        /// </summary>
        IEnumerable<PurchasesInvoiceReturn> SearchPurchasesInvoiceReturns(SearchPurchasesInvoiceModel search);
        PagingResult<TPurchasesInvoiceReturn> SearchPurchasesInvoiceReturnsPaged(SearchPurchasesInvoiceModel search);
        TPurchasesInvoiceReturn GetById(int id);
        IQueryable<TPurchasesInvoiceReturn> FindBy(Expression<Func<TPurchasesInvoiceReturn, bool>> predicate);
        /// <summary>
        /// Takes a purchasesInvoiceCode and returns PurchasesInvoiceReturnDetail rows.
        /// </summary>
        List<PurchasesInvoiceReturnDetail> GetPurchasesInvoiceReturnDetails(int purchasesInvoiceCode);
        void SavePurchasesInvoiceReturnSignature(TPurchasesInvoiceReturn entity, TPurchasesInvoiceReturn newEntity);
        void Add(List<TPurchasesInvoiceReturn> entities);
        void SaveInvoiceJournalHeader(ICollection<PurchasesInvoiceReturnJournalHeader> purchasesInvoiceReturnJournalHeaders);
		/// <summary>
		/// No target status is passed; only the code, acting user and date are supplied.
		/// </summary>
		void SetStatus(int purchasesInvoiceReturnCode, int userCode, DateTime actionDate);
	}
}
