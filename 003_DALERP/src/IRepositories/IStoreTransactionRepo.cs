/*
 * Store transaction repository contract: queryable access, lookups, serial numbers per store and
 * transaction type, and paged and full searches. It also returns an item's movements over an
 * optional date range, saves a signature from the old and new versions of a transaction, reads the
 * overdraft flag, saves sync journals, and lists the transactions linked to a purchases or sales
 * order.
 */
using DAL.ERP.Entities.INV;
using DAL.ERP.Model;
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace DAL.ERP.IRepositories
{
    public interface IStoreTransactionRepo<TStoreTransactionMaster> : IDisposable, IDomainRepository<TStoreTransactionMaster>
    {
        /// <summary>
        /// FindBy and GetAsQueryable return IQueryable over the concrete StoreTransactionMaster, so
        /// callers can keep composing the query before it runs.
        /// </summary>
        IQueryable<StoreTransactionMaster> FindBy(Expression<Func<StoreTransactionMaster, bool>> predicate);
        IQueryable<StoreTransactionMaster> GetAsQueryable();
        TStoreTransactionMaster GetById(int id);
        int GetSerialNo(int storeCode, int transactionTypeCode);
        IEnumerable<TStoreTransactionMaster> GetAll();
        IEnumerable<TStoreTransactionMaster> GetAllTransactionWithOutRequest();
        IEnumerable<TStoreTransactionMaster> GetStoreTransByItemCode(int itemCardCode);
        PagingResult<TStoreTransactionMaster> GetPaged(SearchStoreTransactionModel search);
        IList<StoreTransactionMaster> GetSearch(SearchStoreTransactionModel search);
        List<StoreTransaction> GetItemTransactions(DateTime? startDate, DateTime? endDate, DateTime? expireDate, int itemCode, int storeCode);
        /// <summary>
        /// Takes both the previous and the new state of the transaction.
        /// </summary>
        void SaveStoreTransactionSignature(StoreTransactionMaster oldEntity, StoreTransactionMaster newEntity);
        bool GetIsOverdraft();
        void SaveSyncJournal(List<SyncJournal> syncJournals);
        List<StoreTransactionMaster> GetStoreTransactionsByPurchasesOrderCode(int purchasesOrderCode);
        List<StoreTransactionMaster> GetStoreTransactionsBySalesOrderCode(int salesOrderCode);
    }
}
