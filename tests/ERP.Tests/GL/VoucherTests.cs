/*
 * Runs the GL voucher services end to end on a fresh host per test: general preparation,
 * transfers, payments, receipts, expense dues, opening balances and receipt allocations. Cash
 * builds the common setup and sets the static ConnectionManager.Branch, which the tests that call
 * it set back to null at their end. Saves write generated codes and serials back into the DTO
 * passed in, and later steps read them from there. Reads after writes go through Gl.NewRequest so
 * they load from the database in a new scope. Postings are checked by summing debit and credit
 * over all JournalFooters.
 */
using BLL.ERP._IAppServices.GL;
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.INV;
using DAL.ERP.Model;
using Microsoft.EntityFrameworkCore;
using Models.ERP.GL;
using Models.ERP.Resource;
using SharedKernel.ERP;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;
using SST.Exceptions;

namespace ERP.Tests.GL
{
    public class VoucherTests
    {
        [Fact]
        public void General_preparation_keeps_one_journal_type_per_module()
        {
            using var host = new ErpHost();
            var ctx = host.Get<InventoryContext>();
            // Journal types 1 and 2 are inserted directly because the preparation rows below refer
            // to them.
            ctx.AddRange(new JournalType { JournalTypeCode = 1, SerialNo = "1", Name = "Sales", Arabic_Name = "م", Audit = CreateModify.CreateFactory(1, DateTime.Now) },
                         new JournalType { JournalTypeCode = 2, SerialNo = "2", Name = "Cash", Arabic_Name = "ن", Audit = CreateModify.CreateFactory(1, DateTime.Now) });
            ctx.SaveChanges();
            var svc = host.Get<IGeneralPreparationService>();
            // With nothing saved, GetAll throws NotExistdata instead of returning an empty list.
            Assert.Equal(GLCommonRes.NotExistdata, Assert.Throws<CustomException>(() => svc.GetAll()).Message);
            // Module 1 gets the journal type passed in, and module 2 always gets type 1.
            GeneralPreparationDto Setting(int journalType) => new() { Audit = CreateModifyDto.CreateFactory(1, DateTime.Now), GeneralPreparationList = [new() { AppModuleCode = 1, JournalTypeCode = journalType }, new() { AppModuleCode = 2, JournalTypeCode = 1 }] };
            // The first save passes null for both trailing arguments and creates two rows, one per
            // module.
            svc.SaveGeneralPreparation(Setting(1), null, null);
            Assert.Equal(2, svc.GetAll().Count);
            svc = Gl.NewRequest<IGeneralPreparationService>(host);
            // A second save from a new request, passing 1 and the current time, moves module 1 to
            // type 2. GetAll still returns exactly one row per module.
            svc.SaveGeneralPreparation(Setting(2), 1, DateTime.Now);
            Assert.Equal(new[] { (1, 2), (2, 1) }, svc.GetAll().OrderBy(g => g.AppModuleCode).Select(g => (g.AppModuleCode.Value, g.JournalTypeCode.Value)));
        }

