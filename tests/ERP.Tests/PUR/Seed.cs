/*
 * Seeds, through the program's InventoryContext, the reference rows the purchasing tests read.
 * These are an account with its follow list and cost-center status, a cost center, a branch, a
 * store, an item with its four lookups and a default unit, a currency, a tax, a supplier with its
 * group, a financial year with one suspend period, and a journal type. Each row goes through
 * Insert, which returns the new rowid, and later rows take earlier rowids as foreign keys, so the
 * constructor's order matters. The keys tests need stay in public fields. StoreTransaction and
 * Config add rows on demand after construction.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace ERP.Tests.PUR
{
    /// <summary>Rows the purchasing jobs read and that no PUR service writes, inserted through the program's context.</summary>
    public sealed class Seed
    {
        /// <summary>
        /// The one context, taken from the host, that every insert and Config call runs through.
        /// </summary>
        readonly InventoryContext _db;
        /// <summary>
        /// Rowids the constructor fills in, for tests to use as foreign keys in their own rows and
        /// DTOs.
        /// </summary>
        public int Account, CostCenter, Branch, Store, Item, Unit, Tax, Supplier, Year;
        /// <summary>
        /// Written explicitly as CurrencyCode in the Currencies row instead of being taken from a
        /// returned rowid.
        /// </summary>
        public const byte Currency = 1;

        public Seed(ErpHost host)
        {
            _db = host.Get<InventoryContext>();
            // These two rows exist only so that the AccountsChart row has codes to point at.
            var follow = Insert("FollowList", new { Name = "f", Arabic_Name = "f", PostToNextYear = 0 });
            var status = Insert("CostCenterStatus", new { Name = "s", Arabic_Name = "s" });
            Account = Insert("AccountsChart", new { SerialNo = "1", Name = "a", Arabic_Name = "a", FollowListCode = follow, CostCenterStatusCode = status, IsVisible = 1 });
            CostCenter = Insert("CostCenterChart", new { SerialNo = "1", Name = "c", Arabic_Name = "c", IsVisible = 1 });
            Branch = Insert("FinancialBranches", new { Name = "b", Arabic_Name = "b", BranchSerial = "1" });
            Store = Insert("Store", new { Name = "Main", Arabic_Name = "Main", CostCenterChartCode = CostCenter, FinancialBranchCode = Branch });
            // Each lookup row is named after its table, and the array keeps this order: category,
            // group, type, nature. ItemCard below indexes it by that order.
            var lookups = new[] { "ItemCategory", "ItemGroup", "ItemType", "NatureItem" }.Select(t => Insert(t, new { Name = t, Arabic_Name = t })).ToArray();
            Item = Insert("ItemCard", new { Name = "Pen", Arabic_Name = "Pen", DescriptionEn = "", DescriptionAr = "", ItemCategoryCode = lookups[0], ItemGroupCode = lookups[1], ItemTypeCode = lookups[2], NatureItemCode = lookups[3],
                IsActive = 1, HaveExpireDate = 0, Overdraft = 0, ShowInRequest = 0, SortNo = 1, PurchasesAccountsChartCode = Account, PurchasesReturnAccountsChartCode = Account });
            Unit = Insert("ItemUnit", new { Name = "Box", Arabic_Name = "Box" });
            // Makes the box the item's default unit with factor 1; its rowid is not needed.
            Insert("ItemCardUnit", new { ItemCardCode = Item, ItemUnitCode = Unit, IsDefault = 1, Factor = 1, PurchasePrice = 0, SellPrice = 0 });
            Insert("Currencies", new { CurrencyCode = (int)Currency, Name = "EGP", Arabic_Name = "EGP" });
            // The rate is stored as a fraction, so 0.14 is 14%.
            Tax = Insert("TaxesType", new { Name = "VAT", Arabic_Name = "VAT", TaxRate = 0.14, AccountsChartCode = Account, IsVisible = 1, IsShownInPurchasingInvoice = 1, EffectOnPurchasingInvoice = 1 });
            var group = Insert("PersonGroups", new { Name = "g", Arabic_Name = "g", AccountsChartCode = Account });
            Supplier = Insert("Persons", new { Name = "Acme", Arabic_Name = "Acme", PersonGroupCode = group, IsActive = 1, AccountsChartCode = Account });
            // The year spans today's calendar year, so rows dated today fall inside it.
            Year = Insert("FinancialYears", new { Name = "y", Arabic_Name = "y", StartingYearDate = new DateTime(DateTime.Today.Year, 1, 1), EndingYearDate = new DateTime(DateTime.Today.Year, 12, 31), IsActive = 1, IsClosed = 0, SaveJournalSerialWithDate = 0 });
            // This single suspend period is created by user 1, and the suspend-period test relies
            // on that.
            Insert("FinancialYearsSuspendPeriods", new { FinancialYearCode = Year, SuspendPeriodDate = new DateTime(DateTime.Today.Year - 1, 12, 31), SuspendStatusCode = 1, CreatedBy = 1, CreationDate = DateTime.Today });
            Insert("JournalType", new { JournalTypeCode = 5, SerialNo = "5", Name = "j", Arabic_Name = "j" });
        }

        /// <summary>A service from a request scope of its own, as the next HTTP request would get it.</summary>
        public static T NextRequest<T>(ErpHost host) => host.Host.Services.CreateScope().ServiceProvider.GetRequiredService<T>();

        public int Insert(string table, object row)
        {
            // The anonymous object's properties give both the column names and the values.
            var props = row.GetType().GetProperties();
            // The table name goes into the text quoted, while values go in as parameters named
            // after their columns. For example, ItemUnit with Name and Arabic_Name gives INSERT
            // INTO "ItemUnit" (Name,Arabic_Name) VALUES (@Name,@Arabic_Name). The returned column
            // is named Value because SqlQueryRaw for a scalar type reads that column.
            var sql = $"INSERT INTO \"{table}\" ({string.Join(",", props.Select(p => p.Name))}) VALUES ({string.Join(",", props.Select(p => "@" + p.Name))}) RETURNING rowid AS Value";
            // Null properties are sent as DBNull, so they store NULL, and First takes the one
            // rowid row that RETURNING yields.
            return _db.Database.SqlQueryRaw<int>(sql, props.Select(p => (object)new SqliteParameter("@" + p.Name, p.GetValue(row) ?? DBNull.Value)).ToArray()).AsEnumerable().First();
        }

        /// <summary>A receipt in the main store raised against an invoice or an order.</summary>
        public void StoreTransaction(int? invoice, int? order)
        {
            // Each call adds a fresh transaction type, so calling this twice gives two types.
            var type = Insert("TransactionType", new { Name = "In", Arabic_Name = "In", IndicatorType = 1, ShownPrice = 1, IsPredefined = 0 });
            // The serial is fixed at 1, and whichever of invoice or order is null stores NULL.
            Insert("StoreTransactionMaster", new { StoreTransactionMasterSerial = 1, TransactionDate = DateTime.Today, TransactionStoreCode = Store, TransactionTypeCode = type, TransactionStatus = 0, PurchasesInvoiceCode = invoice, PurchasesOrderCode = order });
        }

        public void Config(string key, string value) =>
            _db.Database.ExecuteSqlRaw("INSERT INTO ConfigParameter (ConfigKey, ConfigValue) VALUES (@k, @v)", new SqliteParameter("@k", key), new SqliteParameter("@v", value));
    }
}
