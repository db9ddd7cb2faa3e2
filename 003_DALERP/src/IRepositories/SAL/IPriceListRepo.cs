/*
 * Declares the data-access contract for price lists. It covers listing, a queryable, plain and
 * paged model search, lookup by id or predicate, list details, batch insertion and the newest
 * price of one item and unit in a list.
 */
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using System.Linq.Expressions;
using DALEntities = DAL.ERP.Entities.SAL;
using DALModel = DAL.ERP.Model.SAL;

namespace DAL.ERP.IRepositories.SAL
{
    public interface IPriceListRepo<TPriceList> : IDisposable, IDomainRepository<TPriceList>
    {
        /// <summary>
        /// Returns concrete PriceList entities rather than the type parameter. isAll defaults to
        /// true when omitted.
        /// </summary>
        IEnumerable<DALEntities.PriceList> GetAll(bool isAll = true);

        IQueryable<TPriceList> GetAsQueryable();
        IEnumerable<TPriceList> SearchPriceLists(DALModel.SearchPriceListModel search);
        PagingResult<TPriceList> SearchPriceListsPaged(DALModel.SearchPriceListModel search);

        TPriceList GetById(int id);
        IQueryable<TPriceList> FindBy(Expression<Func<TPriceList, bool>> predicate);
        List<DALEntities.PriceListDetail> GetPriceListDetails(int priceListCode);

        void Add(List<TPriceList> entities);
        /// <summary>
        /// Takes price list, item and unit codes and returns a single PriceListDetail for that
        /// combination.
        /// </summary>
        DALEntities.PriceListDetail GetNewestItemPriceFromPriceList(int priceListCode, int itemCode, int unitCode);
    }
}