        /// <summary>Accounts, currencies 0 (local) and 1, branch 1, cash transaction and journal types, a financial year and two safes.</summary>
        static (int[] acc, DateTime day, SafeDto from, SafeDto to) Cash(ErpHost host)
        {
            // acc holds the main account and then two sub accounts. The vouchers use acc[1] and
            // acc[2].
            var acc = Gl.Accounts(host);
            // Currency 0 is added alongside currency 1, which the vouchers here use at rate 1.
            Gl.Currency(host, 0);
            Gl.Currency(host);
            var ctx = host.Get<InventoryContext>();
            // Types 1, 2 and 3 are the codes the tests give to receipts, payments and transfers.
            ctx.AddRange(new[] { 1, 2, 3 }.Select(t => new CashTransactionType { CashTransactionTypeCode = t, Name = "T" + t, Arabic_Name = "T" + t, IsPredefined = true }));
            // Branch 1 serves as the from, to and posting branch throughout.
            ctx.Add(new FinancialBranch { FinancialBranchCode = 1, Name = "HQ", Arabic_Name = "HQ", BranchSerial = "1", Audit = CreateModify.CreateFactory(1, DateTime.Now) });
            ctx.SaveChanges();
            var years = host.Get<IFinancialYearService>();
            // SaveGet supplies the year's dates. The returned start date plus one day becomes the
            // voucher date.
            var year = years.SaveGet();
            // The year is saved with one suspend-period row that holds only audit fields.
            years.Save(new FinancialYearDto { Name = "FY", Arabic_Name = "FY", StartingYearDate = year.StartingYearDate, EndingYearDate = year.EndingYearDate, IsActive = true, Audit = CreateModifyDto.CreateFactory(1, DateTime.Now), FinancialYearsSuspendPeriod = [new() { CreatedBy = 1, CreationDate = DateTime.Now }] });
            var safes = host.Get<ISafeService>();
            // Safe A may go 1000 below zero, which lets the tests move 500 out of it while it is
            // empty. Safe B has no overdraft value.
            var from = new SafeDto { Name = "A", Arabic_Name = "A", AccountsChartCode = acc[1], CurrencyCode = 1, IsVisible = true, OverDraftValue = 1000, Audit = CreateModifyDto.CreateFactory(1, DateTime.Now) };
            var to = new SafeDto { Name = "B", Arabic_Name = "B", AccountsChartCode = acc[2], CurrencyCode = 1, IsVisible = true, Audit = CreateModifyDto.CreateFactory(1, DateTime.Now) };
            // Save fills in SafeCode on each DTO, and the tests read it later.
            safes.Save(from); safes.Save(to);

            // Journal types used for posting: receipts post under 3, while transfers, payments and
            // expense dues post under 4.
            ctx.AddRange(new[] { 2, 3, 4 }.Select(t => new JournalType { JournalTypeCode = t, SerialNo = t.ToString(), Name = "J" + t, Arabic_Name = "J" + t, Audit = CreateModify.CreateFactory(1, DateTime.Now) }));
            ctx.SaveChanges();
            // The tests that call Cash set this back to null at their end, because the value is
            // static and would otherwise carry into the next host.
            ConnectionManager.Branch = new BranchModel { DCenterFolderName = "B1" }; // read from the client database per request
            return (acc, year.StartingYearDate.AddDays(1), from, to);
        }

        /// <summary>An expense category and expense 1 on the given account; returns the category code.</summary>
        static int Expense(ErpHost host, int account)
        {
            var category = new ExpensesCategoryDto { Name = "Rent", Arabic_Name = "إيجار", IsActive = true, Audit = CreateModifyDto.CreateFactory(1, DateTime.Now) };
            // The category is saved through its service, so its generated code is written back to
            // the DTO.
            host.Get<IExpensesCategoryService>().Save(category);
            var ctx = host.Get<InventoryContext>();
            // Expense 1 goes in through the context. Every expense row the tests build points at
            // code 1.
            ctx.Add(new Expense { ExpenseCode = 1, Name = "Office", Arabic_Name = "مكتب", AccountsChartCode = account, ExpensesCategoryCode = category.ExpensesCategoryCode.Value, IsActive = true, Audit = CreateModify.CreateFactory(1, DateTime.Now) });
            ctx.SaveChanges();
            return category.ExpensesCategoryCode.Value;
        }

