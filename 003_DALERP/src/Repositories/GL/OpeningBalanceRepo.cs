/*
 * Stages opening balances and their detail lines on a shared InventoryContext, builds filtered
 * queries over them, and clears the OpeningBalancesJournalHeaders rows. Detail lines with neither
 * Debit nor Credit are dropped when a balance is added and removed when it is edited. Searches
 * return IQueryable, so callers can compose further filters or paging before anything runs. No
 * method calls SaveChanges, so the caller commits the staged changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.GL;
using DAL.ERP.IRepositories.GL;
using DAL.ERP;
using DAL.ERP.Model;
using Microsoft.EntityFrameworkCore;
using SharedKernel.ERP;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;

namespace DAL.ERP.Repositories.GL
{


    public class OpeningBalanceRepo : IOpeningBalanceRepo<OpeningBalance>
    {

        /// <summary>
        /// Set to null by Dispose, so calls after disposal fail.
        /// </summary>
        private InventoryContext _context;
        public OpeningBalanceRepo(InventoryContext context)
        {

            _context = context;

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;
            if (_context == null) return;
            _context.Dispose();
            _context = null;

        }



        public void Add(OpeningBalance entity)
        {
            // Detail lines are added to the set explicitly before the header itself is added.
            if (entity.OpeningBalancesDetails.Count > 0)
            {
                // ToList takes a snapshot first, because removing from the collection while
                // enumerating the Where would throw. For example, with three lines of which one
                // has both amounts null, two lines are added.
                entity.OpeningBalancesDetails.Where(p => p.Debit == null && p.Credit == null).ToList().ForEach(item =>
                {
                    entity.OpeningBalancesDetails.Remove(item);
                });
                _context.OpeningBalancesDetails.AddRange(entity.OpeningBalancesDetails);
             }
            _context.OpeningBalances.Add(entity);
        }


        public void Edit(OpeningBalance entity)
        {
            var dbEntity = _context.OpeningBalances.SingleOrDefault(c => c.OpeningBalanceCode == entity.OpeningBalanceCode);
            _context.Entry(dbEntity).Reference(p => p.Audit).Load();
            entity.Audit.CreationDate = dbEntity.Audit.CreationDate;
            entity.Audit.CreatedBy = dbEntity.Audit.CreatedBy;
            // The stored serial and creation audit are kept, so an edit cannot renumber the record
            // or change who created it.
            entity.OpeningBalanceSerial = dbEntity.OpeningBalanceSerial;

            _context.Entry(dbEntity).CurrentValues.SetValues(entity);
            _context.Entry(dbEntity.Audit).CurrentValues.SetValues(entity.Audit);

            // Details are synchronised only when the incoming list is non-empty. An empty list
            // leaves the stored details untouched.
            if (entity.OpeningBalancesDetails.Count > 0)
            {
                // Marks stored lines whose code is missing from the incoming list, or whose stored
                // Debit and Credit are both null. ToList evaluates this against the stored values,
                // before the matched rows are updated below.
                var removedItems = dbEntity.OpeningBalancesDetails.Where(p => !entity.OpeningBalancesDetails.Select(x => x.OpeningBalancesDetailCode).Contains(p.OpeningBalancesDetailCode)
                 || (p.Debit == null && p.Credit == null)).ToList();


                // A code of 0 marks a line that has never been saved.
                var newEntityItems = entity.OpeningBalancesDetails.Where(x => x.OpeningBalancesDetailCode == 0).ToList();
                var joinedDetailOpeningBalances = entity.OpeningBalancesDetails.Join(dbEntity.OpeningBalancesDetails, e => e.OpeningBalancesDetailCode, dbE => dbE.OpeningBalancesDetailCode, (e, dbE) => e).ToList();
                joinedDetailOpeningBalances.ForEach(e =>
                {
                    // Copies the incoming values onto the tracked stored row, so EF records an
                    // update rather than attaching a second instance.
                    _context.Entry(dbEntity.OpeningBalancesDetails.SingleOrDefault(x => x.OpeningBalancesDetailCode == e.OpeningBalancesDetailCode)).CurrentValues.SetValues(e);
                });

                _context.OpeningBalancesDetails.AddRange(newEntityItems);
                _context.OpeningBalancesDetails.RemoveRange(removedItems);


            }

        }
        public int GetOpeningBalanceSerial()
        {

            // Returns one more than the maximum that HelperFunctions.GetMaxOfCollection reports.
            // Every serial is loaded into memory first.
            return (HelperFunctions.GetMaxOfCollection(_context.OpeningBalances.Select(p => p.OpeningBalanceSerial).ToList())) + 1;
        }
        public List<OpeningBalance> GetAll()
        {
            return _context.OpeningBalances
                 .ToList();
        }

        /// <summary>
        /// Returns a deferred query, so nothing runs until the caller enumerates it.
        /// </summary>
        public IQueryable<OpeningBalance> GetAsQueryable()
        {
            return _context.OpeningBalances
                 .AsQueryable();
        }

        public IQueryable<OpeningBalance> SearchOpeningBalances(SearchOpeningBalanceModel search)
        {
            IQueryable<OpeningBalance> result = _context.OpeningBalances.AsQueryable();
            // In advanced mode each filter applies only when its value is set, and the filters
            // combine with AND. Each party filter needs a detail whose
            // AccountsChartCategoryDataCode matches and a header in the matching category. The
            // From and To amount checks use separate Any calls, so different lines can satisfy
            // them. With From 100 and To 50, a header with lines of 200 and 10 passes both. Quick
            // search with empty text returns every row.
            if (search.IsQuickSearch == false)
                result = result.AsQueryable().WhereIf(search.SrchAccountsChartCode.HasValue, p => p.AccountsChartCode == search.SrchAccountsChartCode
                                                 ).WhereIf(search.SrchAccountsChartCategoryCode.HasValue, p => p.AccountsChartCategoryCode == search.SrchAccountsChartCategoryCode
                                                 ).WhereIf(search.SrchFinancialBranchCode.HasValue, p => p.FinancialBranchCode == search.SrchFinancialBranchCode
                                                    ).WhereIf(search.SrchSupplierCode.HasValue, p => p.OpeningBalancesDetails.Any(x => x.AccountsChartCategoryDataCode
                                                    == search.SrchSupplierCode) && p.AccountsChartCategoryCode == (short)enumAccountsChartCategory.enumAccountsChartCategory.Suppliers
                                                    ).WhereIf(search.SrchCustomerCode.HasValue, p => p.OpeningBalancesDetails.Any(x => x.AccountsChartCategoryDataCode
                                                    == search.SrchCustomerCode) && p.AccountsChartCategoryCode == (short)enumAccountsChartCategory.enumAccountsChartCategory.Customers
                                                    ).WhereIf(search.SrchSafeCode.HasValue, p => p.OpeningBalancesDetails.Any(x => x.AccountsChartCategoryDataCode
                                                    == search.SrchSafeCode) && p.AccountsChartCategoryCode == (short)enumAccountsChartCategory.enumAccountsChartCategory.Safes
                                                    ).WhereIf(search.SrchBankAccountCode.HasValue, p => p.OpeningBalancesDetails.Any(x => x.AccountsChartCategoryDataCode
                                                    == search.SrchBankAccountCode) && p.AccountsChartCategoryCode == (short)enumAccountsChartCategory.enumAccountsChartCategory.Banks
                                                    ).WhereIf(search.SrchExpenseCode.HasValue, p => p.OpeningBalancesDetails.Any(x => x.AccountsChartCategoryDataCode
                                                    == search.SrchExpenseCode) && p.AccountsChartCategoryCode == (short)enumAccountsChartCategory.enumAccountsChartCategory.Expenses
                                                    ).WhereIf(search.SrchEmployeeCode.HasValue, p => p.OpeningBalancesDetails.Any(x => x.AccountsChartCategoryDataCode
                                                    == search.SrchEmployeeCode) && p.AccountsChartCategoryCode == (short)enumAccountsChartCategory.enumAccountsChartCategory.Employees
                                                    ).WhereIf(search.SrchFixedAssetCode.HasValue, p => p.OpeningBalancesDetails.Any(x => x.AccountsChartCategoryDataCode
                                                    == search.SrchFixedAssetCode) && p.AccountsChartCategoryCode == (short)enumAccountsChartCategory.enumAccountsChartCategory.FixedAssets
                                                    ).WhereIf(search.SrchFromAmount.HasValue, p => p.OpeningBalancesDetails.Any(x => x.Debit >= search.SrchFromAmount || x.Credit >= search.SrchFromAmount)
                                                    ).WhereIf(search.SrchToAmount.HasValue, p => p.OpeningBalancesDetails.Any(x => x.Debit <= search.SrchToAmount || x.Credit <= search.SrchToAmount)
);
            else if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                result = ApplayQuickSearch(search, result);
            }
            return result;
        }

        private static IQueryable<OpeningBalance> ApplayQuickSearch(SearchOpeningBalanceModel search, IQueryable<OpeningBalance> queryableEntities)
        {
            // Matches the Arabic or English description of the header, or of any detail line, by
            // substring, and also matches the Arabic description exactly.
            queryableEntities = queryableEntities.Where(p => p.DescriptionAr.ToString() == search.SrchQuickSearch
                                                                                       || p.DescriptionAr.Contains(search.SrchQuickSearch)
                                                                                       || p.DescriptionEn.Contains(search.SrchQuickSearch)
                                                                                       || p.OpeningBalancesDetails.Any(x => x.DescriptionAr.Contains(search.SrchQuickSearch))
                                                                                       || p.OpeningBalancesDetails.Any(x => x.DescriptionEn.Contains(search.SrchQuickSearch))
                                                                                       ).AsQueryable();
            return queryableEntities;
        }

        public OpeningBalance GetById(int openingBalanceCode)
        {
            return _context.OpeningBalances
                           .FirstOrDefault(x => x.OpeningBalanceCode == openingBalanceCode);
        }

        public void Remove(OpeningBalance entity)
        {
            // Detail lines are removed explicitly alongside the header.
            if (entity.OpeningBalancesDetails.Count>0)
            {
                _context.OpeningBalancesDetails.RemoveRange(entity.OpeningBalancesDetails);
            }
            _context.OpeningBalances.Remove(entity);

        }
        public List<OpeningBalancesJournalHeader> GetOpeningBalancesJournalHeaders()
        {
            return _context.OpeningBalancesJournalHeaders.ToList();
        }
        /// <summary>
        /// Loads every journal header row and stages its deletion, clearing the table once the
        /// caller saves.
        /// </summary>
        public void RemoveOpeningBalanceJournalHeader()
        {
            var journalHeaders = GetOpeningBalancesJournalHeaders();
            _context.OpeningBalancesJournalHeaders.RemoveRange(journalHeaders);
        }

    }
}
