/*
 * Tests the general-ledger setup services for banks, tax types, safes, expense categories and
 * financial years against an in-process ErpHost, with each test creating and disposing its own
 * host. Most tests follow one path: seed chart accounts or currencies through the Gl helpers, save
 * records through a service taken from the host, and check list names and search totals. They then
 * take a service from Gl.NewRequest to read back, edit and remove records. Failures are checked by
 * comparing the CustomException message with a GLCommonRes resource string, so the assertions fix
 * display formats, paging totals, default-flag rules and validation.
 */
using BLL.ERP._IAppServices.GL;
using DAL.ERP.ApplicationContext;
using DAL.ERP.Model;
using Models.ERP.GL;
using Models.ERP.Resource;
using OfficeOpenXml;
using SharedKernel.Global.Dto;
using SST.Exceptions;

namespace ERP.Tests.GL
{
    public class SetupTests
    {
        /// <summary>
        /// Creation stamp for new records, user 1 at the current time; it is an expression-bodied
        /// property, so each use builds a new stamp, while edits use Gl.Modified.
        /// </summary>
        static CreateModifyDto Now => CreateModifyDto.CreateFactory(1, DateTime.Now);

        [Fact]
        public void Banks_keep_their_accounts_and_balances()
        {
            using var host = new ErpHost();
            // acc holds the chart-of-accounts codes seeded by Gl.Accounts; acc[1] and acc[2] are
            // linked to records below.
            var acc = Gl.Accounts(host);
            Gl.Currency(host);
            var svc = host.Get<IBankService>();
            // Builds a bank with one visible account in currency 1; the name is reused for the
            // Arabic name and swift code, and the account number is the name plus "-1".
            BankDto Bank(string name) => new() { Name = name, Arabic_Name = name, SwiftCode = name, IsVisible = true, Audit = Now, BankAccounts = [new() { AccountNumber = name + "-1", CurrencyCode = 1, IsVisible = true, AccountsChartCode = acc[1] }] };
            var nbe = Bank("NBE");
            // Save fills BankCode on the passed DTO, and every later lookup of this bank reads it
            // from there.
            svc.Save(nbe);
            svc.Save(Bank("CIB"));
            // GetList is expected to return display names with " - C1" appended, in the order the
            // banks were saved.
            Assert.Equal(new[] { "NBE - C1", "CIB - C1" }, svc.GetList().Select(b => b.Name));
            Assert.Equal(2, svc.GetAll(new QuickSearchDto()).TotalCount);
            // The reads, edit and removal below go through the service from Gl.NewRequest rather
            // than the one that created the banks.
            svc = Gl.NewRequest<IBankService>(host);
            var edit = svc.GetById(nbe.BankCode.Value);
            var account = edit.BankAccounts.Single();
            Assert.Equal("NBE-1", svc.GetBankAccountByCode(account.BanksAccountCode).AccountNumber);
            // No movement touches the new account, so its balance is expected to be 0.
            Assert.Equal(0, svc.GetBankAccountBalance(account.BanksAccountCode.Value));
            edit.Name = "National";
            edit.Audit = Gl.Modified;
            // Save with a code updates the existing bank instead of adding a third one.
            svc.Save(edit, nbe.BankCode.Value);
            Assert.Equal("National", svc.GetById(nbe.BankCode.Value).Name);
            svc.Remove(nbe.BankCode.Value);
            // After removal, GetAll with no search returns only the second bank.
            Assert.Single(svc.GetAll());
            // Removing the same code again raises CustomException with the NotExistdata text.
            Assert.Equal(GLCommonRes.NotExistdata, Assert.Throws<CustomException>(() => svc.Remove(nbe.BankCode.Value)).Message);
        }

