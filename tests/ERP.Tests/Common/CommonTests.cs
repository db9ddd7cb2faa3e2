/*
 * Checks the common application service against rows inserted through Seed.Rows into a fresh host
 * per test. The tests cover lookups and financial-year checks, serial text, attachment files under
 * the module folder, journals built from payment, receipt and transfer vouchers, matching of
 * unpaid invoices, and voucher validation. Each expected amount, serial or code is traced from the
 * seeded rows and the Voucher helper, so changing a seed value means working the asserted numbers
 * out again.
 */
using BLL.ERP._IAppServices.Common;
using BLL.ERP._IAppServices.GL;
using DAL.ERP.Entities.GL;
using Models.ERP.Common;
using Models.ERP.GL;
using Models.ERP.Resource;
using SharedKernel.ERP;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;
using SST.Exceptions;

namespace ERP.Tests.Common
{
    public class CommonTests
    {
        [Fact]
        public async Task Lookups_financial_year_by_date_and_serials()
        {
            using var host = new ErpHost();
            // Builds one compare-type row whose code also fixes its names, so three rows can
            // differ only in their default and active flags.
            static object CompareType(int code, bool isDefault, bool isActive) => new { PurchasesQuotationCompareTypeCode = code, Name = "T" + code, Arabic_Name = "T" + code, IsDefault = isDefault, IsActive = isActive };
            // Year 1 covers 2026 and is open, year 2 covers 2027 and is closed, year 1 has a
            // suspend date of 2026-02-01, and one type-2 voucher with serial 4 already exists in
            // 202603.
            Seed.Rows(host, ("NatureItem", new { NatureItemCode = 1, Name = "Raw", Arabic_Name = "Raw" }), ("Recipe", new { RecipeCode = 1, Name = "Mix", Arabic_Name = "Mix" }),
                ("PurchasesQuotationCompareTypes", CompareType(1, false, true)), ("PurchasesQuotationCompareTypes", CompareType(2, true, true)), ("PurchasesQuotationCompareTypes", CompareType(3, false, false)),
                ("FinancialYears", Seed.FinancialYear(1)), ("FinancialYears", Seed.FinancialYear(2, closed: true, year: 2027)),
                ("FinancialYearsSuspendPeriods", new { SuspendPeriodActionCode = 1, SuspendPeriodDate = new DateTime(2026, 2, 1), FinancialYearCode = 1, CreatedBy = 1, CreationDate = Seed.Day }),
                ("CashTransactions", new { CashTransactionTypeCode = 2, CashTransactionSerial = 4, CashTransactionDate = Seed.Day, Amount = 1.0, CurrencyCode = 0, FromFinancialBranchCode = 1, Notes = "", FinancialYearCode = 1, YearMonth = 202603 }));
            var common = host.Get<ICommonAppService>();

            Assert.Equal("Raw", Assert.Single(await common.GetAllNatureItem()).Name);
            Assert.Equal("Mix", Assert.Single(await common.GetRecipe()).Name);
            // Code 3 is inactive and is dropped, and the default code 2 comes before code 1.
            Assert.Equal(new int?[] { 2, 1 }, common.GetPurchasesQuotationCompareTypes().Select(t => t.PurchasesQuotationCompareTypeCode));
            // Seed.Day, 2026-03-15, falls inside year 1 and after its suspend date, so the lookup
            // succeeds.
            Assert.Equal(1, common.GetFinancialYearByDate(Seed.Day).FinancialYearCode);
            // 2026-01-20 is inside year 1 but before the suspend date, so the lookup throws, and
            // the message carries that date as yyyy-MM-dd in braces.
            Assert.Equal(string.Format(GLCommonRes.MsgSuspendPeriod, "{2026-02-01}"), Assert.Throws<CustomException>(() => common.GetFinancialYearByDate(new DateTime(2026, 1, 20))).Message);
            // 2027-05-01 finds year 2, which is seeded closed.
            Assert.Equal(GLCommonRes.FinancialYearClosedOrDisActive, Assert.Throws<CustomException>(() => common.GetFinancialYearByDate(new DateTime(2027, 5, 1))).Message);
            // No seeded year covers 2030, so the period check fails before any closed or suspended
            // check can apply.
            Assert.Equal(GLCommonRes.NoFinancialYearExist, Assert.Throws<CustomException>(() => common.ValidateFinancialYearPeriod(new DateTime(2030, 1, 1))).Message);

            // With true the year-month and a dash come before the serial; with false only the
            // serial is returned.
            Assert.Equal("202603-7", common.GetYearMonthSerial(true, 202603, 7));
            Assert.Equal("7", common.GetYearMonthSerial(false, 202603, 7));
            // The seeded type-2 voucher has serial 4 in 202603, so the next payment serial is 5.
            // No type-1 voucher exists, so receipts start at 1.
            Assert.Equal("202603-5", host.Get<IVoucherPaymentService>().GetVoucherPaymentSerial(Seed.Day));
            Assert.Equal("202603-1", host.Get<IVoucherReceiptService>().GetVoucherReceiptSerial(Seed.Day));
        }

