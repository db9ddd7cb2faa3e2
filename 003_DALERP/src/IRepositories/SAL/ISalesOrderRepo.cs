/*
 * Declares the data-access contract for sales orders. It covers a queryable, plain and paged model
 * search, lookup by id or predicate, order details and a check for linked store transactions.
 */
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using IDisposable = System.IDisposable;
using EntitiesSAL = DAL.ERP.Entities.SAL;
using DALModel = DAL.ERP.Model;
using System.Linq.Expressions;

namespace DAL.ERP.IRepositories.SAL
{
    /// <summary>
    /// TSalesOrder is a type parameter. Unlike the purchases order contract, no batch insertion
    /// member is declared here.
    /// </summary>
    public interface ISalesOrderRepo<TSalesOrder> : IDisposable, IDomainRepository<TSalesOrder>
    {
        IQueryable<TSalesOrder> GetAsQueryable();
        IEnumerable<TSalesOrder> SearchSalesOrders(DALModel.SAL.SearchSalesOrderModel search);
        PagingResult<TSalesOrder> SearchSalesOrdersPaged(DALModel.SAL.SearchSalesOrderModel search);
        TSalesOrder GetById(int id);
        IQueryable<TSalesOrder> FindBy(Expression<Func<TSalesOrder, bool>> predicate);
        List<EntitiesSAL.SalesOrderDetail> GetSalesOrderDetails(int salesOrderCode);
        /// <summary>
        /// Callers can use this check before changing an order that store transactions may already
        /// reference.
        /// </summary>
        bool IsSalesOrderHasStoreTransactions(int salesOrderCode);
    }
}
