/*
 * Checks the ERP data layer against a fresh host in each test. Each test builds an ErpHost,
 * resolves the InventoryContext or IUnitOfWork from it, seeds rows through EF or raw SQL inserts,
 * and then checks what the repository methods read back. The Rows helper opens the connection
 * before it turns off foreign key checks, so seeded rows need no parent records. One test each
 * covers migrations, service registration, config lookups, exchange-rate choice, authorization and
 * item-transaction reads.
 */
using DAL.ERP;
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities;
using DAL.ERP.Entities.Common;
using DAL.ERP.Entities.INV;
using DAL.ERP.Repositories.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using SharedKernel.Global.Entities;

namespace ERP.Tests.Platform
{
    /// <summary>
    /// The start, the migrations, the model on the stand-in and the raw SQL the repositories run.
    /// </summary>
    public class PlatformTests
    {
        /// <summary>A context of the program's own with foreign keys off, so rows can stand alone.</summary>
        static InventoryContext Rows(ErpHost host)
        {
            var ctx = host.Get<InventoryContext>();
            ctx.Database.OpenConnection();
            ctx.Database.ExecuteSqlRaw("PRAGMA foreign_keys = OFF");
            return ctx;
        }

        /// <summary>
        /// A fresh CreateModify is built on every access, so no two seeded entities share one
        /// instance; it records user 1 as creator with today's date.
        /// </summary>
        static CreateModify Audit => new() { CreatedBy = 1, CreationDate = DateTime.Today };

        [Fact]
        public async Task Migrations_are_listed_in_order_and_none_is_pending_on_a_fresh_database()
        {
            using var host = new ErpHost();
            var ctx = host.Get<InventoryContext>();
            var migrations = ctx.Database.GetMigrations().ToList();
            Assert.Equal("20200825073027_AddItemCard", migrations.First());
            Assert.Equal("20260305100549_RepairDeleteBehavior", migrations.Last());
            // Each migration is found once, whichever of its pieces carries its id.
            Assert.Equal(118, migrations.Count);
            // The ids must already sit in ordinal order, because their timestamp prefixes make
            // that order the order in which they are applied.
            Assert.Equal(migrations.OrderBy(m => m, StringComparer.Ordinal), migrations);

            // The queries after migrating confirm that the model maps onto the created tables,
            // including the Currency navigation on exchange rates.
            await ctx.Database.MigrateAsync();
            Assert.Empty(await ctx.Database.GetPendingMigrationsAsync());
            // The model builds and the stand-in holds its tables.
            Assert.Equal(0, ctx.Store.Count());
            Assert.Empty(ctx.ItemCard.Where(i => i.IsActive).ToList());
            Assert.Empty(ctx.ExchangeRates.Include(r => r.Currency).ToList());
        }

        [Fact]
        public void Every_implemented_application_service_resolves_from_Startup()
        {
            using var host = new ErpHost();
            var bll = typeof(BLL.ERP.AutoMapping).Assembly;
            var skipped = new List<string>();
            using var scope = host.Host.Services.CreateScope();
            // An interface counts only if it is in a namespace under BLL.ERP._IAppServices and
            // some concrete class in the same assembly can be assigned to it.
            foreach (var service in bll.GetTypes().Where(t => t.IsInterface && t.Namespace?.StartsWith("BLL.ERP._IAppServices.") == true))
            {
                if (!bll.GetTypes().Any(t => t.IsClass && !t.IsAbstract && service.IsAssignableFrom(t)))
                {
                    skipped.Add(service.Name);
                    continue;
                }
                // Resolving from a scope lets scoped registrations such as the context be created.
                Assert.True(scope.ServiceProvider.GetService(service) != null, service.FullName);
            }
            // Pinning the skipped names makes the test fail when one of these four gains an
            // implementation or a new interface is left unimplemented.
            Assert.Equal(new[] { "ICashTransactionService", "IExpenseService", "IJournalHeaderService", "IJournalTypeService" }, skipped.OrderBy(s => s));
        }

        [Fact]
        public void Config_parameters_are_read_from_their_rows()
        {
            using var host = new ErpHost();
            var ctx = Rows(host);
            var uow = host.Get<IUnitOfWork>();
            // With no config rows present, both flags read as false.
            Assert.False(uow.PurchasesOrderRepo.GetIsPurchasesOrderNeedApprove());
            Assert.False(uow.StoreTransactionRepo.GetIsOverdraft());

            // The two flag values differ in letter case and both must read as true, while the
            // third row holds text that the accounts repo turns into the number 42.
            foreach (var (key, value) in new[] { ("PurIsPurchasesOrderNeedApprove", "True"), ("InvOverdraft", "true"), ("ACC_CustomersMainAccountsChartCode", "42") })
                ctx.Database.ExecuteSqlRaw("INSERT INTO ConfigParameter (ConfigKey, ConfigValue) VALUES ({0}, {1})", key, value);

            Assert.True(uow.PurchasesOrderRepo.GetIsPurchasesOrderNeedApprove());
            Assert.True(uow.StoreTransactionRepo.GetIsOverdraft());
            Assert.Equal(42, uow.AccountsChartRepo.GetCustomersMainAccountsChartCodeConfigValue());
        }

