/*
 * Maps the application's entity types to a SQL Server database through Entity Framework Core and
 * adds two helpers that run raw SQL over the context's own connection. Each DbSet's entity is
 * described in OnModelCreating by its configuration class. Three shared tables and the
 * StoreTransaction mapping are set so that migrations leave them alone. OnConfiguring adds
 * lazy-loading proxies and the branch connection string to every instance, on top of whatever
 * options the constructor received. A static OptionsBuild instance prepares options from
 * application settings so a context can be built without dependency injection.
 */
using DAL.ERP.DbConfiguration;
using DAL.ERP.DbConfiguration.Common;
using DAL.ERP.DbConfiguration.GL;
using DAL.ERP.DbConfiguration.PUR;
using DAL.ERP.DbConfiguration.SAL;
using DAL.ERP.Entities;
using DAL.ERP.Entities.Common;
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.INV;
using DAL.ERP.Entities.PUR;
using DAL.ERP.Entities.SAL;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;
using SharedKernel.ERP.Shared;
using SqlServerStandIn;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Dynamic;
using System.Linq.Expressions;

namespace DAL.ERP.ApplicationContext
{
    public class InventoryContext : DbContext
    {
        #region tables

        /// <summary>
        /// EF Core sets each DbSet property when the context is constructed. Every entity type
        /// exposed here is part of the model; its table name comes from its configuration or a
        /// ToTable call, and otherwise defaults to the DbSet property name by convention.
        /// </summary>
        public DbSet<AppModule> AppModules { get; set; }
        public DbSet<Currency> Currencies { get; set; }
        public DbSet<ExchangeRate> ExchangeRates { get; set; }

        public DbSet<AttachmentRelatedRowType> RelatedRowTypes { get; set; }
        public DbSet<AttachmentFile> AttachmentFiles { get; set; }
        public DbSet<FinancialBranch> FinancialBranches { get; set; }
        public DbSet<PersonGroup> PersonGroups { get; set; }
        public DbSet<Person> Persons { get; set; }
        public DbSet<PersonContactData> PersonContactData { get; set; }

        /// <summary>
        /// OnModelCreating applies no configuration class for these two, so their mapping comes
        /// from EF Core conventions and whatever the entity classes themselves declare.
        /// </summary>
        public DbSet<SecurityUser> SecurityUser { get; set; }
        public DbSet<SystemMenu> SystemMenu { get; set; }


        public DbSet<GeneralPreparation> GeneralPreparations { get; set; }
        /// <summary>
        /// Reads through this set come from the INV.StoreTransactions view mapped at the end of
        /// OnModelCreating, not from a migrated table.
        /// </summary>
        public DbSet<StoreTransaction> StoreTransactions { get; set; }

        public DbSet<ItemCategory> ItemCategories { get; set; }
        public DbSet<ItemUnit> ItemUnits { get; set; }
        public DbSet<ItemGroup> ItemGroups { get; set; }
        public DbSet<ItemType> ItemTypes { get; set; }
        public DbSet<NatureItem> NatureItems { get; set; }
        public DbSet<ItemCard> ItemCard { get; set; }
        public DbSet<ItemCardUnit> ItemCardUnit { get; set; }
        public DbSet<ItemCardUnitBarCode> ItemCardUnitBarCode { get; set; }
        public DbSet<ItemCardAlternative> ItemCardAlternative { get; set; }
        public DbSet<Recipe> Recipe { get; set; }
        public DbSet<BillMaterial> BillMaterial { get; set; }
        public DbSet<BillMaterialItemContent> BillMaterialItemContent { get; set; }
        public DbSet<Store> Store { get; set; }

        public DbSet<TransactionType> TransactionTypes { get; set; }
        public DbSet<TransactionTypeUserPrivilege> TransactionTypeUserPrivileges { get; set; }
        public DbSet<StoreUserPrivilege> StoreUserPrivileges { get; set; }