        [Fact]
        public async Task Attachments_are_saved_read_and_deleted_under_ErpPhysicalPath()
        {
            using var host = new ErpHost();
            // A request sets ErpPhysicalPath as the program does; the branch row comes from the client
            // database, which the stand-in does not hold.
            await host.Client().GetAsync("/StaticLists/GetIndicatorTypes");
            // Branch is static on the connection manager, so it outlives this host and is set back
            // to null once the files are saved.
            DAL.ERP.ApplicationContext.ConnectionManager.Branch = new BranchModel { DCenterFolderName = "B1" };
            var common = host.Get<ICommonAppService>();
            var folder = DAL.ERP.ApplicationContext.AppConfiguration.ModuleFolder + "Vouchers";
            // The module folder is built from the ErpPhysicalPath that ErpHost passes on the
            // command line.
            Assert.StartsWith(Path.Combine(host.Folder, "files"), folder);
            // A GUID-named file is expected to keep its name, while a plain front name is
            // replaced.
            var kept = Guid.NewGuid() + ".pdf";
            var rows = new List<AttachmentRowDto>
            {
                new() { FrontFileName = "scan.png", FileContent = [1, 2, 3] },
                new() { FrontFileName = kept, FileContent = [4] }
            };
            // Expects scan.png to get a new name that keeps its .png extension, the GUID name to
            // stay as it is, and both rows to take related row code 9.
            common.SetAttachmentRowValues(rows, 9, AttachmentRelatedRowTypeEnum.CashTransactionPayment);
            Assert.EndsWith(".png", rows[0].FileName);
            Assert.NotEqual("scan.png", rows[0].FileName);
            Assert.Equal(kept, rows[1].FileName);
            Assert.All(rows, r => Assert.Equal(9L, r.RelatedRowCode));

            // Puts the uploaded front name into a folder under the temp archive path. The save is
            // expected to leave nothing there.
            var temp = Directory.CreateDirectory(DAL.ERP.ApplicationContext.AppConfiguration.TempArchiveFolder + "0000000").FullName;
            File.WriteAllText(Path.Combine(temp, "scan.png"), "x");
            // Puts old.txt in the module folder so that passing its name in the delete list can be
            // checked.
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(folder).FullName, "old.txt"), "x");
            common.SaveAttachmentsFiles(rows, ["old.txt"], folder);
            DAL.ERP.ApplicationContext.ConnectionManager.Branch = null;
            Assert.False(File.Exists(Path.Combine(folder, "old.txt")));
            Assert.False(File.Exists(Path.Combine(temp, "scan.png")));
            // Fresh rows carry only the saved names, so any content they get must be read from
            // disk.
            var read = rows.Select(r => new AttachmentRowDto { FileName = r.FileName }).ToList();
            common.GetAttachmentFiles(read, folder);
            // The bytes read back are the row's 1,2,3 and not the "x" written to the temp copy, so
            // the saved file is written from the row content.
            Assert.Equal(new byte[] { 1, 2, 3 }, read[0].FileContent);

