/*
 * Seeds one financial year of sales and purchase invoices, invoice lines, items, bank accounts,
 * cash vouchers and expense splits into a fresh ErpHost, then checks each ranking that
 * IDashboardAppService returns for year 1. Every expected number is a sum over the seed rows
 * below, so changing a seed row changes the expected values. Rankings are compared as (Category,
 * Count) pairs, and a category reads as code and name, such as "P2 - Omar" or "NBE - 100".
 */
using BLL.ERP._IAppServices.Common;

namespace ERP.Tests.Common
{
    public class DashboardTests
    {
        [Fact]
        public void Dashboard_ranks_debts_credits_items_expenses_and_banks_of_the_year()
        {
            using var host = new ErpHost();
            // All vouchers share the same date and year 1. Only the amount and the two bank
            // account codes vary, and those codes drive the bank totals checked at the end.
            static object Voucher(int code, double amount, int? fromBank, int? toBank) =>
                new { CashTransactionCode = code, CashTransactionTypeCode = 1, CashTransactionSerial = code, CashTransactionDate = Seed.Day, Amount = amount, CurrencyCode = 0,
                      FromFinancialBranchCode = 1, Notes = "", FinancialYearCode = 1, FromBanksAccountCode = fromBank, ToBanksAccountCode = toBank };
            // A sales invoice line where only the total price matters; the string names the other
            // columns that Seed.Zero is given.
            static object Detail(int code, int invoice, int item, decimal total) =>
                Seed.Zero("CostCenterChartCode StoreCode ItemUnitCode Quantity Count UnitPrice DiscountRate UnitDiscountValue QuantityDiscountValue QuantityPrice Tax1TypeCode Tax1TypeRate Tax1TypeValue Tax2TypeRate Tax2TypeValue Tax3TypeRate Tax3TypeValue Tax4TypeRate Tax4TypeValue Tax5TypeRate Tax5TypeValue",
                    new { SalesInvoiceDetailCode = code, SalesInvoiceCode = invoice, ItemCardCode = item, TotalPrice = total });
            static object Item(int code, string name) =>
                Seed.Zero("NatureItemCode ItemCategoryCode ItemGroupCode ItemTypeCode IsActive HaveExpireDate Overdraft ShowInRequest SortNo",
                    new { ItemCardCode = code, ItemCardSerial = "I" + code, Name = name, Arabic_Name = name, DescriptionEn = "", DescriptionAr = "" });
            // Invoice 3 carries its own date, and the expected debts show it is not counted. The
            // return row against invoice 1 leaves 200 of its 300 owed.
            Seed.Rows(host,
                ("FinancialYears", Seed.FinancialYear(1)),
                ("Persons", Seed.Person(1, 2, "Ali")), ("Persons", Seed.Person(2, 2, "Omar")), ("Persons", Seed.Person(3, 1, "Nile")),
                ("SalesInvoices", Seed.Invoice("Sales", 1, 1, 300m)), ("SalesInvoices", Seed.Invoice("Sales", 2, 2, 500m)),
                ("SalesInvoices", Seed.Invoice("Sales", 3, 1, 900m, date: new DateTime(2025, 12, 31))),
                ("PurchasesInvoices", Seed.Invoice("Purchases", 1, 3, 700m)),
                ("ItemCard", Item(1, "Tea")), ("ItemCard", Item(2, "Rice")),
                ("SalesInvoiceDetails", Detail(1, 1, 1, 100m)), ("SalesInvoiceDetails", Detail(2, 2, 2, 400m)), ("SalesInvoiceDetails", Detail(3, 1, 2, 50m)),
                ("Banks", new { BankCode = 1, Name = "NBE", Arabic_Name = "NBE", SwiftCode = "X" }),
                ("BanksAccounts", new { BanksAccountCode = 1, AccountNumber = "100", BankCode = 1, CurrencyCode = 0, AccountsChartCode = 1 }),
                ("BanksAccounts", new { BanksAccountCode = 2, AccountNumber = "200", BankCode = 1, CurrencyCode = 0, AccountsChartCode = 1 }),
                ("CashTransactions", Voucher(1, 500, null, 1)), ("CashTransactions", Voucher(2, 200, 1, null)), ("CashTransactions", Voucher(3, 40, 1, 2)),
                ("CashTransactionInvoiceReturns", new { CashTransactionCode = 1, SalesInvoiceCode = 1, TotalAmount = 300m, PaidAmount = 0m, RemainingAmount = 200m, Amount = 100m, CreatedBy = 1, CreationDate = Seed.Day }),
                ("ExpensesCategories", new { ExpensesCategoryCode = 1, Name = "Rent", Arabic_Name = "Rent" }),
                ("ExpensesCategories", new { ExpensesCategoryCode = 2, Name = "Power", Arabic_Name = "Power" }),
                ("CashTransactionExpenses", new { CashTransactionCode = 2, ExpensesCategoryCode = 1, ExpenseCode = 1, AccountsChartCode = 1, ExpenseAmount = 150.0, TotalAmount = 150.0 }),
                ("CashTransactionExpenses", new { CashTransactionCode = 2, ExpensesCategoryCode = 2, ExpenseCode = 1, AccountsChartCode = 1, ExpenseAmount = 50.0, TotalAmount = 50.0 }));

            var dashboard = host.Get<IDashboardAppService>();
            var debts = dashboard.GetTopCustomersIndebtedness(1);
            // Omar owes invoice 2's 500. Ali owes 200 on invoice 1 after the 100 return, and his
            // 900 on invoice 3 is left out, so Omar ranks first.
            Assert.Equal(new[] { ("P2 - Omar", 500.0), ("P1 - Ali", 200.0) }, debts.Select(c => (c.Category, c.Count)));
            // With a second argument of 1, only one customer comes back.
            Assert.Single(dashboard.GetTopCustomersIndebtedness(1, 1));
            // Nile's single purchase invoice of 700 makes up the whole credit balance.
            Assert.Equal(("P3 - Nile", 700.0), dashboard.GetTopSuppliersCreditBalances(1).Select(c => (c.Category, c.Count)).Single());
            // Rice sells 400 + 50 = 450 over two lines and Tea sells 100, so Rice leads the top
            // list.
            Assert.Equal(new[] { "I2 - Rice", "I1 - Tea" }, dashboard.GetMaxItemsSales(1).Select(c => c.Category));
            // The bottom list runs the other way, smallest total first: Tea at 100, then Rice at
            // 450.
            Assert.Equal(new[] { ("I1 - Tea", 100.0), ("I2 - Rice", 450.0) }, dashboard.GetMinItemsSales(1).Select(c => (c.Category, c.Count)));
            // Count is each category's expense amount and Value its share of the 200 total, so 150
            // gives 75 and 50 gives 25.
            Assert.Equal(new[] { ("Rent", 150.0, 75.0), ("Power", 50.0, 25.0) }, dashboard.GetExpensesCategoryTotals(1).OrderBy(c => c.CategoryCode).Select(c => (c.Category, c.Count, c.Value)));
            // Account 1 takes in 500 from voucher 1 and pays out 200 and 40 on vouchers 2 and 3,
            // so 500 - 200 - 40 = 260. Account 2 takes in voucher 3's 40.
            Assert.Equal(new[] { ("NBE - 100", 260.0), ("NBE - 200", 40.0) }, dashboard.GetBanksTotals(1).OrderBy(c => c.CategoryCode).Select(c => (c.Category, c.Count)));
            // A year with no rows gives an empty list, not an exception.
            Assert.Empty(dashboard.GetTopCustomersIndebtedness(99));
        }
    }
}