        public DbSet<StoreTransactionMaster> StoreTransactionMasters { get; set; }
        public DbSet<StoreTransactionDetail> StoreTransactionDetails { get; set; }
        public DbSet<StoreItemWeightedAverageCost> ItemWeightedAverageCosts { get; set; }
        public DbSet<StocktakingMaster> StocktakingMasters { get; set; }
        public DbSet<StocktakingDetail> StocktakingDetails { get; set; }
        public DbSet<SyncJournal> SyncJournals { get; set; }

        public DbSet<CostCenterChart> CostCenterCharts { get; set; }
        public DbSet<FollowList> FollowLists { get; set; }
        public DbSet<CostCenterStatus> CostCenterStatus { get; set; }
        public DbSet<AccountsChart> AccountsCharts { get; set; }
        public DbSet<JournalType> JournalTypes { get; set; }
        public DbSet<TaxesType> TaxesTypes { get; set; }
        public DbSet<AccountChartTaxesType> AccountChartTaxesTypes { get; set; }

        public DbSet<Safe> Saves { get; set; }
        public DbSet<Bank> Banks { get; set; }
        public DbSet<BanksAccount> BanksAccounts { get; set; }


        public DbSet<JournalHeader> JournalHeaders { get; set; }
        public DbSet<JournalFooter> JournalFooters { get; set; }
        public DbSet<CashTransactionType> CashTransactionTypes { get; set; }
        public DbSet<CashTransReason> CashTransReasons { get; set; }
        public DbSet<CashTransaction> CashTransactions { get; set; }
        public DbSet<CashTransactionJournalHeader> CashTransactionJournalHeaders { get; set; }
        public DbSet<CashTransactionFooter> CashTransactionFooters { get; set; }
        public DbSet<CashTransactionPerson> CashTransactionPersons { get; set; }
        public DbSet<CashTransactionExpense> CashTransactionExpenses { get; set; }
        public DbSet<CashTransactionInvoiceReturn> CashTransactionInvoiceReturns { get; set; }




        public DbSet<ExpenseDue> ExpenseDues { get; set; }
        public DbSet<ExpenseDueJournalHeader> ExpenseDueJournalHeaders { get; set; }
        public DbSet<ExpenseDueDetail> ExpenseDueDetails { get; set; }
        public DbSet<FinancialYear> FinancialYears { get; set; }
        public DbSet<FinancialYearsSuspendPeriod> FinancialYearsSuspendPeriods { get; set; }

        public DbSet<AccountsChartLevel> AccountsChartLevels { get; set; }
        public DbSet<CostCenterChartLevel> CostCenterChartLevels { get; set; }
        public DbSet<Expense> Expenses { get; set; }
        public DbSet<ExpensesCategory> ExpensesCategories { get; set; }
        public DbSet<OpeningBalance> OpeningBalances { get; set; }
        public DbSet<OpeningBalancesDetail> OpeningBalancesDetails { get; set; }
        public DbSet<OpeningBalancesJournalHeader> OpeningBalancesJournalHeaders { get; set; }


        public DbSet<EInvoiceSetting> EInvoiceSettings { get; set; }
        public DbSet<PaymentTerm> PaymentTerms { get; set; }
        public DbSet<PurchasesCost> PurchasesCosts { get; set; }
        public DbSet<PurchasesSetting> PurchasesSettings { get; set; }
        public DbSet<PurchasesQuotationCompareType> PurchasesQuotationCompareTypes { get; set; }
        public DbSet<PurchasesQuotation> PurchasesQuotations { get; set; }
        public DbSet<PurchasesQuotationDetail> PurchasesQuotationDetails { get; set; }
        public DbSet<PurchasesOrder> PurchasesOrders { get; set; }
        public DbSet<PurchasesOrderDetail> PurchasesOrderDetails { get; set; }
        public DbSet<PurchasesInvoice> PurchasesInvoices { get; set; }
        public DbSet<PurchasesInvoiceDetail> PurchasesInvoiceDetails { get; set; }
        public DbSet<PurchasesInvoicePurchasesCost> PurchasesInvoicePurchasesCosts { get; set; }
        public DbSet<PurchasesInvoiceJournalHeader> PurchasesInvoiceJournalHeaders { get; set; }
        public DbSet<PurchasesInvoiceReturn> PurchasesInvoiceReturns { get; set; }
        public DbSet<PurchasesInvoiceReturnDetail> PurchasesInvoiceReturnDetails { get; set; }
        public DbSet<PurchasesInvoiceReturnJournalHeader> PurchasesInvoiceReturnJournalHeaders { get; set; }