        [Fact]
        public void Taxes_store_the_rate_as_a_fraction()
        {
            using var host = new ErpHost();
            var acc = Gl.Accounts(host);
            var svc = host.Get<ITaxesTypeService>();
            // TaxRate is given as a percentage; this is the only type flagged for purchasing
            // invoices.
            var vat = new TaxesTypeDto { Name = "VAT", Arabic_Name = "ق م", TaxRate = 14, AccountsChartCode = acc[1], IsVisible = true, IsShownInPurchasingInvoice = true, Audit = Now };
            svc.Save(vat);
            svc.Save(new TaxesTypeDto { Name = "WHT", Arabic_Name = "خ", TaxRate = 1, AccountsChartCode = acc[2], IsVisible = true, Audit = Now });
            // Compared to five decimals because TaxRate is a float: 14 entered is read back as
            // 0.14.
            Assert.Equal(0.14f, svc.GetById(vat.TaxesTypeCode.Value).TaxRate, 5);
            // List names show the stored fraction as a percent again, so 0.14 appears as "VAT -
            // 14%".
            Assert.Equal("VAT - 14%", svc.GetList().First().Name);
            // Only VAT has IsShownInPurchasingInvoice set, so exactly one type is offered for
            // purchases.
            Assert.Single(svc.GetTaxTypesForPurchases());
            Assert.Equal(2, svc.GetAll(new QuickSearchDto()).TotalCount);
            svc = Gl.NewRequest<ITaxesTypeService>(host);
            var edit = svc.GetById(vat.TaxesTypeCode.Value);
            (edit.TaxRate, edit.Audit) = (10, Gl.Modified);
            // The edit gives the rate as a percentage again, 10, and it is read back as 0.10, so
            // the conversion applies on update as well as on insert.
            svc.Save(edit, vat.TaxesTypeCode.Value);
            Assert.Equal(0.10f, svc.GetById(vat.TaxesTypeCode.Value).TaxRate, 5);
            svc.Remove(vat.TaxesTypeCode.Value);
            Assert.Single(svc.GetAll());
            // After removal, GetById itself throws NotExistdata.
            Assert.Equal(GLCommonRes.NotExistdata, Assert.Throws<CustomException>(() => svc.GetById(vat.TaxesTypeCode.Value)).Message);
        }

        [Fact]
        public void Safes_are_saved_imported_and_one_default_per_currency()
        {
            using var host = new ErpHost();
            var acc = Gl.Accounts(host);
            Gl.Currency(host, 0); // the local currency: the import leaves a safe's currency at 0
            Gl.Currency(host);
            var svc = host.Get<ISafeService>();
            // Main is the default sales safe for currency 1.
            var main = new SafeDto { Name = "Main", Arabic_Name = "رئيسية", AccountsChartCode = acc[1], CurrencyCode = 1, IsVisible = true, IsDefaultSales = true, Audit = Now };
            svc.Save(main);
            svc.Save(new SafeDto { Name = "Petty", Arabic_Name = "نثرية", AccountsChartCode = acc[2], CurrencyCode = 1, IsVisible = true, Audit = Now });
            // an overdraft of 0 (none allowed) is valid, a negative one is not
            Assert.Equal((true, false), (new SafeValidator().Validate(new SafeDto { Name = "Z", Arabic_Name = "Z", OverDraftValue = 0 }).IsValid, new SafeValidator().Validate(new SafeDto { Name = "Z", Arabic_Name = "Z", OverDraftValue = -1 }).IsValid));
            // A second default-sales safe in the same currency is refused with
            // SafeDefaultSalesNotValid; the flag is not moved to the new safe.
            Assert.Equal(GLCommonRes.SafeDefaultSalesNotValid, Assert.Throws<CustomException>(() => svc.Save(new SafeDto { Name = "X", Arabic_Name = "X", AccountsChartCode = acc[2], CurrencyCode = 1, IsDefaultSales = true, Audit = Now })).Message);
            Assert.Equal("Main - C1", svc.GetList().First().Name);
            // SafeSearchModel filters by currency; both saved safes use currency 1, giving a total
            // of 2.
            Assert.Equal(2, svc.GetAll(new SafeSearchModel { SrchCurrencyCode = 1 }).TotalCount);
            svc = Gl.NewRequest<ISafeService>(host);
            var edit = svc.GetById(main.SafeCode.Value);
            (edit.Name, edit.OverDraftValue, edit.Audit) = ("Main box", 500, Gl.Modified);
            // The edit also sets an overdraft of 500, which the validator accepts because it is
            // not negative.
            svc.Save(edit, main.SafeCode.Value);
            Assert.Equal("Main box", svc.GetById(main.SafeCode.Value).Name);
            // No transaction touches the safe, so its balance is 0.
            Assert.Equal(0, svc.GetSafeBalance(main.SafeCode.Value));
            svc.Remove(main.SafeCode.Value);
            Assert.Single(svc.GetAll());

            // The template is an Excel workbook with a Safes sheet to fill and an AccountsCharts
            // sheet listing the accounts.
            var template = svc.DownloadTemplateFile();
            // Builds an upload from a fresh copy of the template holding one safe row, whose
            // account is the given code and whose overdraft is 100.
            PostedFileDataDto File(int account)
            {
                // Each call reopens the original template bytes, so the two uploads differ only in
                // the account code.
                using var package = new ExcelPackage(new MemoryStream(template.FileContent));
                // The accounts sheet ends one row after the number of seeded accounts.
                Assert.Equal(acc.Length + 1, package.Workbook.Worksheets["AccountsCharts"].Dimension.End.Row);
                var sheet = package.Workbook.Worksheets["Safes"];
                // Row 2 is the first data row: name, Arabic name, account code and overdraft in
                // columns A to D; column D becomes OverDraftValue, as the check after the import
                // shows.
                sheet.Cells["A2"].Value = "Imported"; sheet.Cells["B2"].Value = "مستوردة"; sheet.Cells["C2"].Value = account; sheet.Cells["D2"].Value = 100;
                return new PostedFileDataDto { FileExtension = ".xlsx", FileContent = package.GetAsByteArray(), Audit = new CreationDto { CreatedBy = 1, CreationDate = DateTime.Now } };
            }
            svc.ImportFromFile(File(acc[1]));
            Assert.Contains(svc.GetAll(), s => s.Name == "Imported" && s.OverDraftValue == 100);
            // 999 is not a seeded account code; the file is built outside the lambda, so only
            // ImportFromFile runs inside Assert.Throws.
            var file = File(999);
            Assert.Equal(string.Format(GLCommonRes.ImportDataError, 1), Assert.Throws<CustomException>(() => svc.ImportFromFile(file)).Message);
        }

