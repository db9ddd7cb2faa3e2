/*
 * Seeds the master data the sales services read, once for each test, and gives tests a way to take
 * a service from a fresh request scope. The SalesSeed constructor writes rows one at a time
 * through Add, which saves each row at once so its generated key can feed a later row. For
 * example, the cost center's code goes into the store, and the customer account goes into the
 * person group and the customer. The keys land in public fields that tests put into DTOs, and
 * AddSalesSafe and Issue add optional rows later using the same Add and the stored keys.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities;
using DAL.ERP.Entities.Common;
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.INV;
using DAL.ERP.Entities.PUR;
using DAL.ERP.Entities.SAL;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using SharedKernel.Global.Entities;

namespace ERP.Tests.SAL
{
    public static class RequestExtension
    {
        /// <summary>A service from a new request scope, as a caller's next request gets it (no rows tracked).</summary>
        public static T Next<T>(this ErpHost host) => host.Host.Services.CreateScope().ServiceProvider.GetRequiredService<T>();
    }

    /// <summary>The rows a sales job reads, written through the program's context: one customer,
    /// two items (unit 1 and 2), a store with a cost center, a 14% sales tax, a year, settings.</summary>
    public class SalesSeed
    {
        /// <summary>
        /// Generated keys of the seeded rows. SafeAcc stays 0 until AddSalesSafe sets it.
        /// CustomerAcc is the account debited with an invoice's net, and both items use SalesAcc
        /// and ReturnAcc.
        /// </summary>
        public int SafeAcc, Customer, Store, CostCenter, Item1, Item2, Unit1, Unit2, Discount, PaymentTerm, SalesAcc, ReturnAcc, CustomerAcc, TaxAcc;
        /// <summary>
        /// The one currency code every DTO uses; it is inserted with rate 1.
        /// </summary>
        public const byte Currency = 1;
        readonly InventoryContext _db;
        /// <summary>
        /// Kept so AddSalesSafe can create the safe's account with the same follow list and cost
        /// center status.
        /// </summary>
        readonly int _follow, _ccs;

        public SalesSeed(ErpHost host)
        {
            _db = host.Get<InventoryContext>();
            Add(new Currency { CurrencyCode = Currency, Name = "EGP", Arabic_Name = "ج", Rate = 1 });
            var follow = _follow = Add(new FollowList { Name = "F", Arabic_Name = "F" }).FollowListCode;
            var ccs = _ccs = Add(new CostCenterStatus { Name = "C", Arabic_Name = "C" }).CostCenterStatusCode;
            // Adds an account whose serial and names are all the given string, and returns its
            // code.
            int Acc(string s) => Add(new AccountsChart { SerialNo = s, Name = s, Arabic_Name = s, FollowListCode = follow, CostCenterStatusCode = ccs, IsVisible = true }).AccountsChartCode;
            SalesAcc = Acc("sales"); ReturnAcc = Acc("return"); CustomerAcc = Acc("customer"); TaxAcc = Acc("tax");
            // Also serves as the store's cost center.
            var cc = CostCenter = Add(new CostCenterChart { SerialNo = "1", Name = "CC", Arabic_Name = "CC", IsVisible = true }).CostCenterChartCode;
            var branch = Add(new FinancialBranch { Name = "B", Arabic_Name = "B", BranchSerial = "1" }).FinancialBranchCode;
            Store = Add(new Store { StoreSerial = "1", Name = "Main", Arabic_Name = "M", CostCenterChartCode = cc, FinancialBranchCode = branch }).StoreCode;
            var group = Add(new PersonGroup { Name = "G", Arabic_Name = "G", RowType = 2, AccountsChartCode = CustomerAcc }).PersonGroupCode;
            Customer = Add(new Person { Name = "Cust", Arabic_Name = "C", PersonGroupCode = group, IsActive = true, RowType = 2, AccountsChartCode = CustomerAcc }).PersonCode;
            PaymentTerm = Add(new PaymentTerm { Name = "Cash", Arabic_Name = "C", IsActive = true }).PaymentTermCode;
            // The 0.14 rate is the source of the 14% tax in the invoice totals.
            Add(new TaxesType { Name = "VAT", Arabic_Name = "V", TaxRate = 0.14f, AccountsChartCode = TaxAcc, IsVisible = true, IsShownInSalesInvoice = true, EffectOnSalesInvoice = 1 });
            Discount = Add(new DiscountType { SerialNo = 1, Name = "None", Arabic_Name = "N", IsActive = true }).DiscountTypeCode;
            // Runs from a year ago to a year ahead, so documents dated today fall inside it.
            Add(new FinancialYear { Name = "Y", Arabic_Name = "Y", StartingYearDate = DateTime.Today.AddYears(-1), EndingYearDate = DateTime.Today.AddYears(1), IsActive = true,
                FinancialYearsSuspendPeriod = [new FinancialYearsSuspendPeriod { CreatedBy = 1, CreationDate = DateTime.Now }] });
            Add(new JournalType { JournalTypeCode = 6, SerialNo = "6", Name = "Sales", Arabic_Name = "J", IsPredefined = true });
            var nature = Add(new NatureItem { Name = "N", Arabic_Name = "N" }).NatureItemCode;
            var cat = Add(new ItemCategory { Name = "C", Arabic_Name = "C" }).ItemCategoryCode;
            var grp = Add(new ItemGroup { Name = "G", Arabic_Name = "G" }).ItemGroupCode;
            var type = Add(new ItemType { Name = "T", Arabic_Name = "T" }).ItemTypeCode;
            Unit1 = Add(new ItemUnit { Name = "Piece", Arabic_Name = "P" }).ItemUnitCode;
            Unit2 = Add(new ItemUnit { Name = "Box", Arabic_Name = "B" }).ItemUnitCode;
            // Each item has unit 1 as its default with factor 1, and unit 2 with factor 12.
            int Item(string s) => Add(new ItemCard
            {
                ItemCardSerial = s, Name = "Item" + s, Arabic_Name = s, DescriptionEn = s, DescriptionAr = s, NatureItemCode = nature, ItemCategoryCode = cat, ItemGroupCode = grp, ItemTypeCode = type,
                IsActive = true, SalesAccountsChartCode = SalesAcc, SalesReturnAccountsChartCode = ReturnAcc,
                ItemCardUnit = [new ItemCardUnit { ItemUnitCode = Unit1, IsDefault = true, Factor = 1, SellPrice = 10 }, new ItemCardUnit { ItemUnitCode = Unit2, Factor = 12, SellPrice = 100 }]
            }).ItemCardCode;
            Item1 = Item("A1"); Item2 = Item("A2");
            // The TaxColumnsCountInSalesInvoice value of 1 is what the settings test reads before
            // it edits the row.
            Add(new SalesSetting { TaxColumnsCountInSalesInvoice = 1, FinancialBranchCode = branch });
            // Written in raw SQL; the {0} and {1} placeholders send the key and value as
            // parameters.
            _db.Database.ExecuteSqlRaw("INSERT INTO ConfigParameter (ConfigKey, ConfigValue) VALUES ({0}, {1})", "Sales_IsIntegratedWithAccounting", "true");
        }

        /// <summary>The default sales safe a paid invoice's receipt goes to, with the receipt's lookups.</summary>
        public int AddSalesSafe()
        {
            Add(new Currency { CurrencyCode = 0, Name = "Local", Arabic_Name = "L", Rate = 1 }); // the receipt's customer line is in currency 0
            Add(new CashTransactionType { CashTransactionTypeCode = 1, Name = "Receipt", Arabic_Name = "R", IsPredefined = true });
            Add(new CashTransactionType { CashTransactionTypeCode = 2, Name = "Pay", Arabic_Name = "P", IsPredefined = true });
            Add(new CashTransReason { CashTransReasonCode = 3, Name = "Sales", Arabic_Name = "S", IsPredefined = true });
            // SafeAcc is set inside the initializer, so the safe's account is saved before the
            // safe that refers to it.
            return Add(new Safe { Name = "Box", Arabic_Name = "B", AccountsChartCode = SafeAcc = Add(new AccountsChart { SerialNo = "safe", Name = "safe", Arabic_Name = "s", FollowListCode = _follow, CostCenterStatusCode = _ccs, IsVisible = true }).AccountsChartCode,
                IsVisible = true, CurrencyCode = Currency, IsDefaultSales = true }).SafeCode;
        }

        /// <summary>An issue of 3 of item 1 from the store, made for an order or an invoice.</summary>
        public void Issue(int? order = null, int? invoice = null)
        {
            // Each call adds a new transaction type. IndicatorType 2 is "Decrease" in the static
            // list the API serves, and the detail carries Indicator -1.
            var type = Add(new TransactionType { Name = "Issue", Arabic_Name = "I", IndicatorType = 2 }).TransactionTypeCode;
            Add(new StoreTransactionMaster
            {
                StoreTransactionMasterSerial = 1, TransactionDate = DateTime.Today, TransactionStoreCode = Store, TransactionTypeCode = type,
                CustomerCode = Customer, DocumentNo = "1", SalesOrderCode = order, SalesInvoiceCode = invoice,
                StoreTransactionDetails = [new StoreTransactionDetail { StoreCode = Store, ItemCode = Item1, UnitCode = Unit1, Quantity = 3, Indicator = -1 }]
            });
        }

        T Add<T>(T e) where T : class
        {
            var audit = typeof(T).GetProperty("Audit");
            // Fills the audit only when the entity has a CreateModify Audit property that is null
            // or has CreatedBy 0, so an audit already set is kept.
            if (audit != null && audit.PropertyType == typeof(CreateModify) && audit.GetValue(e) is null or CreateModify { CreatedBy: 0 })
                audit.SetValue(e, new CreateModify { CreatedBy = 1, CreationDate = DateTime.Now, ModifiedBy = 1, ModificationDate = DateTime.Now });
            _db.Add(e);
            _db.SaveChanges();
            // Clears tracking so later Adds and service calls on this context don't reuse tracked
            // instances; the returned entity still holds its generated key.
            _db.ChangeTracker.Clear();
            return e;
        }
    }
}
