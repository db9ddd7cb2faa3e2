/*
 * Builds dashboard chart series from the inventory context for one financial year: top customers
 * and suppliers by invoice totals, items ranked by sales, expense totals per category, and net
 * movement per bank account. Each public method returns a list of ChartModel in which CategoryCode
 * holds the grouping key as text, Category holds a label chosen by
 * HeaderDataProperties.IsCurrentLanguageArabic, and Count holds the summed amount. The
 * invoice-based methods look up the financial year first, return an empty list if it is not found,
 * and keep invoices dated between its start and end dates inclusive. The expense and bank methods
 * filter by FinancialYearCode directly. The repository disposes the context it was given.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.IRepositories.Common;
using Microsoft.EntityFrameworkCore;
using SharedKernel.ERP;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.ERP.Repositories.Common
{
    public class DashboardRepo : IDashboardRepo, IDisposable
    {
        /// <summary>
        /// Set to null once disposed, so a second Dispose call finds nothing to release.
        /// </summary>
        private InventoryContext _context;
        public DashboardRepo(InventoryContext context)
        {
            _context = context;
        }
        /// <summary>
        /// Acts only when called with disposing true, and the null check makes repeated calls do
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            if (_context == null)
                return;
            _context.Dispose();
            _context = null;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Groups the year's sales invoices by customer. Count is each invoice's NetPrice minus its
        /// returned amounts, summed per customer: invoices of 100 and 50, with a 20 return on the
        /// first, give 130. The label is the serial and name of the customer on the group's first
        /// invoice. Results are sorted highest first and cut to requestedCount, which defaults to
        /// 10.
        /// </summary>
        public List<ChartModel> GetTopCustomersIndebtedness(int financialYearCode, int requestedCount = 10)
        {
            var financialYear = _context.FinancialYears.Find(financialYearCode);
            if (financialYear == null) return [];
            return _context.SalesInvoices
                                .Where(si=> si.SalesInvoiceDate >= financialYear.StartingYearDate && si.SalesInvoiceDate <= financialYear.EndingYearDate)
                                .GroupBy(si => si.CustomerCode)
                                .Select(p => new ChartModel
                                {
                                    CategoryCode = p.Key.ToString(),
                                    Category = HeaderDataProperties.IsCurrentLanguageArabic
                                        ? string.Format("{0} - {1}", p.FirstOrDefault()!.Customer!.PersonSerial, p.FirstOrDefault()!.Customer!.Arabic_Name)
                                        : string.Format("{0} - {1}", p.FirstOrDefault()!.Customer!.PersonSerial, p.FirstOrDefault()!.Customer!.Name),
                                    Count = (double)p.Sum(si => si.NetPrice - si.CashTransactionInvoiceReturns!.Sum(x => x.Amount))
                                })
                                .OrderByDescending(x => x.Count)
                                .Take(requestedCount)
                                .ToList();
        }
        /// <summary>
        /// Works like GetTopCustomersIndebtedness, but over purchase invoices grouped by supplier,
        /// with the supplier's serial and name as the label.
        /// </summary>
        public List<ChartModel> GetTopSuppliersCreditBalances(int financialYearCode, int requestedCount = 10)
        {
            var financialYear = _context.FinancialYears.Find(financialYearCode);
            if (financialYear == null) return [];
            return _context.PurchasesInvoices
                                .Where(si => si.PurchasesInvoiceDate >= financialYear.StartingYearDate && si.PurchasesInvoiceDate <= financialYear.EndingYearDate)
                                .GroupBy(si => si.SupplierCode)
                                .Select(p => new ChartModel
                                {
                                    CategoryCode = p.Key.ToString(),
                                    Category = HeaderDataProperties.IsCurrentLanguageArabic
                                        ? string.Format("{0} - {1}", p.FirstOrDefault()!.Supplier!.PersonSerial, p.FirstOrDefault()!.Supplier!.Arabic_Name)
                                        : string.Format("{0} - {1}", p.FirstOrDefault()!.Supplier!.PersonSerial, p.FirstOrDefault()!.Supplier!.Name),
                                    Count = (double)p.Sum(si => si.NetPrice - si.CashTransactionInvoiceReturns!.Sum(x => x.Amount))
                                })
                                .OrderByDescending(x => x.Count)
                                .Take(requestedCount)
                                .ToList();
        }
        /// <summary>
        /// Returns one unsorted entry per item, summing TotalPrice over detail lines whose parent
        /// invoice falls within the year. It is shared by the max and min rankings.
        /// </summary>
        private List<ChartModel> GetItemsSales (int financialYearCode)
        {
            var financialYear = _context.FinancialYears.Find(financialYearCode);
            if (financialYear == null) return [];
            return _context.SalesInvoiceDetails
                            .Where(sid=> sid.SalesInvoice.SalesInvoiceDate >= financialYear.StartingYearDate && sid.SalesInvoice.SalesInvoiceDate <= financialYear.EndingYearDate)
                            .GroupBy(si => si.ItemCardCode)
                            .Select(p => new ChartModel
                            {
                                CategoryCode = p.Key.ToString (),
                                Category = HeaderDataProperties.IsCurrentLanguageArabic
                                        ? string.Format("{0} - {1}", p.FirstOrDefault()!.ItemCard!.ItemCardSerial, p.FirstOrDefault()!.ItemCard!.Arabic_Name)
                                        : string.Format("{0} - {1}", p.FirstOrDefault()!.ItemCard!.ItemCardSerial, p.FirstOrDefault()!.ItemCard!.Name),
                                Count = (double)p.Sum(si => si.TotalPrice)
                            }).ToList();
        }
        /// <summary>
        /// Each call runs the item query again, then sorts in memory. With totals of 500, 300 and
        /// 200 and requestedCount 2, the result is 500 and 300.
        /// </summary>
        public List<ChartModel> GetMaxItemsSales(int financialYearCode, int requestedCount = 10)
        {
            return GetItemsSales(financialYearCode).OrderByDescending(x => x.Count).Take(requestedCount).ToList();
        }
        /// <summary>
        /// Sorts in ascending order, so with the same totals of 500, 300 and 200, the result is 200
        /// and 300.
        /// </summary>
        public List<ChartModel> GetMinItemsSales(int financialYearCode, int requestedCount = 10)
        {
            return GetItemsSales(financialYearCode).OrderBy(x => x.Count).Take(requestedCount).ToList();
        }
        /// <summary>
        /// Matches on the parent cash transaction's FinancialYearCode instead of a date range.
        /// There is no year lookup, so an unknown code just yields an empty query result. The list
        /// is then passed to HelperFunctions.FillValue before it is returned.
        /// </summary>
        public List<ChartModel> GetExpensesCategoryTotals (int financialYearCode) 
        {
            var chartModel = _context.CashTransactionExpenses
                                .Where(sid => sid.CashTransaction.FinancialYearCode == financialYearCode)
                                .GroupBy(si => si.ExpensesCategoryCode)
                                .Select(p => new ChartModel
                                {
                                    CategoryCode = p.Key.ToString(),
                                    Category = HeaderDataProperties.IsCurrentLanguageArabic
                                        ? p.FirstOrDefault()!.ExpensesCategory!.Arabic_Name
                                        : p.FirstOrDefault()!.ExpensesCategory!.Name,
                                    Count = (double)p.Sum(si => si.TotalAmount)
                                }).ToList();
            HelperFunctions.FillValue(chartModel);
            return chartModel;
        }
        /// <summary>
        /// Includes every bank account, even those with no transactions, and sets Count to money
        /// received minus money sent. An account with 1000 in and 400 out gets 600, and an account
        /// with no transactions in the year gets 0.
        /// </summary>
        public List<ChartModel> GetBanksTotals(int financialYearCode)
        {
            var chartModel = _context.BanksAccounts
                                .Select(p => new ChartModel
                                {
                                    Category = HeaderDataProperties.IsCurrentLanguageArabic
                                        ? string.Format("{0} - {1}", p.Bank!.Arabic_Name, p.AccountNumber)
                                        : string.Format("{0} - {1}", p.Bank!.Name, p.AccountNumber),
                                    CategoryCode = p.BanksAccountCode.ToString()
                                }).ToList();

            // Both transaction sets are loaded into memory once, so the per-account sums below run
            // locally instead of querying the database for each account.
            var cashTransactionsFrom = _context.CashTransactions.Where(p => p.FinancialYearCode == financialYearCode && p.FromBanksAccountCode.HasValue).ToList();
            var cashTransactionsTo = _context.CashTransactions.Where(p => p.FinancialYearCode == financialYearCode && p.ToBanksAccountCode.HasValue).ToList();

            chartModel.ForEach(p =>
            {
                // CategoryCode was built from BanksAccountCode.ToString(), so int.Parse turns it
                // back into the account code to match against the transactions.
                p.Count = cashTransactionsTo.Where(x => x.ToBanksAccountCode == int.Parse(p.CategoryCode)).Sum(x => x.Amount)
                       - cashTransactionsFrom.Where(x => x.FromBanksAccountCode == int.Parse(p.CategoryCode)).Sum(x => x.Amount);
            });
            HelperFunctions.FillValue(chartModel);
            return chartModel;
        }
    }
}