        public DbSet<SalesSetting> SalesSettings { get; set; }
        public DbSet<DiscountType> DiscountTypes { get; set; }
        public DbSet<PriceList> PriceLists { get; set; }
        public DbSet<PriceListDetail> PriceListDetails { get; set; }
        public DbSet<SalesQuotation> SalesQuotations { get; set; }
        public DbSet<SalesQuotationDetail> SalesQuotationDetails { get; set; }
        public DbSet<SalesOrder> SalesOrders { get; set; }
        public DbSet<SalesOrderDetail> SalesOrderDetails { get; set; }
        public DbSet<SalesInvoice> SalesInvoices { get; set; }
        public DbSet<SalesInvoiceDetail> SalesInvoiceDetails { get; set; }
        public DbSet<SalesInvoiceJournalHeader> SalesInvoiceJournalHeaders { get; set; }
        public DbSet<SalesInvoiceReturn> SalesInvoiceReturns { get; set; }
        public DbSet<SalesInvoiceReturnDetail> SalesInvoiceReturnDetails { get; set; }
        public DbSet<SalesInvoiceReturnJournalHeader> SalesInvoiceReturnJournalHeaders { get; set; }
        #endregion

        /// <summary>
        /// Options passed here are completed by OnConfiguring, which EF Core calls when the context
        /// first initializes rather than during this constructor.
        /// </summary>
        public InventoryContext(DbContextOptions<InventoryContext> options) : base(options)
        {

        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            base.OnConfiguring(optionsBuilder);
            // Proxies load a navigation property from the database the first time it is accessed,
            // so touching navigations inside loops can issue one query each. EF Core requires
            // proxied entity types to be public and unsealed with virtual navigations, and throws
            // when the model is built otherwise.
            optionsBuilder.UseLazyLoadingProxies();
            // This runs for every instance, including those created from ops.DbOptions, so such
            // contexts are configured with ConnectionManager.BranchConnectionString in addition to
            // whatever connection their options carried.
            optionsBuilder.UseDatabase(ConnectionManager.BranchConnectionString);
        }

        /// <summary>
        /// Created once when the class is first used. The connection string read inside
        /// OptionsBuild is therefore captured a single time per process, and later changes to the
        /// setting do not reach DbOptions.
        /// </summary>
        public static OptionsBuild ops = new OptionsBuild();


        /// <summary>
        /// Holds ready-made options so callers can write new
        /// InventoryContext(InventoryContext.ops.DbOptions) outside dependency injection.
        /// </summary>
        public class OptionsBuild
        {
            private AppConfiguration Setting { get; set; }
            public DbContextOptionsBuilder<InventoryContext> OpsBuilder { get; set; }
            public DbContextOptions<InventoryContext> DbOptions { get; set; }
            public OptionsBuild()
            {
                Setting = new AppConfiguration();
                OpsBuilder = new DbContextOptionsBuilder<InventoryContext>();
                OpsBuilder.UseDatabase(Setting.SqlConnectionString);
                // Options is read after UseDatabase so that the stored snapshot includes the
                // connection setting. DbContextOptions are immutable, so later calls on OpsBuilder
                // do not change this stored DbOptions value.
                DbOptions = OpsBuilder.Options;
            }
        }

        #region Seeding Data

        /// <summary>
        /// EF Core builds and caches the model once per context type, so the mappings here apply to
        /// every instance for the life of the process.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.ApplyConfiguration(new AppModuleConfig());
            // This call comes after the configuration class, so the explicit table name and the
            // migration exclusion take precedence over anything AppModuleConfig set for the same
            // entity. Migrations will not create or alter this table, so it must already exist in
            // the database.
            modelBuilder.Entity<AppModule>().ToTable("AppModules", t => t.ExcludeFromMigrations());