        [Fact]
        public void Expense_categories_keep_a_single_default()
        {
            using var host = new ErpHost();
            var svc = host.Get<IExpensesCategoryService>();
            var rent = new ExpensesCategoryDto { Name = "Rent", Arabic_Name = "إيجار", IsDefault = true, IsActive = true, Audit = Now };
            svc.Save(rent);
            // Power is also saved as default, which clears the flag on Rent instead of being
            // refused as a second default safe is.
            var power = new ExpensesCategoryDto { Name = "Power", Arabic_Name = "كهرباء", IsDefault = true, IsActive = true, Audit = Now };
            svc.Save(power);
            Assert.Equal(new[] { "Power", "Rent" }, svc.GetList().Select(c => c.Name));
            // Rent, saved first as default, lost the flag when Power was saved, leaving one
            // default.
            Assert.False(svc.GetById(rent.ExpensesCategoryCode.Value).IsDefault);
            Assert.Equal(2, svc.GetAll(new QuickSearchDto()).TotalCount);
            svc = Gl.NewRequest<IExpensesCategoryService>(host);
            var edit = svc.GetById(rent.ExpensesCategoryCode.Value);
            (edit.Name, edit.Audit) = ("Rents", Gl.Modified);
            svc.Save(edit, rent.ExpensesCategoryCode.Value);
            Assert.Equal("Rents", svc.GetById(rent.ExpensesCategoryCode.Value).Name);
            svc.Remove(rent.ExpensesCategoryCode.Value);
            Assert.Single(svc.GetAll());
            // A second removal of the same code raises NotExistdata.
            Assert.Equal(GLCommonRes.NotExistdata, Assert.Throws<CustomException>(() => svc.Remove(rent.ExpensesCategoryCode.Value)).Message);
        }

