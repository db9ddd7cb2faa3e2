/*
 * Stores, edits, removes and searches expense-due records and their detail lines through the
 * injected InventoryContext. Add, Edit and Remove only change the context's tracked state, and no
 * method here calls SaveChanges, so the caller must save the context afterwards. Edit copies the
 * incoming values onto the tracked row and then matches detail lines by code. SearchExpenseDues
 * picks either the advanced filters or the quick-search filter and returns a query that has not
 * yet run.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.GL;
using DAL.ERP.IRepositories.GL;
using DAL.ERP.Model;
using Microsoft.EntityFrameworkCore;
using SharedKernel.ERP;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DAL.ERP.Repositories.GL
{
    public class ExpenseDueRepo : IExpenseDueRepo<ExpenseDue>
    {
        /// <summary>
        /// Released and set to null by Dispose, so no other method may be called after disposal.
        /// </summary>
        private InventoryContext _context;
        public ExpenseDueRepo(InventoryContext context)
        {
            _context = context;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Only the disposing path releases the context, and the null check makes a second Dispose
        /// call do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;
            if (_context == null) return;

            _context.Dispose();
            _context = null;
        }
        public int GetExpenseDueSerial(int financialYearCode, int? yearMonth)
        {
            // The financial-year filter always applies, and the month filter is passed
            // yearMonth.HasValue as its condition. The serials are loaded into memory, and the
            // result is one more than the value GetMaxOfCollection gives for them.
            return _context.ExpenseDues.Where(p => p.FinancialYearCode == financialYearCode).WhereIf(yearMonth.HasValue, p => p.YearMonth == yearMonth).Select(p => p.ExpenseDueSerial).ToList().GetMaxOfCollection() + 1;
        }

        public void Add(ExpenseDue entity)
        {
            // Detail lines are queued explicitly before the parent, and an empty detail collection
            // is skipped.
            if (entity.ExpenseDueDetails.Count != 0)
            {
                _context.ExpenseDueDetails.AddRange(entity.ExpenseDueDetails);
            }
            _context.ExpenseDues.Add(entity);
        }
        public void Edit(ExpenseDue entity)
        {
            // Loads the tracked row with the same code so the incoming values can be copied onto
            // it, and Audit is loaded next because its creation fields must be read.
            ExpenseDue dbEntity = _context.ExpenseDues.SingleOrDefault(c => c.ExpenseDueCode == entity.ExpenseDueCode);
            _context.Entry(dbEntity).Reference(p => p.Audit).Load();

            // The stored serial and the creation audit are kept, so an edit never renumbers a
            // record or changes who created it.
            entity.ExpenseDueSerial = dbEntity.ExpenseDueSerial;
            entity.Audit.CreationDate = dbEntity.Audit.CreationDate;
            entity.Audit.CreatedBy = dbEntity.Audit.CreatedBy;
            // SetValues copies scalar values onto the tracked entity, so only the properties that
            // differ are marked as modified.
            _context.Entry(dbEntity).CurrentValues.SetValues(entity);
            _context.Entry(dbEntity.Audit).CurrentValues.SetValues(entity.Audit);

            // When the incoming entity has no details, the stored detail lines are left untouched
            // rather than deleted.
            if (entity.ExpenseDueDetails.Count != 0)
            {
                // Collects stored details whose codes are absent from the incoming list, and these
                // are deleted below.
                List<ExpenseDueDetail> add = dbEntity.ExpenseDueDetails.Where(p => !entity.ExpenseDueDetails.Select(x => x.ExpenseDueDetailCode).Contains(p.ExpenseDueDetailCode)).ToList<ExpenseDueDetail>();
                // Incoming details with code 0 have no stored row yet, so they are inserted.
                List<ExpenseDueDetail> insert = entity.ExpenseDueDetails.Where(x => x.ExpenseDueDetailCode == 0).ToList();

                // Incoming details whose codes match a stored detail overwrite that stored
                // detail's values in place.
                entity.ExpenseDueDetails.Join(dbEntity.ExpenseDueDetails, e => e.ExpenseDueDetailCode, dbE => dbE.ExpenseDueDetailCode, (e, dbE) => e)
                    .ToList()
                    .ForEach(e => { _context.Entry(dbEntity.ExpenseDueDetails.SingleOrDefault(x => x.ExpenseDueDetailCode == e.ExpenseDueDetailCode)).CurrentValues.SetValues(e); });

                _context.ExpenseDueDetails.AddRange(insert);
                _context.ExpenseDueDetails.RemoveRange(add);
            }
        }
        public IEnumerable<ExpenseDue> GetAll()
        {
            // Runs the query at once and returns every expense due as a materialized collection.
            return [.. _context.ExpenseDues];
        }
        public IQueryable<ExpenseDue> GetAsQueryable() => _context.ExpenseDues.AsQueryable();
        public List<ExpenseDue> GetByCodes(List<int> expenseDuesCodes)
        {
            return _context.ExpenseDues.Where(p => expenseDuesCodes.Contains(p.ExpenseDueCode)).ToList();
        }
        public IEnumerable<ExpenseDue> GetExpenseDueList()
        {
            // Nothing runs until the caller enumerates the result.
            return _context.ExpenseDues.AsEnumerable();
        }
        public IQueryable<ExpenseDue> SearchExpenseDues(SearchExpenseDueModel search)
        {
            IQueryable<ExpenseDue> queryableEntities = _context.ExpenseDues.AsQueryable();

            // Advanced filters are used when IsQuickSearch is false. Quick search runs only when
            // its text is non-empty, and otherwise the full set is returned.
            if (!search.IsQuickSearch)
            {
                // Advance Search begin
                queryableEntities = queryableEntities
                    .Where(p => p.ExpenseDueJournalHeaders.Any() == search.IsPosting)
                    .WhereIf(search.IsPosting && search.SrchFinancialBranchCode.HasValue, p => p.ExpenseDueJournalHeaders.Any(x => x.JournalHeader.FinancialBranchCode == search.SrchFinancialBranchCode))
                    .WhereIf(search.IsPosting && search.SrchJournalTypeCode.HasValue, p => p.ExpenseDueJournalHeaders.Any(x => x.JournalHeader.JournalTypeCode == search.SrchJournalTypeCode))
                    .WhereIf(search.SrchExpenseDateFrom.HasValue, p => p.ExpenseDueDate >= search.SrchExpenseDateFrom)
                    .WhereIf(search.SrchExpenseDateTo.HasValue, p => p.ExpenseDueDate <= search.SrchExpenseDateTo)
                    .WhereIf(search.SrchDueAccountsChartCode.HasValue, p => p.DueAccountsChartCode == search.SrchDueAccountsChartCode)
                    .WhereIf(search.SrchFromAmount.HasValue, p => p.DueAmount >= search.SrchFromAmount)
                    .WhereIf(search.SrchToAmount.HasValue, p => p.DueAmount <= search.SrchToAmount);
                // Advance Search end
            }
            else if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                // Quick Search begin
                queryableEntities = ApplayQuickSearch(search, queryableEntities);
                // Quick Search end
            }
            return queryableEntities;
        }
        private static IQueryable<ExpenseDue> ApplayQuickSearch(SearchExpenseDueModel search, IQueryable<ExpenseDue> queryableEntities)
        {
            DateTime? dateNewFromat = null;
            DateTime result;
            // Text in exact yyyy-MM-dd form also matches on due date. Any other text leaves the
            // date null, so only the serial, account-name, notes and amount tests can match.
            if (DateTime.TryParseExact(search.SrchQuickSearch,
                                     "yyyy-MM-dd",
                                     System.Globalization.DateTimeFormatInfo.InvariantInfo,
                                     System.Globalization.DateTimeStyles.AdjustToUniversal,
                                     out result))
            {
                dateNewFromat = result;
            }
            // The serial and amount must equal the text in full, while the names and notes only
            // need to contain it.
            queryableEntities = queryableEntities.Where(p => p.ExpenseDueSerial.ToString() == search.SrchQuickSearch
                                                           || p.DueAccountsChart.Name.Contains(search.SrchQuickSearch)
                                                           || p.DueAccountsChart.Arabic_Name.Contains(search.SrchQuickSearch)
                                                           || p.Notes.Contains(search.SrchQuickSearch)
                                                           || p.DueAmount.ToString() == search.SrchQuickSearch
                                                           || p.ExpenseDueDate == dateNewFromat).AsQueryable();
            return queryableEntities;
        }

        public ExpenseDue GetById(int expenseDueCode)
        {
            // FinancialYear is included with the result, and the method returns null when no
            // record has the code.
            return _context.ExpenseDues.Include(p => p.FinancialYear).FirstOrDefault(x => x.ExpenseDueCode == expenseDueCode);
        }

        public void Remove(ExpenseDue entity)
        {
            // Details are removed explicitly along with the parent, and an empty collection is
            // skipped.
            if (entity.ExpenseDueDetails.Count != 0)
            {
                _context.ExpenseDueDetails.RemoveRange(entity.ExpenseDueDetails);
            }

            _context.ExpenseDues.Remove(entity);
        }
    }
}