        [Fact]
        public void Transfers_take_serials_per_year_and_move_safe_balances()
        {
            using var host = new ErpHost();
            var (acc, day, from, to) = Cash(host);
            var svc = host.Get<IVoucherTransferService>();
            // Before any transfer exists, the next serial is "1".
            Assert.Equal("1", svc.GetVoucherTransferSerial(day));
            // Each transfer is type 3, from safe A to safe B, within branch 1.
            CashTransactionDto Transfer(decimal amount) => new() { CashTransactionTypeCode = 3, CashTransactionDate = day, Amount = amount, CurrencyCode = 1, ExchangeRate = 1, EqAmount = amount, FromFinancialBranchCode = 1, ToFinancialBranchCode = 1, FromSafeCode = from.SafeCode, ToSafeCode = to.SafeCode, Notes = "move", Audit = CreateModifyDto.CreateFactory(1, DateTime.Now) };
            var first = Transfer(300);
            Assert.True(svc.Save(first) > 0);
            var second = Transfer(200);
            svc.Save(second);
            Assert.Equal((1, 2), (first.CashTransactionSerial, second.CashTransactionSerial));
            // Safe A started empty, so moving out 300 and then 200 leaves it at -500, inside its
            // 1000 overdraft. Safe B holds the same 500.
            Assert.Equal((-500d, 500d), (host.Get<ISafeService>().GetSafeBalance(from.SafeCode.Value), host.Get<ISafeService>().GetSafeBalance(to.SafeCode.Value)));
            Assert.Equal(2, svc.GetAll().Count);
            Assert.Equal(2, svc.SearchVoucherTransfersPaged(new SearchCashTransactionModel()).TotalCount);
            svc = Gl.NewRequest<IVoucherTransferService>(host);
            var edit = svc.GetById(first.CashTransactionCode.Value);
            Assert.Equal(300m, edit.Amount);
            (edit.Amount, edit.EqAmount, edit.Audit) = (100, 100, Gl.Modified);
            svc.Save(edit, first.CashTransactionCode.Value);
            // Only the second transfer is posted, under journal type 4.
            var posting = new CashTransactionsPostingDto { PostingDate = day, Description = "t", ArabicDescription = "t", CashTransactionTypeCode = 3, JournalTypeCode = 4, FinancialBranchCode = 1, CashTransactionsCodes = [second.CashTransactionCode.Value], Audit = CreateModifyDto.CreateFactory(1, DateTime.Now) };
            svc.CashTransactionsPosting(posting);
            var footers = Gl.NewRequest<InventoryContext>(host).JournalFooters.ToList();
            // Debit and credit each total 200, the posted transfer alone, so the entry balances.
            Assert.Equal((200d, 200d), (footers.Sum(f => f.Debit ?? 0), footers.Sum(f => f.Credit ?? 0)));
            svc = Gl.NewRequest<IVoucherTransferService>(host);
            // A posted transfer cannot be removed until its posting is cancelled.
            Assert.Equal(GLCommonRes.CashTransactionJournalEntryApproved, Assert.Throws<CustomException>(() => svc.Remove(second.CashTransactionCode.Value)).Message);
            svc.CashTransactionsCancelPosting(posting);
            svc = Gl.NewRequest<IVoucherTransferService>(host);
            // After the cancel, the removal succeeds from a new request.
            svc.Remove(second.CashTransactionCode.Value);
            // Safe B keeps only the edited first transfer: 300 cut to 100, with the 200 removed.
            Assert.Equal(100d, host.Get<ISafeService>().GetSafeBalance(to.SafeCode.Value));
            Assert.Equal(GLCommonRes.NotExistdata, Assert.Throws<CustomException>(() => svc.GetById(second.CashTransactionCode.Value)).Message);
            ConnectionManager.Branch = null;
        }
    
