/*
 * Declares the data-access contract for purchase orders. It covers a queryable, plain and paged
 * model search, lookup by id or predicate, order details, the approval-needed flag, signature
 * saving, a check for linked store transactions and batch insertion.
 */
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using IDisposable = System.IDisposable;
using EntitiesPUR = DAL.ERP.Entities.PUR;
using DALModel = DAL.ERP.Model;
using System.Linq.Expressions;
using DAL.ERP.Entities.PUR;

namespace DAL.ERP.IRepositories.PUR
{
    public interface IPurchasesOrderRepo<TPurchasesOrder> : IDisposable, IDomainRepository<TPurchasesOrder>
    {
        IQueryable<TPurchasesOrder> GetAsQueryable();
        /// <summary>
        /// Returns the concrete EntitiesPUR.PurchasesOrder, while the paged search below returns
        /// the type parameter.
        /// </summary>
        IEnumerable<EntitiesPUR.PurchasesOrder> SearchPurchasesOrders(DALModel.PUR.SearchPurchasesOrderModel search);
        PagingResult<TPurchasesOrder> SearchPurchasesOrdersPaged(DALModel.PUR.SearchPurchasesOrderModel search);
        TPurchasesOrder GetById(int id);
        IQueryable<TPurchasesOrder> FindBy(Expression<Func<TPurchasesOrder, bool>> predicate);
        List<EntitiesPUR.PurchasesOrderDetail> GetPurchasesOrderDetails(int purchasesOrderCode);
        /// <summary>
        /// Takes no order code, so the answer does not depend on any particular order.
        /// </summary>
        bool GetIsPurchasesOrderNeedApprove();
        void SavePurchasesOrderSignature(TPurchasesOrder entity, TPurchasesOrder newEntity);
		/// <summary>
		/// Callers can use this check before changing an order that store transactions may already
		/// reference.
		/// </summary>
		bool IsPurchasesOrderHasStoreTransactions(int purchasesOrderCode);

		void Add(List<TPurchasesOrder> entities);
    }
}
