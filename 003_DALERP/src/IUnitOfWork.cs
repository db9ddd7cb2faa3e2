/*
 * Groups the data layer's repositories behind one object, in common, inventory, purchases, sales
 * and general-ledger sections, together with shared log data and a Commit method. Callers reach
 * each repository through a get-only property and finish their work by calling Commit, which
 * returns an int. Each generic repository interface is closed over its entity type here, so type
 * parameters such as Currency or AccountsChart become the real entity classes in this interface.
 */
using DAL.ERP.Entities.Common;
using DAL.ERP.Entities.GL;
using DAL.ERP.IRepositories;
using DAL.ERP.IRepositories.Common;
using DAL.ERP.IRepositories.GL;
using DAL.ERP.IRepositories.PUR;
using DAL.ERP.IRepositories.SAL;
using DAL.ERP.Model.Common;
using DAL.ERP.Repositories;
using DAL.ERP.Repositories.Common;
using DAL.ERP.Repositories.GL;
using DAL.ERP.Repositories.PUR;
using DAL.ERP.Repositories.SAL;
using Microsoft.EntityFrameworkCore.Infrastructure;
using INV = DAL.ERP.Entities.INV;
using PUR = DAL.ERP.Entities.PUR;
using SAL = DAL.ERP.Entities.SAL;
using GL = DAL.ERP.Entities.GL;


namespace DAL.ERP
{
    public interface IUnitOfWork : IDisposable
    {
        /// <summary>
        /// LogData is the only settable member; every other member is a get-only repository
        /// property or Commit.
        /// </summary>
        public LogData LogData { get; set; }

        #region Common
        IDashboardRepo DashboardRepo { get; }
        ICommonRepo CommonRepo { get; }
        /// <summary>
        /// The Currency entity is written with its Entities.Common namespace.
        /// </summary>
        ICurrencyRepo<Entities.Common.Currency> CurrencyRepo { get; }
        IExchangeRateRepo<ExchangeRate> ExchangeRateRepo { get; }
        #endregion
        #region INV

        /// <summary>
        /// The inventory properties use the INV alias for DAL.ERP.Entities.INV; the purchases,
        /// sales and GL sections use the PUR, SAL and GL aliases wherever they qualify a type.
        /// </summary>
        IItemCategoryRepo<INV.ItemCategory> ItemCategoryRepo { get; }
        IItemUnitRepo<INV.ItemUnit> ItemUnitRepo { get; }
        IItemGroupRepo<INV.ItemGroup> ItemGroupRepo { get; }
        IItemTypeRepo<INV.ItemType> ItemTypeRepo { get; }
        IItemCardRepo<INV.ItemCard> ItemCardRepo { get; }
        IBillMaterialRepo<INV.BillMaterial> BillMaterialRepo { get; }
        IStoreRepo<INV.Store> StoreRepo { get; }
        ITransactionTypeRepo<INV.TransactionType> TransactionTypeRepo { get; }
        ITransactionTypeUserPrivilegeRepo<INV.TransactionTypeUserPrivilege> TransactionTypeUserPrivilegeRepo { get; }
        IStoreUserPrivilegeRepo<INV.StoreUserPrivilege> StoreUserPrivilegeRepo { get; }
        IStoreTransactionRepo<INV.StoreTransactionMaster> StoreTransactionRepo { get; }
        /// <summary>
        /// This repository has no IDomainRepository members, so only its own read, Save and Remove
        /// methods are available through this property.
        /// </summary>
        IStoreItemWeightedAverageCostRepo<INV.StoreItemWeightedAverageCost> StoreItemWeightedAverageCostRepo { get; }
        IStocktakingRepo<INV.StocktakingMaster> StocktakingRepo { get; }
        IFinancialBranchRepo<INV.FinancialBranch> FinancialBranchRepo { get; }
        #endregion

        #region Purchases
        IPurchasesQuotationRepo<PUR.PurchasesQuotation> PurchasesQuotationRepo { get; }
        IPurchasesOrderRepo<PUR.PurchasesOrder> PurchasesOrderRepo { get; }
        IPurchasesInvoiceRepo<PUR.PurchasesInvoice> PurchasesInvoiceRepo { get; }
        IPurchasesInvoiceReturnRepo<PUR.PurchasesInvoiceReturn> PurchasesInvoiceReturnRepo { get; }
        IPaymentTermRepo<PUR.PaymentTerm> PaymentTermRepo { get; }
        IPurchasesCostRepo<PUR.PurchasesCost> PurchasesCostRepo { get; }
        #endregion

        #region Sales
        IDiscountTypeRepo<SAL.DiscountType> DiscountTypeRepo { get; }
        IPriceListRepo<SAL.PriceList> PriceListRepo { get; }
        ISalesQuotationRepo<SAL.SalesQuotation> SalesQuotationRepo { get; }
        ISalesOrderRepo<SAL.SalesOrder> SalesOrderRepo { get; }
        ISalesInvoiceRepo<SAL.SalesInvoice> SalesInvoiceRepo { get; }
        ISalesInvoiceReturnRepo<SAL.SalesInvoiceReturn> SalesInvoiceReturnRepo { get; }
        #endregion

        #region GL
        ICostCenterChartRepo<GL.CostCenterChart> CostCenterChartRepo { get; }
        IAccountsChartRepo<GL.AccountsChart> AccountsChartRepo { get; }
        /// <summary>
        /// Several GL entities from here on are unqualified and resolve through the using
        /// directives for DAL.ERP.Entities.GL and DAL.ERP.Entities.Common.
        /// </summary>
        IJournalTypeRepo<JournalType> JournalTypeRepo { get; }
        ITaxesTypeRepo<TaxesType> TaxesTypeRepo { get; }
        ISafeRepo<Safe> SafeRepo { get; }
        IBankRepo<Bank> BankRepo { get; }
        IGeneralPreparationRepo<GeneralPreparation> GeneralPreparationRepo { get; }
        IJournalHeaderRepo<JournalHeader> JournalHeaderRepo { get; }
        ICashTransactionRepo<CashTransaction> CashTransactionRepo { get; }
        ICashTransactionInvoiceReturnRepo<CashTransactionInvoiceReturn> CashTransactionInvoiceReturnRepo { get; }
        IExpenseDueRepo<ExpenseDue> ExpenseDueRepo { get; }
        IFinancialYearRepo<FinancialYear> FinancialYearRepo { get; }
        IAccountsChartLevelRepo<GL.AccountsChartLevel> AccountsChartLevelRepo { get; }
        ICostCenterChartLevelRepo<GL.CostCenterChartLevel> CostCenterChartLevelRepo { get; }
        IExpenseRepo<GL.Expense> ExpenseRepo { get; }
        IExpensesCategoryRepo<GL.ExpensesCategory> ExpensesCategoryRepo { get; }
        /// <summary>
        /// Person and PersonGroup are written with their full DAL.ERP.Entities namespace.
        /// </summary>
        IPersonRepo<DAL.ERP.Entities.Person> PersonRepo { get; }
        IPersonGroupRepo<DAL.ERP.Entities.PersonGroup> PersonGroupRepo { get; }
        IOpeningBalanceRepo<GL.OpeningBalance> OpeningBalanceRepo { get; }


        #endregion



        /// <summary>
        /// Commit is the only method declared on the unit itself, apart from Dispose inherited from
        /// IDisposable.
        /// </summary>
        int Commit();
    }
}