        [Fact]
        public void Payments_check_their_expenses_total_and_post_a_balanced_entry()
        {
            using var host = new ErpHost();
            // Payments are drawn from safe B. Safe A only feeds it.
            var (acc, day, from, safe) = Cash(host);
            // A transfer of 500 from safe A funds safe B before the payments of 150 and 70 are
            // drawn from it.
            host.Get<IVoucherTransferService>().Save(new CashTransactionDto { CashTransactionTypeCode = 3, CashTransactionDate = day, Amount = 500, EqAmount = 500, ExchangeRate = 1, CurrencyCode = 1, FromFinancialBranchCode = 1, ToFinancialBranchCode = 1, FromSafeCode = from.SafeCode, ToSafeCode = safe.SafeCode, Notes = "float", Audit = CreateModifyDto.CreateFactory(1, DateTime.Now) });
            var category = Expense(host, acc[1]);
            var svc = host.Get<IVoucherPaymentService>();
            // Each payment is type 2 from safe B, with target Expenses and one expense row per
            // amount given, all on expense 1 and acc[1].
            CashTransactionDto Payment(decimal amount, params decimal[] expenses) => new() { CashTransactionTypeCode = 2, CashTransactionDate = day, Amount = amount, EqAmount = amount, ExchangeRate = 1, CurrencyCode = 1, FromFinancialBranchCode = 1, FromSafeCode = safe.SafeCode, TargetTypeCodeD = (int)CashTransactionTargetType.Expenses, Notes = "rent", Audit = CreateModifyDto.CreateFactory(1, DateTime.Now),
                CashTransactionExpenses = expenses.Select(e => new CashTransactionExpenseDto { ExpenseCode = 1, ExpensesCategoryCode = category, AccountsChartCode = acc[1], ExpenseAmount = e }).ToList() };
            // Rows of 100 and 40 total 140 against an amount of 150, so the save fails with
            // DetailsTotalNotEqualTheAmount.
            Assert.Equal(GLCommonRes.DetailsTotalNotEqualTheAmount, Assert.Throws<CustomException>(() => svc.Save(Payment(150, 100, 40))).Message);
            // 100 plus 50 matches 150, so this one saves.
            var first = Payment(150, 100, 50);
            svc.Save(first);
            var second = Payment(70, 70);
            Assert.True(svc.Save(second) > 0);
            // Payment serials start at 1 even though the funding transfer was saved first, so each
            // transaction type keeps its own numbering.
            Assert.Equal((1, 2), (first.CashTransactionSerial, second.CashTransactionSerial));
            Assert.Equal(2, svc.GetAll().Count);
            Assert.Equal(2, svc.SearchVoucherPaymentsPaged(new SearchCashTransactionModel()).TotalCount);
            // Both expense rows of the first payment come back with it.
            Assert.Equal(2, svc.GetById(first.CashTransactionCode.Value).CashTransactionExpenses.Count);

            // Only the first payment, 150, is posted, under journal type 4.
            var posting = new CashTransactionsPostingDto { PostingDate = day, Description = "p", ArabicDescription = "p", CashTransactionTypeCode = 2, JournalTypeCode = 4, FinancialBranchCode = 1, CashTransactionsCodes = [first.CashTransactionCode.Value], Audit = CreateModifyDto.CreateFactory(1, DateTime.Now) };
            svc.CashTransactionsPosting(posting);
            var footers = Gl.NewRequest<InventoryContext>(host).JournalFooters.ToList();
            // The entry balances at 150. The unposted payment of 70 adds nothing.
            Assert.Equal((150m, 150m), ((decimal)footers.Sum(f => f.Debit ?? 0), (decimal)footers.Sum(f => f.Credit ?? 0)));
            svc = Gl.NewRequest<IVoucherPaymentService>(host);
            // As with transfers, a posted payment cannot be removed.
            Assert.Equal(GLCommonRes.CashTransactionJournalEntryApproved, Assert.Throws<CustomException>(() => svc.Remove(first.CashTransactionCode.Value)).Message);
            svc.CashTransactionsCancelPosting(posting);
            svc = Gl.NewRequest<IVoucherPaymentService>(host);
            // Cancelling a posting that is already cancelled fails with
            // CashTransactionNotPostedBefore.
            Assert.Equal(GLCommonRes.CashTransactionNotPostedBefore, Assert.Throws<CustomException>(() => svc.CashTransactionsCancelPosting(posting)).Message);
            var edit = svc.GetById(second.CashTransactionCode.Value);
            (edit.Notes, edit.Audit) = ("fuel", Gl.Modified);
            // The edit path is Save with the code as its second argument. The new notes are read
            // back from a new request.
            svc.Save(edit, second.CashTransactionCode.Value);
            Assert.Equal("fuel", Gl.NewRequest<IVoucherPaymentService>(host).GetById(second.CashTransactionCode.Value).Notes);
            // The transfer and receipt services do not find a payment's code, and both throw
            // NotExistdata.
            Assert.Equal(GLCommonRes.NotExistdata, Assert.Throws<CustomException>(() => Gl.NewRequest<IVoucherTransferService>(host).Remove(second.CashTransactionCode.Value)).Message);
            Assert.Equal(GLCommonRes.NotExistdata, Assert.Throws<CustomException>(() => Gl.NewRequest<IVoucherReceiptService>(host).Remove(second.CashTransactionCode.Value)).Message);
            // The first payment can be removed now that its posting is cancelled.
            svc.Remove(first.CashTransactionCode.Value);
            Assert.Single(Gl.NewRequest<IVoucherPaymentService>(host).GetAll());
            ConnectionManager.Branch = null;
        }
    
