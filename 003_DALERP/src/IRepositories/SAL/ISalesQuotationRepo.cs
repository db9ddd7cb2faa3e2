/*
 * Declares the data-access contract for sales quotations. It covers a queryable, plain and paged
 * model search, lookup by id or predicate, quotation details and a status change recorded with
 * user and date.
 */
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using IDisposable = System.IDisposable;
using EntitiesSAL = DAL.ERP.Entities.SAL;
using DALModel = DAL.ERP.Model;
using System.Linq.Expressions;

namespace DAL.ERP.IRepositories.SAL
{
    public interface ISalesQuotationRepo<TSalesQuotation> : IDisposable, IDomainRepository<TSalesQuotation>
    {
        IQueryable<TSalesQuotation> GetAsQueryable();
        IEnumerable<TSalesQuotation> SearchSalesQuotations(DALModel.SAL.SearchSalesQuotationModel search);
        PagingResult<TSalesQuotation> SearchSalesQuotationsPaged(DALModel.SAL.SearchSalesQuotationModel search);
        TSalesQuotation GetById(int id);
        IQueryable<TSalesQuotation> FindBy(Expression<Func<TSalesQuotation, bool>> predicate);
        List<EntitiesSAL.SalesQuotationDetail> GetSalesQuotationDetails(int salesQuotationCode);
		/// <summary>
		/// No target status is passed, unlike the journal-header SetStatus; only the code, acting
		/// user and date are supplied.
		/// </summary>
		void SetStatus(int salesQuotationCode, int userCode, DateTime actionDate);
	}
}