        [Fact]
        public void Exchange_rate_is_the_latest_on_or_before_the_date()
        {
            using var host = new ErpHost();
            var ctx = Rows(host);
            var day = new DateTime(2024, 1, 1);
            ctx.ExchangeRates.AddRange(
                new ExchangeRate { CurrencyCode = 1, Rate = 1.5, RateDate = day, Audit = Audit },
                new ExchangeRate { CurrencyCode = 1, Rate = 2.5, RateDate = day.AddDays(9), Audit = Audit },
                new ExchangeRate { CurrencyCode = 2, Rate = 9, RateDate = day.AddDays(4), Audit = Audit });
            ctx.SaveChanges();

            var common = (CommonRepo)host.Get<IUnitOfWork>().CommonRepo;
            // Currency 1 has rate 1.5 on day 0 and 2.5 on day 9. Day 4 picks 1.5, day 9 matches
            // 2.5 exactly, day 30 takes the latest rate, 2.5, and the day before any rate gives 0.
            // Currency 2's rate on day 4 is never picked.
            Assert.Equal(1.5, common.GetExchangeRate(1, day.AddDays(4)));
            Assert.Equal(2.5, common.GetExchangeRate(1, day.AddDays(9)));
            Assert.Equal(2.5, common.GetExchangeRate(1, day.AddDays(30)));
            Assert.Equal(0, common.GetExchangeRate(1, day.AddDays(-1)));
            // ExchangeRateRepo must return the same value as CommonRepo for the same inputs.
            Assert.Equal(1.5, host.Get<IUnitOfWork>().ExchangeRateRepo.GetExchangeRate(1, day.AddDays(4)));
        }

        [Fact]
        public void Authorization_is_granted_by_group_or_by_user_only()
        {
            using var host = new ErpHost();
            var ctx = Rows(host);
            ctx.SecurityUser.AddRange(
                new SecurityUser { SecurityUserCode = 7, SecurityGroupCode = 3, UserName = "a", Password = "p" },
                new SecurityUser { SecurityUserCode = 8, SecurityGroupCode = 4, UserName = "b", Password = "p" });
            ctx.SaveChanges();
            // Privilege 100 goes to group 3 and privilege 200 goes to user 8 directly, with raw
            // SQL inserts.
            ctx.Database.ExecuteSqlRaw("INSERT INTO SecurityGroupDetail (SecurityGroupID, PrivilegeID) VALUES ({0}, {1})", 3, 100);
            ctx.Database.ExecuteSqlRaw("INSERT INTO SecurityUserDetail (SecurityUserID, PrivilegeID) VALUES ({0}, {1})", 8, 200);

            var common = host.Get<IUnitOfWork>().CommonRepo;
            // User 7 holds 100 only through group 3, and user 8 holds 200 only through its own
            // row, so neither user gets the other's privilege.
            Assert.True(common.CheckAuthorization(7, 100));
            Assert.True(common.CheckAuthorization(8, 200));
            Assert.False(common.CheckAuthorization(7, 200));
            Assert.False(common.CheckAuthorization(8, 100));
        }

        [Fact]
        public void Item_transactions_are_read_from_the_view()
        {
            using var host = new ErpHost();
            var ctx = Rows(host);
            // Each document's quantity equals its serial, so the assertions can tell documents
            // apart by quantity.
            StoreTransactionMaster Doc(int serial, DateTime date, int store, int item) => new()
            {
                StoreTransactionMasterSerial = serial, TransactionDate = date, TransactionStoreCode = store, TransactionTypeCode = 1, Audit = Audit,
                StoreTransactionDetails = new List<StoreTransactionDetail> { new() { StoreCode = store, ItemCode = item, UnitCode = 1, Quantity = serial, Indicator = 1, UnitPrice = 2 } }
            };
            ctx.StoreTransactionMasters.AddRange(
                Doc(1, new DateTime(2024, 1, 1), 1, 5), Doc(2, new DateTime(2024, 2, 1), 1, 5),
                Doc(3, new DateTime(2024, 1, 15), 2, 5), Doc(4, new DateTime(2024, 1, 1), 1, 6));
            ctx.SaveChanges();

            var repo = host.Get<IUnitOfWork>().StoreTransactionRepo;
            // For item 5 with no start date or store, and an end date before document 2, documents
            // 1 and 3 match even though they are in different stores. Document 2 is too late and
            // document 4 is for item 6.
            Assert.Equal(new[] { 1.0, 3 }, repo.GetItemTransactions(null, new DateTime(2024, 1, 31), null, 5, 0).Select(t => t.Quantity).OrderBy(q => q));
            // With a start date after document 1 and a final argument of 1, only document 2's
            // quantity comes back.
            Assert.Equal(new[] { 2.0 }, repo.GetItemTransactions(new DateTime(2024, 1, 2), null, null, 5, 1).Select(t => t.Quantity));
        }
    }
}