        [Fact]
        public void Receipts_fill_a_safe_and_post_a_balanced_entry()
        {
            using var host = new ErpHost();
            // Receipts go into safe B, which starts empty in this test.
            var (acc, day, _, safe) = Cash(host);
            var svc = host.Get<IVoucherReceiptService>();
            // Each receipt is type 1 into safe B, with acc[1] as the credit-side account.
            CashTransactionDto Receipt(decimal amount) => new() { CashTransactionTypeCode = 1, CashTransactionDate = day, Amount = amount, EqAmount = amount, ExchangeRate = 1, CurrencyCode = 1, FromFinancialBranchCode = 1, ToSafeCode = safe.SafeCode, TargetTypeCodeC = (int)CashTransactionTargetType.AccountNO, AccountsChartCodeC = acc[1], Notes = "sale", Audit = CreateModifyDto.CreateFactory(1, DateTime.Now) };
            // Receipts have their own numbering, and the first serial is "1".
            Assert.Equal("1", svc.GetVoucherReceiptSerial(day));
            var first = Receipt(400);
            svc.Save(first);
            var second = Receipt(100);
            Assert.True(svc.Save(second) > 0);
            Assert.Equal((1, 2), (first.CashTransactionSerial, second.CashTransactionSerial));
            // 400 plus 100 brings safe B to 500.
            Assert.Equal(500d, host.Get<ISafeService>().GetSafeBalance(safe.SafeCode.Value));
            Assert.Equal(2, svc.SearchVoucherReceiptsPaged(new SearchCashTransactionModel()).TotalCount);
            // Only the first receipt, 400, is posted, under journal type 3.
            var posting = new CashTransactionsPostingDto { PostingDate = day, Description = "r", ArabicDescription = "r", CashTransactionTypeCode = 1, JournalTypeCode = 3, FinancialBranchCode = 1, CashTransactionsCodes = [first.CashTransactionCode.Value], Audit = CreateModifyDto.CreateFactory(1, DateTime.Now) };
            svc.CashTransactionsPosting(posting);
            var footers = Gl.NewRequest<InventoryContext>(host).JournalFooters.ToList();
            // Debit and credit each total 400, the first receipt alone.
            Assert.Equal((400d, 400d), (footers.Sum(f => f.Debit ?? 0), footers.Sum(f => f.Credit ?? 0)));
            svc = Gl.NewRequest<IVoucherReceiptService>(host);
            var edit = svc.GetById(second.CashTransactionCode.Value);
            (edit.Amount, edit.EqAmount, edit.Audit) = (50, 50, Gl.Modified);
            // The unposted second receipt can still be edited, here down to 50.
            svc.Save(edit, second.CashTransactionCode.Value);
            Assert.Equal(GLCommonRes.NotExistdata, Assert.Throws<CustomException>(() => Gl.NewRequest<IVoucherPaymentService>(host).Remove(second.CashTransactionCode.Value)).Message);
            svc.Remove(second.CashTransactionCode.Value);
            // With the 50 removed, only the posted 400 remains in the safe.
            Assert.Equal(400d, host.Get<ISafeService>().GetSafeBalance(safe.SafeCode.Value));
            // Removing the same code a second time throws NotExistdata.
            Assert.Equal(GLCommonRes.NotExistdata, Assert.Throws<CustomException>(() => svc.Remove(second.CashTransactionCode.Value)).Message);
            ConnectionManager.Branch = null;
        }
    
