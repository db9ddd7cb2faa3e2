/*
 * Checks GL setup rules on fresh hosts: which cost-center levels can still be edited or removed,
 * that a bank edit keeps old accounts while adding one, that expense-due serials carry the year
 * and month when the financial year numbers by date, and that payment validation lets a safe or
 * bank account go into its overdraft. Rows the services would not create are inserted raw through
 * Seed.Rows. Reads after writes go through Gl.NewRequest.
 */
using BLL.ERP._IAppServices.Common;
using BLL.ERP._IAppServices.GL;
using ERP.Tests.Common;
using Models.ERP.GL;
using Models.ERP.Resource;
using SharedKernel.ERP;
using SharedKernel.Global.Dto;
using SST.Exceptions;

namespace ERP.Tests.GL
{
    public class GlSlipTests
    {
        [Fact]
        public void Cost_center_levels_are_locked_by_the_cost_centers_that_use_them()
        {
            using var host = new ErpHost();
            // Account levels exist but are separate from the cost-center levels saved next, and
            // the first Grid check shows they do not lock them.
            Gl.Accounts(host); // account levels 1 and 2 are used
            var levels = host.Get<ICostCenterChartLevelService>();
            foreach (var name in new[] { "L1", "L2" })
            {
                var level = levels.SaveGet(1, DateTime.Now);
                (level.Name, level.Arabic_Name, level.NumberOfDigits) = (name, name, 1);
                levels.Save(level);
            }
            (bool, bool)[] Grid() => Gl.NewRequest<ICostCenterChartLevelService>(host).GetAll(new QuickSearchDto()).Items.OrderBy(l => l.CostCenterChartLevelSerial).Select(l => (l.IsEditable, l.IsDeletable)).ToArray();
            // Grid reads through a new request each time and orders by serial. With no cost center
            // yet, the first level is editable but not deletable, and only the last level can be
            // removed.
            Assert.Equal(new[] { (true, false), (true, true) }, Grid());
            // Removing level 2 leaves one level for the main cost center.
            levels.Remove(2);
            var svc = host.Get<ICostCenterChartService>();
            var main = svc.GetNextCostCenterChartSerialNo(null);
            (main.Name, main.Arabic_Name, main.IsMain, main.IsVisible, main.Audit) = ("Main", "Main", true, true, CreateModifyDto.CreateFactory(1, DateTime.Now));
            svc.Save(main);
            // Once a cost center uses the remaining level, that level is neither editable nor
            // deletable, and Remove fails with the used-level message.
            Assert.Equal(new[] { (false, false) }, Grid());
            Assert.Equal(GLCommonRes.CanotDeleteLevelUsed, Assert.Throws<CustomException>(() => Gl.NewRequest<ICostCenterChartLevelService>(host).Remove(1)).Message);
        }

        [Fact]
        public void A_bank_edit_may_add_an_account()
        {
            using var host = new ErpHost();
            var acc = Gl.Accounts(host);
            Gl.Currency(host);
            var svc = host.Get<IBankService>();
            var bank = new BankDto { Name = "NB", Arabic_Name = "NB", SwiftCode = "NB", IsVisible = true, Audit = Gl.Modified, BankAccounts = [new() { AccountNumber = "NB-001", CurrencyCode = 1, IsVisible = true, AccountsChartCode = acc[1] }] };
            svc.Save(bank);
            // A new request makes GetById load the bank from the database rather than return the
            // tracked entity just saved.
            svc = Gl.NewRequest<IBankService>(host);
            var edit = svc.GetById(bank.BankCode.Value);
            (edit.Name, edit.Audit) = ("National", Gl.Modified);
            // The new account carries BankCode. The existing NB-001 stays in the list.
            edit.BankAccounts.Add(new() { BankCode = bank.BankCode.Value, AccountNumber = "NB-002", CurrencyCode = 1, IsVisible = true, AccountsChartCode = acc[2] });
            svc.Save(edit, bank.BankCode.Value);
            var saved = Gl.NewRequest<IBankService>(host).GetById(bank.BankCode.Value);
            // Sorting the numbers makes the check independent of the order the accounts come back
            // in.
            Assert.Equal(("National", "NB-001 NB-002"), (saved.Name, string.Join(" ", saved.BankAccounts.Select(a => a.AccountNumber).Order())));
        }