            modelBuilder.ApplyConfiguration(new CurrencyConfig());
            modelBuilder.Entity<Currency>().ToTable("Currencies", t => t.ExcludeFromMigrations());

            modelBuilder.ApplyConfiguration(new ExchangeRateConfig());
            // The table name here is the singular ExchangeRate, not the DbSet name ExchangeRates,
            // and this table is also excluded from migrations.
            modelBuilder.Entity<ExchangeRate>().ToTable("ExchangeRate", t => t.ExcludeFromMigrations());

            // From here on, the mapping of each entity comes entirely from its configuration
            // class. When two calls set the same thing on one entity, the later call wins.
            modelBuilder.ApplyConfiguration(new AttachmentRelatedRowTypeConfig());
            modelBuilder.ApplyConfiguration(new AttachmentFileConfig());


            modelBuilder.ApplyConfiguration(new ItemCategoryConfig());
            modelBuilder.ApplyConfiguration(new PersonGroupConfig());


            modelBuilder.ApplyConfiguration(new ItemUnitConfig());
            modelBuilder.ApplyConfiguration(new ItemGroupConfig());
            modelBuilder.ApplyConfiguration(new ItemTypeConfig());
            modelBuilder.ApplyConfiguration(new NatureItemConfig());
            modelBuilder.ApplyConfiguration(new ItemCardConfig());
            modelBuilder.ApplyConfiguration(new ItemCardUnitConfig());
            modelBuilder.ApplyConfiguration(new ItemCardUnitBarCodeConfig());
            modelBuilder.ApplyConfiguration(new ItemCardAlternativeConfig());

            modelBuilder.ApplyConfiguration(new RecipeConfig());
            modelBuilder.ApplyConfiguration(new BillMaterialConfig());
            modelBuilder.ApplyConfiguration(new BillMaterialItemContentConfig());

            modelBuilder.ApplyConfiguration(new StoreConfig());


            modelBuilder.ApplyConfiguration(new PersonConfig());
            modelBuilder.ApplyConfiguration(new PersonContactDataConfig());

            modelBuilder.ApplyConfiguration(new TransactionTypeConfig());
            modelBuilder.ApplyConfiguration(new TransactionTypeUserPrivilegeConfig());
            modelBuilder.ApplyConfiguration(new StoreUserPrivilegeConfig());

            modelBuilder.ApplyConfiguration(new StoreTransactionMasterConfig());
            modelBuilder.ApplyConfiguration(new StoreTransactionDetailConfig());


            modelBuilder.ApplyConfiguration(new StoreItemWeightedAverageCostConfig());
            modelBuilder.ApplyConfiguration(new StocktakingMasterConfig());
            modelBuilder.ApplyConfiguration(new StocktakingDetailConfig());
            modelBuilder.ApplyConfiguration(new FinancialBranchConfig());
            modelBuilder.ApplyConfiguration(new SyncJournalConfig());


            modelBuilder.ApplyConfiguration(new EInvoiceSettingConfig());
            modelBuilder.ApplyConfiguration(new PurchasesQuotationConfig());
            modelBuilder.ApplyConfiguration(new PurchasesQuotationDetailConfig());
            modelBuilder.ApplyConfiguration(new PurchasesOrderConfig());
            modelBuilder.ApplyConfiguration(new PurchasesOrderDetailConfig());
            modelBuilder.ApplyConfiguration(new PaymentTermConfig());
            modelBuilder.ApplyConfiguration(new PurchasesCostConfig());
            modelBuilder.ApplyConfiguration(new PurchasesSettingConfig());
            modelBuilder.ApplyConfiguration(new PurchasesQuotationCompareTypeConfig());
            modelBuilder.ApplyConfiguration(new PurchasesInvoiceConfig());
            modelBuilder.ApplyConfiguration(new PurchasesInvoiceDetailConfig());
            modelBuilder.ApplyConfiguration(new PurchasesInvoicePurchasesCostConfig());
            modelBuilder.ApplyConfiguration(new PurchasesInvoiceJournalHeaderConfig());
            modelBuilder.ApplyConfiguration(new PurchasesInvoiceReturnConfig());
            modelBuilder.ApplyConfiguration(new PurchasesInvoiceReturnDetailConfig());
            modelBuilder.ApplyConfiguration(new PurchasesInvoiceReturnJournalHeaderConfig());



