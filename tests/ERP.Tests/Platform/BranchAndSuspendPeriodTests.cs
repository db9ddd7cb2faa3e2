/*
 * Covers two platform paths. The first test points a host at a fresh client-database folder and
 * sends a BranchId header. It shows the static ConnectionManager.Branch stays null until a
 * Branches row with that id exists, and is then filled on the next request. It then saves a
 * payment voucher and reads and removes it through new services. The second test checks that
 * suspend periods carry the names of the users who created them.
 */
using BLL.ERP._IAppServices.GL;
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities;
using DAL.ERP.Entities.GL;
using ERP.Tests.GL;
using Microsoft.Data.Sqlite;
using Models.ERP.GL;
using Models.ERP.Resource;
using SharedKernel.ERP;
using SharedKernel.Global.Dto;
using SST.Exceptions;

namespace ERP.Tests.Platform
{
    /// <summary>The client database's branch of a request, and the users' names of the suspend periods.</summary>
    public class BranchAndSuspendPeriodTests
    {
        [Fact]
        public async Task A_request_names_its_branch_and_payment_vouchers_are_read_back_and_removed()
        {
            // A unique folder under the temp path, so each run creates its client database from
            // nothing.
            var client = Path.Combine(Path.GetTempPath(), "erp-tests", Guid.NewGuid().ToString("N"));
            // Overrides the client database location for this host only.
            using var host = new ErpHost($"--ConnectionData:dbClientServer={client}");
            var http = host.Client();
            // Every request from this client names branch 1.
            http.DefaultRequestHeaders.Add("BranchId", "1");
            // The first request creates the client database with its tables; no branch row stands yet.
            (await http.GetAsync("/StaticLists/GetIndicatorTypes")).EnsureSuccessStatusCode();
            // The first request built the tables, but the branch row is still missing.
            Assert.Null(ConnectionManager.Branch);
            // The row is written straight into the client database file, outside the host.
            using (var db = new SqliteConnection($"Data Source={client}/SST.ERP_Client.db"))
            {
                db.Open();
                using var insert = db.CreateCommand();
                insert.CommandText = "INSERT INTO Branches (BranchId, Name, DCenterFolderName) VALUES (1, 'Main', 'B1')";
                insert.ExecuteNonQuery();
            }
            (await http.GetAsync("/StaticLists/GetIndicatorTypes")).EnsureSuccessStatusCode();
            // The second request finds the row and loads it into the static ConnectionManager.
            Assert.Equal((1, "B1"), (ConnectionManager.Branch.BranchId, ConnectionManager.Branch.DCenterFolderName));

            // Supplies the branch, account and currency the voucher refers to.
            var seed = new PUR.Seed(host);
            var ctx = host.Get<InventoryContext>();
            // The code is set explicitly to 2 because the voucher below names type 2.
            ctx.Add(new CashTransactionType { CashTransactionTypeCode = 2, Name = "Payment", Arabic_Name = "Payment", IsPredefined = true });
            ctx.SaveChanges();
            var payment = new CashTransactionDto { CashTransactionTypeCode = 2, CashTransactionDate = DateTime.Today, Amount = 100, EqAmount = 100, ExchangeRate = 1, CurrencyCode = PUR.Seed.Currency, FromFinancialBranchCode = seed.Branch,
                TargetTypeCodeD = (int)CashTransactionTargetType.AccountNO, AccountsChartCodeD = seed.Account, Notes = "rent", Audit = CreateModifyDto.CreateFactory(1, DateTime.Now) };
            // Save writes the new code back into payment for the reads that follow.
            host.Get<IVoucherPaymentService>().Save(payment);
            var svc = Gl.NewRequest<IVoucherPaymentService>(host);
            Assert.Equal("rent", svc.GetById(payment.CashTransactionCode.Value).Notes);
            svc.Remove(payment.CashTransactionCode.Value);
            // After removal, a read throws with the shared not-existing message.
            Assert.Equal(GLCommonRes.NotExistdata, Assert.Throws<CustomException>(() => Gl.NewRequest<IVoucherPaymentService>(host).GetById(payment.CashTransactionCode.Value)).Message);
            (ConnectionManager.BranchId, ConnectionManager.Branch) = (0, null); // the next host's start reads them
        }

        [Fact]
        public void Suspend_periods_come_with_their_creators_names()
        {
            using var host = new ErpHost();
            var seed = new PUR.Seed(host); // its year has one suspend period, by user 1
            // A second period by user 2, so the two periods have different creators.
            seed.Insert("FinancialYearsSuspendPeriods", new { FinancialYearCode = seed.Year, SuspendPeriodDate = new DateTime(DateTime.Today.Year, 1, 31), SuspendStatusCode = 1, CreatedBy = 2, CreationDate = DateTime.Today });
            var ctx = host.Get<InventoryContext>();
            // The user codes match the two CreatedBy values, and the names are what the service is
            // expected to attach.
            ctx.SecurityUser.AddRange(new SecurityUser { SecurityUserCode = 1, UserName = "admin", Password = "", Name = "Admin", Arabic_Name = "المدير" },
                                      new SecurityUser { SecurityUserCode = 2, UserName = "clerk", Password = "", Name = "Clerk", Arabic_Name = "الموظف" });
            ctx.SaveChanges();
            var periods = host.Get<IFinancialYearService>().GetFinancialYearsSuspendPeriod(seed.Year);
            // Sorting by creator makes the check independent of the order the service returns.
            Assert.Equal(new[] { (1, "Admin"), (2, "Clerk") }, periods.OrderBy(p => p.CreatedBy).Select(p => (p.CreatedBy, p.CreatedByName)));
        }
    }
}