            // Removing both rows' files leaves the folder empty, so old.txt and the two
            // attachments are all gone.
            common.DeleteAttachmentsFiles(rows, folder);
            Assert.Empty(Directory.GetFiles(folder));
        }
    
        /// <summary>
        /// Builds a voucher entity with code 5 and serial 12. The From safe uses account 10 and the
        /// To bank account uses account 20. One customer, person 7, gets account 30 for amount
        /// minus 40 and advance-payment account 31 for 40, so an amount of 100 splits as 60 and 40.
        /// </summary>
        static CashTransaction Voucher(int type, double amount, int fromBranch = 1, int toBranch = 1) => new()
        {
            CashTransactionCode = 5, CashTransactionTypeCode = type, CashTransactionSerial = 12, Amount = amount, EqAmount = amount, ExchangeRate = 1, YearMonth = 202603,
            FromFinancialBranchCode = fromBranch, ToFinancialBranchCode = toBranch, FromSafeCode = 1, FromSafe = new Safe { AccountsChartCode = 10 },
            ToBanksAccountCode = 2, ToBanksAccount = new BanksAccount { AccountsChartCode = 20 },
            TargetTypeCodeD = (int)CashTransactionTargetType.Customer, TargetTypeCodeC = (int)CashTransactionTargetType.Customer,
            CashTransactionPersons = [new CashTransactionPerson { PersonCode = 7, AccountsChartCode = 30, AccountsChartAmount = amount - 40, AdvPayAccountsChartCode = 31, AdvPayAccountsChartAmount = 40 }],
            CashTransactionExpenses = []
        };

        [Fact]
        public void Journal_entries_from_payment_receipt_and_transfer_vouchers_balance()
        {
            using var host = new ErpHost();
            var common = host.Get<ICommonAppService>();
            var audit = new CreateModify { CreatedBy = 3, CreationDate = Seed.Day };
            // Sums each side of a journal, treating null as 0. A balanced journal gives equal
            // sums.
            static (double, double) Sides(JournalHeader h) => (h.JournalFooters.Sum(f => f.Debit ?? 0), h.JournalFooters.Sum(f => f.Credit ?? 0));

            var payment = Assert.Single(common.GenerateJournalHeaderFromVoucherPaymentForPosting(1, 4, Seed.Day, "P", "P", audit, [Voucher(2, 100)]));
            Assert.Equal((100.0, 100.0), Sides(payment));
            Assert.Equal(new[] { (1, 10, 0.0), (2, 30, 60.0), (3, 31, 40.0) }, payment.JournalFooters.Select(f => (f.LineNumber, f.AccountsChartCode, f.Debit ?? 0)));
            Assert.Equal(7, payment.JournalFooters.ElementAt(1).CustomerCode);
            // The journal starts pending, uses the voucher serial 12 as its actual number, and
            // links back to voucher code 5.
            Assert.Equal(((int)JournalStatus.Pending, "12", 5), (payment.JournalStatus, payment.ActualNumber, payment.CashTransactionJournalHeaders.Single().CashTransactionCode));
            // paying an expense due with no expense rows debits the due's account
            var due = Voucher(2, 100);
            due.CashTransactionPersons = [];
            (due.ExpenseDueCode, due.ExpenseDue) = (1, new ExpenseDue { DueAccountsChartCode = 40, DueAmount = 100, ExchangeRate = 1 });
            // With the person rows removed, the 100 must come from the due, which has account 40
            // and amount 100, or the two sides would not balance.
            Assert.Equal((100.0, 100.0), Sides(Assert.Single(common.GenerateJournalHeaderFromVoucherPaymentForPosting(1, 4, Seed.Day, "P", "P", audit, [due]))));

            var receipt = Assert.Single(common.GenerateJournalHeaderFromVoucherReceiptForPosting(1, 4, Seed.Day, "R", "R", audit, [Voucher(1, 100)]));
            Assert.Equal((100.0, 100.0), Sides(receipt));
            // A type-1 receipt debits the To bank account 20 with the full 100 on its first line.
            Assert.Equal((20, 100.0), (receipt.JournalFooters.First().AccountsChartCode, receipt.JournalFooters.First().Debit ?? 0));

            var sameBranch = Assert.Single(common.GenerateJournalHeaderFromVoucherTransferForPosting(1, 4, Seed.Day, "T", "T", audit, [Voucher(3, 50)]));
            // A same-branch transfer gives one journal that credits From account 10 and debits To
            // account 20 with 50 each.
            Assert.Equal(new[] { (10, 0.0, 50.0), (20, 50.0, 0.0) }, sameBranch.JournalFooters.Select(f => (f.AccountsChartCode, f.Debit ?? 0, f.Credit ?? 0)));
            var twoBranches = common.GenerateJournalHeaderFromVoucherTransferForPosting(1, 4, Seed.Day, "T", "T", audit, [Voucher(3, 50, 1, 2)]);
            // From branch 1 and To branch 2 give one journal per branch, ordered 1 then 2, and
            // each balances at 50.
            Assert.Equal(new[] { 1, 2 }, twoBranches.Select(h => h.FinancialBranchCode));
            Assert.All(twoBranches, h => Assert.Equal((50.0, 50.0), Sides(h)));
            // both branches' journals credit the From account and debit the To account, as on one branch
            Assert.All(twoBranches, h => Assert.Equal(new[] { (10, 0.0, 50.0), (20, 50.0, 0.0) }, h.JournalFooters.Select(f => (f.AccountsChartCode, f.Debit ?? 0, f.Credit ?? 0))));
        }

        [Fact]
        public void Unpaid_invoices_and_returns_are_matched_paid_and_detailed()
        {
            using var host = new ErpHost();
            // Builds a voucher row whose code doubles as its serial. Type 1 is used for receipts
            // and type 2 for payments in these rows.
            static object Voucher(int code, int type, double amount) => new { CashTransactionCode = code, CashTransactionTypeCode = type, CashTransactionSerial = code, CashTransactionDate = Seed.Day, Amount = amount,
                CurrencyCode = 0, FromFinancialBranchCode = 1, Notes = "", FinancialYearCode = 1, YearMonth = 202603, CashTransReasonCode = 1 };
            // Vouchers 1 (300) and 2 (40) belong to person 1, and voucher 3 (500) belongs to
            // person 2. Sales invoices 1 (100, a day earlier), 2 (250) and 3 (70, status 0) belong
            // to person 1. Voucher 2 has already paid 40 of invoice 1.
            Seed.Rows(host, ("FinancialYears", Seed.FinancialYear(1)), ("Persons", Seed.Person(1, 2, "Ali")), ("Persons", Seed.Person(2, 1, "Nile")),
                ("CashTransactions", Voucher(1, 1, 300)), ("CashTransactions", Voucher(2, 1, 40)), ("CashTransactions", Voucher(3, 2, 500)),
                ("CashTransactionPersons", new { CashTransactionCode = 1, PersonCode = 1 }), ("CashTransactionPersons", new { CashTransactionCode = 2, PersonCode = 1 }),
                ("CashTransactionPersons", new { CashTransactionCode = 3, PersonCode = 2 }),
                ("SalesInvoices", Seed.Invoice("Sales", 1, 1, 100m, date: Seed.Day.AddDays(-1))), ("SalesInvoices", Seed.Invoice("Sales", 2, 1, 250m)),
                ("SalesInvoices", Seed.Invoice("Sales", 3, 1, 70m, status: 0)), ("SalesInvoiceReturns", Seed.Return("Sales", 1, 2, 30m)),
                ("PurchasesInvoices", Seed.Invoice("Purchases", 1, 2, 90m)), ("PurchasesInvoiceReturns", Seed.Return("Purchases", 1, 1, 15m)),
                ("CashTransactionInvoiceReturns", new { CashTransactionCode = 2, SalesInvoiceCode = 1, TotalAmount = 100m, PaidAmount = 0m, RemainingAmount = 60m, Amount = 40m, CreatedBy = 1, CreationDate = Seed.Day }));
            var common = host.Get<ICommonAppService>();

            var unpaid = common.GetCustomerUnPaidSalesInvoices(1);
            // The argument is a voucher code: voucher 1 leads to person 1. Invoice 1 shows 40 paid
            // and 60 left (100 − 40), invoice 2 shows all 250, and invoice 3 with status 0 is left
            // out.
            Assert.Equal(new[] { (1, 40m, 60m), (2, 0m, 250m) }, unpaid.Select(u => (u.SalesInvoiceCode.Value, u.PaidAmount, u.Amount)));
            Assert.Equal(250m, unpaid[1].SalesInvoice.NetPrice);
            // Through voucher 2 with false, invoice 1 is listed at its full 100.
            Assert.Equal(100m, common.GetCustomerUnPaidSalesInvoices(2, false).Single(u => u.SalesInvoiceCode == 1).Amount);
            // Return 1 is on invoice 2 of person 1 and is reached through voucher 1. Purchase
            // invoice 1 and its return belong to person 2, reached through voucher 3.
            Assert.Equal(30m, Assert.Single(common.GetCustomerUnPaidSalesInvoiceReturns(1)).Amount);
            Assert.Equal(90m, Assert.Single(common.GetSupplierUnPaidPurchasesInvoices(3)).Amount);
            Assert.Equal(15m, Assert.Single(common.GetSupplierUnPaidPurchasesInvoiceReturns(3)).Amount);
            // No voucher has code 99.
            Assert.Equal(GLCommonRes.NotExistdata, Assert.Throws<CustomException>(() => common.GetCustomerUnPaidSalesInvoices(99)).Message);

            var model = new CashTransactionDto { CashTransactionCode = 1, Amount = 300, Audit = new CreateModifyDto { CreatedBy = 1, CreationDate = Seed.Day } };
            var matching = common.SelectItemsMatchingCashTransactionAmount(common.GetCustomerUnPaidSalesInvoices(1, false), model);
            // For the 300 voucher, only invoice 1 is picked out of the unpaid list.
            Assert.Equal(1, Assert.Single(matching).SalesInvoiceCode);
            Assert.Equal(1, common.SaveCashTransactionInvoiceReturn(matching, model));

            var details = common.GetCashTransactionsPayDetails(1);
            // Once the match is saved, voucher 1 has 60 applied out of 300, which leaves 240.
            Assert.Equal((300m, 60m, 240m), (details.TotalAmount, details.PaidAmount, details.RemainingAmount));
            // Voucher 2's 40 is fully applied, so only voucher 1 is still open. Its title starts
            // with the year-month and serial, then the separator.
            var notFullPaid = common.GetCashTransactionsNotFullPaid(CashTransactionTypeEnum.Receipt, 1, 1);
            Assert.Equal(1, Assert.Single(notFullPaid).CashTransactionCode);
            Assert.StartsWith("#202603-1___", notFullPaid[0].Title);
        }
    
        [Fact]
        public void Voucher_checks_balances_and_targets()
        {
            using var host = new ErpHost();
            // Safe 1 allows no overdraft and bank account 1 allows 50. The seeded type-2 voucher
            // takes 80 out of both, so both balances sit at −80.
            Seed.Rows(host, ("PersonGroups", new { PersonGroupCode = 1, Name = "G", Arabic_Name = "G", RowType = 2 }),
                ("Persons", Seed.Person(1, 2, "Ali")), ("Persons", Seed.Person(2, 1, "Nile")),
                ("Safes", new { SafeCode = 1, Name = "Box", Arabic_Name = "Box", AccountsChartCode = 1, IsVisible = true, OverDraftValue = 0.0, CurrencyCode = 0, IsDefaultPurchases = false, IsDefaultSales = false }),
                ("Banks", new { BankCode = 1, Name = "NBE", Arabic_Name = "NBE", SwiftCode = "X" }),
                ("BanksAccounts", new { BanksAccountCode = 1, AccountNumber = "100", BankCode = 1, CurrencyCode = 0, AccountsChartCode = 1, OverDraftValue = 50.0 }),
                ("CashTransactions", new { CashTransactionTypeCode = 2, CashTransactionSerial = 1, CashTransactionDate = Seed.Day, Amount = 80.0, CurrencyCode = 0, FromFinancialBranchCode = 1, Notes = "", FinancialYearCode = 1, FromSafeCode = 1, FromBanksAccountCode = 1 }));
            var common = host.Get<ICommonAppService>();
            // Builds a type-1 voucher with credit account 5, debit account 6, one person line for
            // the given person and one empty expense row. Each check below can then show which
            // parts validation clears.
            CashTransactionDto Model(int? safe, int? bank, int person) => new()
            {
                CashTransactionTypeCode = 1, FromSafeCode = safe, FromBanksAccountCode = bank, AccountsChartCodeC = 5, AccountsChartCodeD = 6,
                CashTransactionPersons = [new CashTransactionPersonDto { PersonCode = person, AccountsChartCode = 3, AccountsChartAmount = 10 }],
                CashTransactionExpenses = [new CashTransactionExpenseDto()]
            };

            // The box is 80 below zero with no overdraft allowed; the bank account may go 50 below, not 80.
            Assert.Equal(GLCommonRes.SafeBalanceLessThanOverDraftValue, Assert.Throws<CustomException>(() => common.CashTransactionValidateData(Model(1, null, 1), 1)).Message);
            // −80 goes past the bank account's overdraft of 50.
            Assert.Equal(GLCommonRes.BankAccountBalanceLessThanOverDraftValue, Assert.Throws<CustomException>(() => common.CashTransactionValidateData(Model(null, 1, 1), 1)).Message);
            // Person 2 has row type 1 and is refused under target 1. Person 1 has row type 2 and
            // is refused under target 2.
            Assert.Equal(GLCommonRes.CashTransactionCustomerNotMatchCustomer, Assert.Throws<CustomException>(() => common.CashTransactionValidateData(Model(null, null, 2), 1)).Message);
            Assert.Equal(GLCommonRes.CashTransactionSupplierNotMatchSupplier, Assert.Throws<CustomException>(() => common.CashTransactionValidateData(Model(null, null, 1), 2)).Message);

            var receipt = Model(null, null, 1);
            common.CashTransactionValidateData(receipt, (int)CashTransactionTargetType.Customer);
            // For a customer target the expense rows are cleared and the credit account is set to
            // null, while debit account 6 is kept.
            Assert.Equal((0, (int?)null, (int?)6), (receipt.CashTransactionExpenses.Count, receipt.AccountsChartCodeC, receipt.AccountsChartCodeD));
            var toAccount = Model(null, null, 1);
            common.CashTransactionValidateData(toAccount, (int)CashTransactionTargetType.AccountNO);
            // For an account-number target the person and expense rows are both cleared, while
            // credit account 5 is kept.
            Assert.Equal((0, 0, (int?)5), (toAccount.CashTransactionPersons.Count, toAccount.CashTransactionExpenses.Count, toAccount.AccountsChartCodeC));
            var expenses = Model(null, null, 1);
            expenses.CashTransactionExpenses.Clear();
            // The expense target needs at least one expense row.
            Assert.Equal(GLCommonRes.CashTransactionExpensesRequired, Assert.Throws<CustomException>(() => common.CashTransactionValidateData(expenses, (int)CashTransactionTargetType.Expenses)).Message);
            // The expense-due target fails because the model carries no due.
            Assert.Equal(GLCommonRes.CashTransactionExpensesDueRequired, Assert.Throws<CustomException>(() => common.CashTransactionValidateData(Model(null, null, 1), (int)CashTransactionTargetType.ExpenseDue)).Message);
        }
    }
}