        [Fact]
        public void Expense_dues_check_their_details_and_post_when_the_setting_says_so()
        {
            using var host = new ErpHost();
            // Only the accounts, currency, branch, year and journal types from Cash are needed
            // here. The safes go unused.
            var (acc, day, _, _) = Cash(host);
            var category = Expense(host, acc[1]);
            var svc = host.Get<IExpenseDueService>();
            // A due is owed on acc[2] and split over detail rows on expense 1 and acc[1], one row
            // per amount given.
            ExpenseDueDto Due(decimal amount, params decimal[] details) => new() { ExpenseDueDate = day, DueAccountsChartCode = acc[2], DueAmount = amount, EqDueAmount = amount, ExchangeRate = 1, CurrencyCode = 1, Notes = "due", Audit = CreateModifyDto.CreateFactory(1, DateTime.Now),
                ExpenseDueDetails = details.Select(d => new ExpenseDueDetailDto { ExpenseCode = 1, ExpensesCategoryCode = category, AccountsChartCode = acc[1], ExpenseAmount = d }).ToList() };
            // A due with no detail rows fails with NoExpensesExists.
            Assert.Equal(GLCommonRes.NoExpensesExists, Assert.Throws<CustomException>(() => svc.Save(Due(10))).Message);
            // 60 plus 30 is 90, not 100, so the save fails with DetailsTotalNotEqualTheAmount.
            Assert.Equal(GLCommonRes.DetailsTotalNotEqualTheAmount, Assert.Throws<CustomException>(() => svc.Save(Due(100, 60, 30))).Message);
            var first = Due(100, 60, 40);
            svc.Save(first);
            var second = Due(20, 20);
            svc.Save(second);
            Assert.Equal((1, 2), (first.ExpenseDueSerial, second.ExpenseDueSerial));
            // Here the next serial is the plain number 3, with no year-month part.
            Assert.Equal("3", svc.GetExpenseDueSerial(day));
            Assert.Equal(2, svc.SearchExpenseDuesPaged(new SearchExpenseDueModel()).TotalCount);
            svc = Gl.NewRequest<IExpenseDueService>(host);
            var edit = svc.GetById(first.ExpenseDueCode.Value);
            // A new request loads the first due together with both of its detail rows.
            Assert.Equal(2, edit.ExpenseDueDetails.Count);
            (edit.Notes, edit.Audit) = ("rent due", Gl.Modified);
            svc.Save(edit, first.ExpenseDueCode.Value);
            svc.Remove(second.ExpenseDueCode.Value);
            Assert.Single(Gl.NewRequest<IExpenseDueService>(host).GetAll());

            // From this row on, a due saved without ExpenseDuesPosting fails with NoPostingData,
            // as the last assertion shows.
            host.Get<InventoryContext>().Database.ExecuteSqlRaw("INSERT INTO ConfigParameter (ConfigKey, ConfigValue) VALUES ({0}, {1})", "ACC_AutoPostingExpensesDue", "true");
            var posted = Due(50, 50);
            // The posting data gives the date, the descriptions, branch 1 and journal type 4.
            posted.ExpenseDuesPosting = new ExpenseDuesPostingDto { PostingDate = day, Description = "d", ArabicDescription = "d", FinancialBranchCode = 1, JournalTypeCode = 4, Audit = CreateModifyDto.CreateFactory(1, DateTime.Now) };
            Gl.NewRequest<IExpenseDueService>(host).Save(posted);
            svc = Gl.NewRequest<IExpenseDueService>(host);
            var postedEdit = svc.GetById(posted.ExpenseDueCode.Value);
            (postedEdit.Notes, postedEdit.Audit, postedEdit.ExpenseDuesPosting) = ("paid", Gl.Modified, posted.ExpenseDuesPosting);
            svc.Save(postedEdit, posted.ExpenseDueCode.Value);
            var footers = Gl.NewRequest<InventoryContext>(host).JournalFooters.ToList();
            // Debit and credit each total 50 after both the save and the edit, so the edit did not
            // add a second 50.
            Assert.Equal((50d, 50d), (footers.Sum(f => f.Debit ?? 0), footers.Sum(f => f.Credit ?? 0)));
            Assert.Equal(GLCommonRes.NoPostingData, Assert.Throws<CustomException>(() => Gl.NewRequest<IExpenseDueService>(host).Save(Due(5, 5))).Message);
            ConnectionManager.Branch = null;
        }
    