            modelBuilder.ApplyConfiguration(new SalesSettingConfig());
            modelBuilder.ApplyConfiguration(new DiscountTypeConfig());
            modelBuilder.ApplyConfiguration(new PriceListConfig());
            modelBuilder.ApplyConfiguration(new PriceListDetailConfig());
            modelBuilder.ApplyConfiguration(new SalesQuotationConfig());
            modelBuilder.ApplyConfiguration(new SalesQuotationDetailConfig());
            modelBuilder.ApplyConfiguration(new SalesOrderConfig());
            modelBuilder.ApplyConfiguration(new SalesOrderDetailConfig());
            modelBuilder.ApplyConfiguration(new SalesInvoiceConfig());
            modelBuilder.ApplyConfiguration(new SalesInvoiceDetailConfig());
            modelBuilder.ApplyConfiguration(new SalesInvoiceJournalHeaderConfig());
            modelBuilder.ApplyConfiguration(new SalesInvoiceReturnConfig());
            modelBuilder.ApplyConfiguration(new SalesInvoiceReturnDetailConfig());
            modelBuilder.ApplyConfiguration(new SalesInvoiceReturnJournalHeaderConfig());


            modelBuilder.ApplyConfiguration(new CostCenterChartConfig());
            modelBuilder.ApplyConfiguration(new FollowListConfig());
            modelBuilder.ApplyConfiguration(new CostCenterStatusConfig());

            modelBuilder.ApplyConfiguration(new AccountsChartConfig());
            modelBuilder.ApplyConfiguration(new JournalTypeConfig());
            modelBuilder.ApplyConfiguration(new TaxesTypeConfig());
            modelBuilder.ApplyConfiguration(new SafeConfig());
            modelBuilder.ApplyConfiguration(new BankConfig());
            modelBuilder.ApplyConfiguration(new BanksAccountConfig());
            modelBuilder.ApplyConfiguration(new AccountChartTaxesTypeConfig());


            modelBuilder.ApplyConfiguration(new GeneralPreparationConfig());
            modelBuilder.ApplyConfiguration(new JournalHeaderConfig());
            modelBuilder.ApplyConfiguration(new JournalFooterConfig());
            modelBuilder.ApplyConfiguration(new CashTransactionTypeConfig());
            modelBuilder.ApplyConfiguration(new CashTransReasonConfig());
            modelBuilder.ApplyConfiguration(new CashTransactionConfig());
            modelBuilder.ApplyConfiguration(new CashTransactionJournalHeaderConfig());
            modelBuilder.ApplyConfiguration(new CashTransactionFooterConfig());
            modelBuilder.ApplyConfiguration(new CashTransactionPersonConfig());
            modelBuilder.ApplyConfiguration(new CashTransactionExpenseConfig());
            modelBuilder.ApplyConfiguration(new CashTransactionInvoiceReturnConfig());

            modelBuilder.ApplyConfiguration(new ExpenseDueConfig());
            modelBuilder.ApplyConfiguration(new ExpenseDueJournalHeaderConfig());
            modelBuilder.ApplyConfiguration(new ExpenseDueDetailConfig());
            modelBuilder.ApplyConfiguration(new FinancialYearsConfig());
            modelBuilder.ApplyConfiguration(new FinancialYearsSuspendPeriodConfig());

            modelBuilder.ApplyConfiguration(new AccountsChartLevelConfig());
            modelBuilder.ApplyConfiguration(new ExpenseConfig());
            modelBuilder.ApplyConfiguration(new ExpensesCategoryConfig());
            modelBuilder.ApplyConfiguration(new CostCenterChartLevelConfig());