        [Fact]
        public void Financial_years_do_not_overlap_and_suspend_within_their_dates()
        {
            using var host = new ErpHost();
            var svc = host.Get<IFinancialYearService>();
            // SaveGet proposes start and end dates for the next year to create; with no years
            // saved, they seed the first year.
            var start = svc.SaveGet();
            // Builds a year with one suspend-period row; with no suspend date the row has a null
            // date and SuspendStatusCode false.
            FinancialYearDto Year(DateTime from, DateTime to, DateTime? suspend = null) => new() { Name = "FY" + from.Year, Arabic_Name = "س" + from.Year, StartingYearDate = from, EndingYearDate = to, IsActive = true, Audit = Now,
                FinancialYearsSuspendPeriod = [new() { SuspendPeriodDate = suspend, SuspendStatusCode = suspend.HasValue, CreatedBy = 1, CreationDate = DateTime.Now }] };
            // Day 11 of the first year is suspended.
            var suspended = start.StartingYearDate.AddDays(10);
            var first = Year(start.StartingYearDate, start.EndingYearDate, suspended);
            svc.Save(first);
            // With the first year saved, SaveGet proposes the day after its end as the next start.
            var next = svc.SaveGet();
            Assert.Equal(start.EndingYearDate.AddDays(1), next.StartingYearDate);
            var second = Year(next.StartingYearDate, next.EndingYearDate);
            svc.Save(second);
            // A year starting five days into the first one overlaps it and is refused.
            Assert.Equal(GLCommonRes.FinancialYearOverLapped, Assert.Throws<CustomException>(() => svc.Save(Year(start.StartingYearDate.AddDays(5), start.EndingYearDate))).Message);
            // A year five years later carries a suspend date from the first year, outside its own
            // dates, so it is refused with SuspendDateOutOfRange.
            Assert.Equal(GLCommonRes.SuspendDateOutOfRange, Assert.Throws<CustomException>(() => svc.Save(Year(start.StartingYearDate.AddYears(5), start.EndingYearDate.AddYears(5), start.StartingYearDate))).Message);
            // The day after the suspended date still resolves to the first year.
            Assert.Equal(first.FinancialYearCode, svc.GetFinancialYearByDate(suspended.AddDays(1)).FinancialYearCode);
            // On the suspended date the lookup throws MsgSuspendPeriod; the braces in
            // "{yyyy-MM-dd}" are not format specifiers, so they are copied into the text, and the
            // service must format the date the same way.
            Assert.Equal(string.Format(GLCommonRes.MsgSuspendPeriod, suspended.ToString("{yyyy-MM-dd}")), Assert.Throws<CustomException>(() => svc.GetFinancialYearByDate(suspended)).Message);
            Assert.Equal(2, svc.GetList().Count);
            Assert.Equal(2, svc.GetAll(new QuickSearchDto()).TotalCount);
            // With page size 1, the single item on the first page is expected to be the second,
            // later year.
            Assert.Equal(second.FinancialYearCode, Assert.Single(svc.GetAll(new QuickSearchDto { PagingRequest = { PageSize = 1 } }).Items).FinancialYearCode);
            svc = Gl.NewRequest<IFinancialYearService>(host);
            var edit = svc.GetById(second.FinancialYearCode.Value);
            (edit.Name, edit.Audit) = ("Second", Gl.Modified);
            // The edit replaces the suspend rows with one unsuspended row before saving.
            edit.FinancialYearsSuspendPeriod = Year(edit.StartingYearDate, edit.EndingYearDate).FinancialYearsSuspendPeriod;
            svc.Save(edit, second.FinancialYearCode.Value);
            Assert.Equal("Second", svc.GetById(second.FinancialYearCode.Value).Name);
            svc.Remove(second.FinancialYearCode.Value);
            Assert.Single(svc.GetAll());
            Assert.Equal(GLCommonRes.NotExistdata, Assert.Throws<CustomException>(() => svc.Remove(second.FinancialYearCode.Value)).Message);
            // Three years before the first year no year exists, so the lookup throws
            // NoFinancialYearExist.
            Assert.Equal(GLCommonRes.NoFinancialYearExist, Assert.Throws<CustomException>(() => svc.GetFinancialYearByDate(start.StartingYearDate.AddYears(-3))).Message);
        }
    }
}