        [Fact]
        public void Opening_balances_post_one_balanced_entry_at_the_exchange_rate()
        {
            using var host = new ErpHost();
            // local is safe A, in currency 1.
            var (acc, day, local, _) = Cash(host);
            Gl.Currency(host, 2);
            var ctx = host.Get<InventoryContext>();
            // Currency 2 gets a rate of 50, dated a year before the voucher date.
            ctx.Add(new DAL.ERP.Entities.Common.ExchangeRate { CurrencyCode = 2, Rate = 50, RateDate = day.AddYears(-1), Audit = CreateModify.CreateFactory(1, DateTime.Now) });
            ctx.SaveChanges();
            // A safe in currency 2, named USD, on acc[2].
            var dollars = new SafeDto { Name = "USD", Arabic_Name = "USD", AccountsChartCode = acc[2], CurrencyCode = 2, IsVisible = true, Audit = CreateModifyDto.CreateFactory(1, DateTime.Now) };
            host.Get<ISafeService>().Save(dollars);
            var svc = host.Get<IOpeningBalanceService>();
            // Each balance belongs to the Safes category, so each detail's
            // AccountsChartCategoryDataCode holds a safe code.
            OpeningBalanceDto Balance(int account, params OpeningBalancesDetailDto[] details) => new() { FinancialBranchCode = 1, AccountsChartCode = account, AccountsChartCategoryCode = (int)AccountsChartCategories.Safes, DescriptionAr = "افتتاحي", DescriptionEn = "opening", Audit = CreateModifyDto.CreateFactory(1, DateTime.Now), OpeningBalancesDetails = details.ToList() };
            Assert.Equal(GLCommonRes.NoOpeningBalancesDetailsExists, Assert.Throws<CustomException>(() => svc.Save(Balance(acc[1]))).Message);
            // The same safe appearing twice in one balance fails with
            // NotAllowedToDuplicateCostCenter.
            Assert.Equal(GLCommonRes.NotAllowedToDuplicateCostCenter, Assert.Throws<CustomException>(() => svc.Save(Balance(acc[1], new() { AccountsChartCategoryDataCode = local.SafeCode.Value, Debit = 1 }, new() { AccountsChartCategoryDataCode = local.SafeCode.Value, Debit = 2 }))).Message);
            var debit = Balance(acc[1], new OpeningBalancesDetailDto { AccountsChartCategoryDataCode = local.SafeCode.Value, Debit = 1000 });
            svc.Save(debit);
            // A credit of 20 at rate 50 is worth 1000, which matches the debit of 1000 on safe A
            // at rate 1.
            var credit = Balance(acc[2], new OpeningBalancesDetailDto { AccountsChartCategoryDataCode = dollars.SafeCode.Value, Credit = 20 });
            svc.Save(credit);
            Assert.Equal((1, 2), (debit.OpeningBalanceSerial, credit.OpeningBalanceSerial));
            Assert.Equal(2, svc.SearchOpeningBalancesPaged(new SearchOpeningBalanceModel()).TotalCount);
            // The detail's name is filled in from the safe it refers to.
            Assert.Equal("USD", svc.GetById(credit.OpeningBalanceCode.Value).OpeningBalancesDetails.Single().AccountsChartCategoryDataName);

            // One posting call covers all opening balances.
            svc.OpeningBalancesPosting(CreateModifyDto.CreateFactory(1, DateTime.Now));
            var header = Gl.NewRequest<InventoryContext>(host).JournalHeaders.Single();
            // A single header results, with both equivalent totals at 1000 and one footer per
            // balance.
            Assert.Equal((1000d, 1000d, 2), ((double)header.EqTotalDebit, (double)header.EqTotalCredit, header.JournalFooters.Count));
            svc = Gl.NewRequest<IOpeningBalanceService>(host);
            // The service reports journal entries after posting, and none after the cancel.
            Assert.True(svc.GetIsOpeningBalancesHasJournalEntries());
            svc.OpeningBalancesCancelPosting(CreateModifyDto.CreateFactory(1, DateTime.Now));
            Assert.False(Gl.NewRequest<IOpeningBalanceService>(host).GetIsOpeningBalancesHasJournalEntries());

            svc = Gl.NewRequest<IOpeningBalanceService>(host);
            var edit = svc.GetById(credit.OpeningBalanceCode.Value);
            // 10 at rate 50 is 500, against the debit of 1000.
            edit.OpeningBalancesDetails.Single().Credit = 10;
            edit.Audit = Gl.Modified;
            svc.Save(edit, credit.OpeningBalanceCode.Value);
            svc = Gl.NewRequest<IOpeningBalanceService>(host);
            // Posting therefore fails now as unbalanced.
            Assert.Equal(GLCommonRes.JournalEntryNotBalanced, Assert.Throws<CustomException>(() => svc.OpeningBalancesPosting(CreateModifyDto.CreateFactory(1, DateTime.Now))).Message);
            svc.Remove(credit.OpeningBalanceCode.Value);
            Assert.Single(Gl.NewRequest<IOpeningBalanceService>(host).SearchOpeningBalances(new SearchOpeningBalanceModel()));
            ConnectionManager.Branch = null;
        }
    
