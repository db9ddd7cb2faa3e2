/*
 * Groups the inventory, purchasing, sales, ledger and shared repositories around one
 * InventoryContext, so that changes staged through any of them are saved together by Commit. Each
 * repository property builds a new repository over that same context on every read. Commit takes a
 * snapshot of the pending changes before saving, calls SaveChanges, and then writes that snapshot
 * to a separate audit log when auditing is switched on through LogData and at least one row was
 * affected. Dispose releases the shared context, so no repository obtained from this object can be
 * used after it.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities;
using DAL.ERP.Entities.Common;
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.INV;
using DAL.ERP.Entities.PUR;
using DAL.ERP.Entities.SAL;
using DAL.ERP.IRepositories;
using DAL.ERP.IRepositories.Common;
using DAL.ERP.IRepositories.GL;
using DAL.ERP.IRepositories.PUR;
using DAL.ERP.IRepositories.SAL;
using DAL.ERP.Repositories;
using DAL.ERP.Repositories.Common;
using DAL.ERP.Repositories.GL;
using DAL.ERP.Repositories.PUR;
using DAL.ERP.Repositories.SAL;
using Logging;
using Logging.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.ERP
{
    public class UnitOfWork : IUnitOfWork
    {
        /// <summary>
        /// Shared by every repository created below and by Commit. Dispose sets it to null, after
        /// which any property or Commit call fails.
        /// </summary>
        private InventoryContext _context;
        /// <summary>
        /// Read again on each use rather than cached, so the audit repository always gets the
        /// current branch log connection.
        /// </summary>
        private string LoggingConnectionString => ConnectionManager.BranchLogConnectionString;
        /// <summary>
        /// Supplied by the caller before Commit. When null or when IsAuditingDataEnabled is false,
        /// Commit only saves. GetLogEntries also writes the resolved user and menu names back into
        /// this object.
        /// </summary>
        public LogData LogData { get; set; }

        public UnitOfWork(InventoryContext context)
        {
            _context = context;
        }
        #region Common
        /// <summary>
        /// Each access returns a new instance, so two reads of the same property give different
        /// objects that share one context and one pending change set.
        /// </summary>
        public ICommonRepo CommonRepo => new CommonRepo(_context);
        public ICurrencyRepo<Currency> CurrencyRepo => new CurrencyRepo(_context);
        public IExchangeRateRepo<ExchangeRate> ExchangeRateRepo => new ExchangeRateRepo(_context);
        public IDashboardRepo DashboardRepo => new DashboardRepo(_context);
        #endregion
        #region INV
        public IItemCategoryRepo<ItemCategory> ItemCategoryRepo => new ItemCategoryRepo(_context);
        public IItemUnitRepo<ItemUnit> ItemUnitRepo => new ItemUnitRepo(_context);
        public IItemGroupRepo<ItemGroup> ItemGroupRepo => new ItemGroupRepo(_context);
        public IItemTypeRepo<ItemType> ItemTypeRepo => new ItemTypeRepo(_context);
        public IItemCardRepo<ItemCard> ItemCardRepo => new ItemCardRepo(_context);
        public IBillMaterialRepo<BillMaterial> BillMaterialRepo => new BillMaterialRepo(_context);
        public IStoreRepo<Store> StoreRepo => new StoreRepo(_context);
        public ITransactionTypeRepo<TransactionType> TransactionTypeRepo => new TransactionTypeRepo(_context);
        public ITransactionTypeUserPrivilegeRepo<TransactionTypeUserPrivilege> TransactionTypeUserPrivilegeRepo => new TransactionTypeUserPrivilegeRepo(_context);
        public IStoreUserPrivilegeRepo<StoreUserPrivilege> StoreUserPrivilegeRepo => new StoreUserPrivilegeRepo(_context);
        public IStoreTransactionRepo<StoreTransactionMaster> StoreTransactionRepo => new StoreTransactionRepo(_context);
        public IStoreItemWeightedAverageCostRepo<StoreItemWeightedAverageCost> StoreItemWeightedAverageCostRepo => new StoreItemWeightedAverageCostRepo(_context);
        public IStocktakingRepo<StocktakingMaster> StocktakingRepo => new StocktakingRepo(_context);
        public IFinancialBranchRepo<FinancialBranch> FinancialBranchRepo => new FinancialBranchRepo(_context);
        #endregion
        #region PUR
        public IPurchasesQuotationRepo<PurchasesQuotation> PurchasesQuotationRepo => new PurchasesQuotationRepo(_context);
        public IPurchasesOrderRepo<PurchasesOrder> PurchasesOrderRepo => new PurchasesOrderRepo(_context);
        public IPurchasesInvoiceRepo<PurchasesInvoice> PurchasesInvoiceRepo => new PurchasesInvoiceRepo(_context);
        public IPurchasesInvoiceReturnRepo<PurchasesInvoiceReturn> PurchasesInvoiceReturnRepo => new PurchasesInvoiceReturnRepo(_context);
        public IPaymentTermRepo<PaymentTerm> PaymentTermRepo => new PaymentTermRepo(_context);
        public IPurchasesCostRepo<PurchasesCost> PurchasesCostRepo => new PurchasesCostRepo(_context);
        #endregion
        #region SAL
        public IDiscountTypeRepo<DiscountType> DiscountTypeRepo => new DiscountTypeRepo(_context);
        public IPriceListRepo<PriceList> PriceListRepo => new PriceListRepo(_context);
        public ISalesQuotationRepo<SalesQuotation> SalesQuotationRepo => new SalesQuotationRepo(_context);
        public ISalesOrderRepo<SalesOrder> SalesOrderRepo => new SalesOrderRepo(_context);
        public ISalesInvoiceRepo<SalesInvoice> SalesInvoiceRepo => new SalesInvoiceRepo(_context);
        public ISalesInvoiceReturnRepo<SalesInvoiceReturn> SalesInvoiceReturnRepo => new SalesInvoiceReturnRepo(_context);
        #endregion
        #region GL
        public ICostCenterChartRepo<CostCenterChart> CostCenterChartRepo => new CostCenterChartRepo(_context);
        public IAccountsChartRepo<AccountsChart> AccountsChartRepo => new AccountsChartRepo(_context);
        public IJournalTypeRepo<JournalType> JournalTypeRepo => new JournalTypeRepo(_context);
        public ITaxesTypeRepo<TaxesType> TaxesTypeRepo => new TaxesTypeRepo(_context);
        public ISafeRepo<Safe> SafeRepo => new SafeRepo(_context);
        public IBankRepo<Bank> BankRepo => new BankRepo(_context);
        public IGeneralPreparationRepo<GeneralPreparation> GeneralPreparationRepo => new GeneralPreparationRepo(_context);
        public IJournalHeaderRepo<JournalHeader> JournalHeaderRepo => new JournalHeaderRepo(_context);
        public ICashTransactionRepo<CashTransaction> CashTransactionRepo => new CashTransactionRepo(_context);
        public ICashTransactionInvoiceReturnRepo<CashTransactionInvoiceReturn> CashTransactionInvoiceReturnRepo => new CashTransactionInvoiceReturnRepo(_context);
        public IExpenseDueRepo<ExpenseDue> ExpenseDueRepo => new ExpenseDueRepo(_context);
        public IFinancialYearRepo<FinancialYear> FinancialYearRepo => new FinancialYearRepo(_context);
        public IAccountsChartLevelRepo<AccountsChartLevel> AccountsChartLevelRepo => new AccountsChartLevelRepo(_context);
        public IExpenseRepo<Expense> ExpenseRepo => new ExpenseRepo(_context);
        public IExpensesCategoryRepo<ExpensesCategory> ExpensesCategoryRepo => new ExpensesCategoryRepo(_context);
        public ICostCenterChartLevelRepo<CostCenterChartLevel> CostCenterChartLevelRepo => new CostCenterChartLevelRepo(_context);
        public IPersonRepo<Person> PersonRepo => new PersonRepo(_context);
        public IPersonGroupRepo<PersonGroup> PersonGroupRepo => new PersonGroupRepo(_context);
        public IOpeningBalanceRepo<OpeningBalance> OpeningBalanceRepo => new OpeningBalanceRepo(_context);
        #endregion
        #region Dispose
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path releases the context. Nulling the field makes a second Dispose
        /// call do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (!disposing) {
                return;
            }
            if (_context != null) {
                _context.Dispose();
                _context = null;
            }
        }
        #endregion
        #region Logging
        /// <summary>
        /// Returns the SaveChanges count. Any exception from SaveChanges propagates, and in that
        /// case no audit entries are written.
        /// </summary>
        public int Commit()
        {
            // Declared outside the try so that the decision taken inside it is still visible after
            // SaveChanges.
            var logEnabled = false;
            // Starts as an empty list, so LogSaveChangesData receives an empty list rather than
            // null when entry collection is skipped or fails.
            var logEntries = new List<AuditDataModel>();
            try
            {
                logEnabled = LogData != null && LogData.IsAuditingDataEnabled;
                if (logEnabled)
                {
                    // Must run before SaveChanges, because saving marks added and modified entries
                    // unchanged and detaches deleted ones, which would leave nothing to describe.
                    logEntries = GetLogEntries();
                }
            }
            catch (Exception ex) { }
            var saveChange = _context.SaveChanges();
            // For example, a commit that changes nothing returns 0, and no audit write is
            // attempted.
            if (logEnabled && saveChange > 0)
            {
                LogSaveChangesData(logEntries);
            }
            return saveChange;
        }

        /// <summary>
        /// Builds audit records from the tracked changes. Any failure here yields an empty list, so
        /// auditing never stops the save in Commit.
        /// </summary>
        private List<AuditDataModel> GetLogEntries()
        {
            try
            {
                // Unchanged and detached entries are excluded, so only rows that SaveChanges will
                // insert, update or delete are audited.
                var entries = _context.ChangeTracker.Entries()
                    .Where(p =>
                        p.State == EntityState.Added
                        || p.State == EntityState.Deleted
                        || p.State == EntityState.Modified
                    ).ToList();

                // Returns before the user and menu lookups, so a commit with nothing pending makes
                // no extra queries.
                if (entries.Count == 0)
                {
                    return new List<AuditDataModel>();
                }

                // SingleOrDefault throws if more than one user or menu shares the code. That
                // exception is caught below and produces an empty list.
                var userData = _context.SecurityUser.SingleOrDefault(p => p.SecurityUserCode == LogData.UserCode);
                var menuData = _context.SystemMenu.SingleOrDefault(p => p.SystemMenuCode == LogData.MenuCode);

                // If either lookup found nothing, this dereference throws, and the method returns
                // an empty list instead of audit entries.
                LogData.UserDescription = userData!.Name;
                LogData.UserDescriptionAr = userData!.Arabic_Name;
                LogData.MenuDescription = menuData!.Name;
                LogData.MenuDescriptionAr = menuData!.Arabic_Name;

                // The audit entries are built from this separate object filled from LogData
                // through CopyObject, not from LogData itself.
                var copiedLogData = new LogDataModel();
                AuditingDataRepository auditingDataRepository = new AuditingDataRepository(LoggingConnectionString);
                auditingDataRepository.CopyObject(LogData, ref copiedLogData);
                return auditingDataRepository.GetLogEntries(entries, copiedLogData);
            }
            catch (Exception ex)
            {
                return new List<AuditDataModel>();
            }
        }

        /// <summary>
        /// Writes the snapshot taken before saving. Any exception is caught, so a logging failure
        /// does not change the count that Commit returns.
        /// </summary>
        private void LogSaveChangesData(List<AuditDataModel> logEntries)
        {
            try
            {
                // A new audit repository is created for each write, using the branch log
                // connection string, which is separate from the inventory context.
                AuditingDataRepository auditingDataRepository = new AuditingDataRepository(LoggingConnectionString);
                auditingDataRepository.Log(logEntries);
            }
            catch (Exception ex)
            {
            }
        }
        #endregion
    }
}
