/*
 * Declares the store transaction contract: master reads and searches, serial lookup, save and
 * signature save, remove, item balance, expiry and average-cost queries, lines drawn from purchase
 * and sales orders and invoices, and inventory alarms. The purchase and sales line queries take an
 * optional current master code that defaults to 0. Each alarm query returns its own result type
 * for a given filter date, and GetAlarms takes a combined filter dto. Balance, expiry and cost
 * queries all take a transaction date, so results are computed as of that date.
 */
using DAL.ERP.Model;
using Models.ERP.Common;
using Models.ERP.INV;
using Models.ERP.PUR;
using Models.ERP.SAL;
using SST.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
namespace BLL.ERP._IAppServices.INV
{
    public interface IStoreTransactionAppService:ILogData
    {
        StoreTransactionMasterDto GetById(int id);
        /// <summary>
        /// The serial is scoped by both store and transaction type and is returned as an int.
        /// </summary>
        int GetSerialNo(int storeCode, int transactionTypeCode);
        List<StoreTransactionMasterDto> GetAll();
        /// <summary>
        /// Returns masters as a list, without paging, like GetAll.
        /// </summary>
        List<StoreTransactionMasterDto> GetAllTransactionWithOutRequest();
        PagingResult<StoreTransactionMasterDto> GetAll(SearchStoreTransactionModel search);
        List<StoreTransactionMasterDto> GetSearch(SearchStoreTransactionModel search);
        int Save(StoreTransactionMasterDto model, int id = 0);
        /// <summary>
        /// Signatures are saved through their own dto and call, separate from the master Save.
        /// </summary>
        int SaveStoreTransactionSignature(StoreTransactionSignatureDto model);
        int Remove(int id);
        /// <summary>
        /// expireDate is nullable, so the balance can be asked with or without an expiry date; the
        /// unit is passed in, and the result is a double.
        /// </summary>
        double GetItemBalance(DateTime transactionDate, DateTime? expireDate, int itemCode, int itemUnit, int storeCode);
        /// <summary>
        /// Returns the expiry dates of one item in one store as of the transaction date.
        /// </summary>
        List<DateTime> GetItemAvailableExpireDates(DateTime transactionDate, int itemCode, int storeCode);
        /// <summary>
        /// Takes the same item, store and unit as the balance query, with the date first.
        /// </summary>
        double GetItemWeightedAverageCost(DateTime transactionDate, int itemCode, int storeCode, int itemUnit);
        /// <summary>
        /// Takes a master dto and returns nothing.
        /// </summary>
        void HandleOldStoreTransactions(StoreTransactionMasterDto model);
        List<StoreTransactionsBalanceByPurchasesOrderDto> GetStoreTransactionsBalanceByPurchasesOrderCode(int purchasesOrderCode);
        /// <summary>
        /// storeTransactionMasterCode defaults to 0 when callers leave it out.
        /// </summary>
        List<StoreTransactionDetailDto> GetStoreTransactionDetailsForPurchasesOrder(int purchasesOrderCode,int storeTransactionMasterCode=0);
        /// <summary>
        /// For invoices the store code is nullable, whereas the order variant takes no store at
        /// all.
        /// </summary>
        List<StoreTransactionDetailDto> GetStoreTransactionDetailsForPurchasesInvoice(int purchasesInvoiceCode, int? storeCode,int storeTransactionMasterCode=0);
        List<StoreTransactionsBalanceBySalesOrderDto> GetStoreTransactionsBalanceBySalesOrderCode(int salesOrderCode);
        List<StoreTransactionDetailDto> GetStoreTransactionDetailsForSalesOrder(int salesOrderCode,int storeTransactionMasterCode=0);
        List<StoreTransactionDetailDto> GetStoreTransactionDetailsForSalesInvoice(int salesInvoiceCode, int? storeCode, int storeTransactionMasterCode=0);
        /// <summary>
        /// Takes one combined filter dto and returns one results dto, while the five alarm queries
        /// below each take only a date.
        /// </summary>
        InventoryNotificationResultsDto GetAlarms(InventoryNotificationFiltersDto filters);
        /// <summary>
        /// Each alarm query takes one filter date and returns its own result dto type.
        /// </summary>
        List<ItemNearExpiredResultDto> GetItemNearExpiredAlarm(DateTime filterDate);
        List<ItemLimitMaximumResultDto> GetItemLimitMaximumAlarm(DateTime filterDate);
        List<ItemLimitMinimumResultDto> GetItemLimitMinimumAlarm(DateTime filterDate);
        List<ItemLimitDemandResultDto> GetItemLimitDemandAlarm(DateTime filterDate);
        List<ItemSlackPeriodResultDto> GetItemSlackPeriodAlarm(DateTime filterDate);

    }
}