            modelBuilder.ApplyConfiguration(new OpeningBalanceConfig());
            modelBuilder.ApplyConfiguration(new OpeningBalancesDetailConfig());
            modelBuilder.ApplyConfiguration(new OpeningBalancesJournalHeaderConfig());

            // StoreTransaction is mapped both to a table that migrations skip and, two lines
            // below, to a view. With both mappings, EF Core runs queries against the view and
            // sends saved changes to the table.
            modelBuilder.Entity<StoreTransaction>().ToTable("StoreTransactions", t => t.ExcludeFromMigrations());
            base.OnModelCreating(modelBuilder);
            // Migrations never create views mapped with ToView, so INV.StoreTransactions has to
            // exist before anything queries StoreTransactions.
            modelBuilder.Entity<StoreTransaction>().ToView("StoreTransactions", "INV");

        }

        #endregion


        /// <summary>
        /// This is an iterator method. Nothing runs, not even opening the connection, until the
        /// caller starts enumerating, and each full enumeration runs the query again. Each row
        /// becomes an ExpandoObject keyed by column name. For example, SELECT Id, Name returning
        /// two rows yields two objects whose Id and Name members hold those rows' values.
        /// </summary>
        public IEnumerable<dynamic> GetDynamicResult(string commandText, params SqlParameter[] parameters)
        {
            // Uses the context's own connection. If that connection is closed it is opened here
            // and left open afterwards. The command is not given any transaction the context may
            // have started.
            var conn = this.Database.GetDbConnection();
            if (conn.State != ConnectionState.Open)
                conn.Open();

            using (var command = conn.CreateCommand())
            {
                command.CommandText = commandText;
                command.Connection = conn;
                // A null or empty params array leaves the command without parameters, so the
                // command text runs exactly as given.
                if (parameters != null && parameters.Length > 0)
                {
                    foreach (var item in parameters)
                        command.Parameters.Add(item);
                }  // END If parameters != null ...

                using (var dataReader = command.ExecuteReader())
                {
                    var fields = new List<string>();
                    // When there are no rows, the column list is never built and nothing is
                    // yielded. Only the first result set is read, even if the command returns
                    // several.
                    if (dataReader.HasRows)
                    {
                        // VisibleFieldCount leaves out hidden columns a provider may add, so only
                        // columns the query itself selected become members.
                        for (var fieldCount = 0; fieldCount < dataReader.VisibleFieldCount; fieldCount++)
                        {
                            fields.Add(dataReader.GetName(fieldCount));
                        }

                        while (dataReader.Read())
                        {
                            // A new object is created for each row and used through IDictionary so
                            // that members can be added by their runtime names. Database NULLs
                            // arrive as DBNull.Value, not null.
                            IDictionary<string, object> expando = new ExpandoObject();

                            foreach (var field in fields)
                            {
                                // Looking up by name returns the first column with that name. If
                                // two selected columns share a name, Add throws because the key
                                // already exists.
                                expando.Add(field, dataReader[field]);
                            }

                            // Yielding here keeps the reader open between rows. The caller must
                            // finish or dispose the enumeration before running another command on
                            // this connection, unless multiple active result sets are enabled.
                            yield return expando;
                        }
                    } // END IF dataReader.HasRows ...
                } // END using ExecuteReader ...
            } // END using connection ...
        }


        /// <summary>
        /// Runs the query text exactly as given, with no parameters. Returns the first column of
        /// the first row: null when there are no rows, and DBNull.Value when that cell is NULL.
        /// </summary>
        public object GetSqlQueryScalar(string query)
        {
            var cmd = this.Database.GetDbConnection().CreateCommand();

            cmd.CommandText = query;
            // OpenConnection is EF Core's counted open. The connection stays open after this
            // method returns, until CloseConnection is called or the context is disposed.
            this.Database.OpenConnection();

            // As in GetDynamicResult, the command is not given the context's current transaction.
            object obj = cmd.ExecuteScalar(); ;
            return obj;
        }
    }

}