        [Fact]
        public void Receipt_allocations_stay_within_what_the_receipt_left()
        {
            using var host = new ErpHost();
            var (acc, day, _, safe) = Cash(host);
            // A receipt of 300 into safe B, which the allocations below draw on.
            var receipt = new CashTransactionDto { CashTransactionTypeCode = 1, CashTransactionDate = day, Amount = 300, EqAmount = 300, ExchangeRate = 1, CurrencyCode = 1, FromFinancialBranchCode = 1, ToSafeCode = safe.SafeCode, TargetTypeCodeC = (int)CashTransactionTargetType.AccountNO, AccountsChartCodeC = acc[1], Notes = "sale", Audit = CreateModifyDto.CreateFactory(1, DateTime.Now) };
            host.Get<IVoucherReceiptService>().Save(receipt);
            var svc = host.Get<ICashTransactionInvoiceReturnService>();
            // Each part is a share of that receipt.
            CashTransactionInvoiceReturnDto Part(decimal amount) => new() { CashTransactionCode = receipt.CashTransactionCode.Value, Amount = amount, Audit = CreateModifyDto.CreateFactory(1, DateTime.Now) };
            // 200 plus 150 is 350, which exceeds the 300. None of this batch is kept, since only
            // the next two parts are counted afterwards.
            Assert.Equal(GLCommonRes.CashTransactionInvoiceReturnExceedingRemainingAmount, Assert.Throws<CustomException>(() => svc.Save([Part(200), Part(150)])).Message);
            // 200 plus 50 is 250, which fits.
            svc.Save([Part(200), Part(50)]);
            var parts = svc.GetAll();
            Assert.Equal(2, parts.Count);
            Assert.Equal(2, svc.SearchCashTransactionInvoiceReturnsPaged(new SearchCashTransactionInvoiceReturnModel()).TotalCount);
            // The code of the 50 part, which is edited below.
            var small = parts.Single(p => p.Amount == 50).CashTransactionInvoiceReturnCode.Value;
            svc = Gl.NewRequest<ICashTransactionInvoiceReturnService>(host);
            var edit = svc.GetById(small);
            Assert.Equal(100m, edit.CashTransaction.RemainingAmount); // 300 less the other part
            (edit.Amount, edit.Audit) = (120, Gl.Modified);
            // 120 exceeds the 100 left. The message is the resource text, then three underscores,
            // then the amount left.
            Assert.Equal($"{GLCommonRes.CashTransactionInvoiceReturnExceedingRemainingAmount}___100", Assert.Throws<CustomException>(() => svc.Save(edit, small)).Message);
            edit.Amount = 100;
            // 100 uses exactly what is left, so it is accepted.
            svc.Save(edit, small);
            Assert.Equal(100m, Gl.NewRequest<ICashTransactionInvoiceReturnService>(host).GetById(small).Amount);
            svc.Remove(small);
            // Removing the edited part leaves only the 200 part.
            Assert.Single(Gl.NewRequest<ICashTransactionInvoiceReturnService>(host).GetAll());
            ConnectionManager.Branch = null;
        }
    }
}