        [Fact]
        public void Expense_dues_number_per_month_when_the_year_numbers_by_date()
        {
            using var host = new ErpHost();
            var acc = Seed.Accounts(host, 2);
            Gl.Currency(host);
            // Raw rows for a year with SaveJournalSerialWithDate set, a suspend-period row, and an
            // expense category and expense on acc[0]. Seed.Rows turns foreign keys off while it
            // inserts them.
            Seed.Rows(host, ("FinancialYears", Seed.FinancialYear(1)),
                ("FinancialYearsSuspendPeriods", new { SuspendPeriodActionCode = 1, SuspendPeriodDate = new DateTime(2026, 1, 1), FinancialYearCode = 1, CreatedBy = 1, CreationDate = Seed.Day }),
                ("ExpensesCategories", new { ExpensesCategoryCode = 1, Name = "Rent", Arabic_Name = "Rent", IsActive = true, IsDefault = false, Audit_CreatedBy = 1, Audit_CreationDate = Seed.Day }),
                ("Expenses", new { ExpenseCode = 1, Name = "Office", Arabic_Name = "Office", AccountsChartCode = acc[0], ExpensesCategoryCode = 1, IsActive = true, Audit_CreatedBy = 1, Audit_CreationDate = Seed.Day }));
            ExpenseDueDto Due() => new() { ExpenseDueDate = Seed.Day, DueAccountsChartCode = acc[1], DueAmount = 10, EqDueAmount = 10, ExchangeRate = 1, CurrencyCode = 1, Notes = "due", Audit = Gl.Modified,
                ExpenseDueDetails = [new() { ExpenseCode = 1, ExpensesCategoryCode = 1, AccountsChartCode = acc[0], ExpenseAmount = 10 }] };
            // Two separate DTOs are needed because Save writes the serial and YearMonth back into
            // the object it is given.
            var (first, second) = (Due(), Due());
            Gl.NewRequest<IExpenseDueService>(host).Save(first);
            Gl.NewRequest<IExpenseDueService>(host).Save(second);
            // Serials count 1 and 2 within the month. YearMonth is Seed.Day's year times 100 plus
            // its month.
            Assert.Equal((1, 2, 202603), (first.ExpenseDueSerial, second.ExpenseDueSerial, second.YearMonth));
            // The next serial joins that YearMonth and the next number, 3, with a dash.
            Assert.Equal("202603-3", Gl.NewRequest<IExpenseDueService>(host).GetExpenseDueSerial(Seed.Day));
        }

        [Fact]
        public void A_payment_may_draw_a_safe_or_bank_account_into_its_overdraft()
        {
            using var host = new ErpHost();
            // Safe 1 and bank account 1 both allow an overdraft of 100. A type 3 transaction of 50
            // moves money from the bank account into the safe.
            Seed.Rows(host, ("Safes", new { SafeCode = 1, Name = "Box", Arabic_Name = "Box", AccountsChartCode = 1, IsVisible = true, OverDraftValue = 100.0, CurrencyCode = 0, IsDefaultPurchases = false, IsDefaultSales = false }),
                ("Banks", new { BankCode = 1, Name = "NBE", Arabic_Name = "NBE", SwiftCode = "X" }),
                ("BanksAccounts", new { BanksAccountCode = 1, AccountNumber = "100", BankCode = 1, CurrencyCode = 0, AccountsChartCode = 1, OverDraftValue = 100.0 }),
                ("CashTransactions", new { CashTransactionTypeCode = 3, CashTransactionSerial = 1, CashTransactionDate = Seed.Day, Amount = 50.0, CurrencyCode = 0, FromFinancialBranchCode = 1, Notes = "", FinancialYearCode = 1, FromBanksAccountCode = 1, ToSafeCode = 1 }));
            // The box holds 50 and the bank account is 50 below zero; both may go 100 below.
            host.Get<ICommonAppService>().CashTransactionValidateData(new CashTransactionDto { CashTransactionTypeCode = 2, Amount = 30, FromSafeCode = 1 }, (int)CashTransactionTargetType.AccountNO);
            // The test passes if neither call throws. Taking 30 leaves the safe at 20 (50 less 30)
            // and the bank account at -80 (-50 less 30), both within the -100 limit.
            host.Get<ICommonAppService>().CashTransactionValidateData(new CashTransactionDto { CashTransactionTypeCode = 2, Amount = 30, FromBanksAccountCode = 1 }, (int)CashTransactionTargetType.AccountNO);
        }
    }
}
