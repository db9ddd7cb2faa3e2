/*
 * Stages inserts, edits and removals of financial years and their suspend periods on a shared EF
 * Core context, and runs the date queries used to validate them. No method here calls SaveChanges,
 * so changes wait for whoever commits the context. Edits look up the stored year by
 * FinancialYearCode, copy the incoming values onto the tracked row and keep the original creation
 * audit fields. The overlap and duplicate checks probe stored years with a one-year window that
 * starts at the given date. Dispose releases the context and clears the field.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.GL;
using DAL.ERP.IRepositories.GL;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.Linq;


namespace DAL.ERP.Repositories.GL
{
    public class FinancialYearRepo : IFinancialYearRepo<FinancialYear>
    {

        private InventoryContext _context;


        public FinancialYearRepo(InventoryContext context)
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
            // Only the managed path does work, and the null check makes a second Dispose call a
            // no-op.
            if (!disposing) return;
            if (_context == null) return;
            _context.Dispose();
            _context = null;
        }



        public void Add(FinancialYear entity)
        {
            _context.FinancialYears.Add(entity);
            // Stamps the first suspend period with the year's creation audit; an empty period list
            // makes this line throw, so callers must send at least one period.
            entity.FinancialYearsSuspendPeriod.FirstOrDefault()!.CreatedBy = entity.Audit.CreatedBy;
            entity.FinancialYearsSuspendPeriod.FirstOrDefault()!.CreationDate = entity.Audit.CreationDate;
            _context.FinancialYearsSuspendPeriods.AddRange(entity.FinancialYearsSuspendPeriod);
        }

        public void Edit(FinancialYear entity)
        {
            FinancialYear dbEntityYear = _context.FinancialYears.SingleOrDefault(c => c.FinancialYearCode == entity.FinancialYearCode);
            // The audit is loaded so its original creation values can be copied onto the incoming
            // entity before SetValues overwrites the stored row.
            _context.Entry(dbEntityYear).Reference(p => p.Audit).Load();
            entity.Audit.CreationDate = dbEntityYear.Audit.CreationDate;
            entity.Audit.CreatedBy = dbEntityYear.Audit.CreatedBy;

            // The new suspend period takes the modification stamp as its creation stamp;
            // ModifiedBy.Value throws when ModifiedBy is null, so an edit needs a modifier.
            entity.FinancialYearsSuspendPeriod.FirstOrDefault()!.CreationDate = entity.Audit.ModificationDate.GetValueOrDefault();
            entity.FinancialYearsSuspendPeriod.FirstOrDefault()!.CreatedBy = entity.Audit.ModifiedBy.Value;

            // SetValues copies scalar properties only, which is why the audit is copied separately
            // on the next line.
            _context.Entry(dbEntityYear).CurrentValues.SetValues(entity);
            _context.Entry(dbEntityYear.Audit).CurrentValues.SetValues(entity.Audit);
            // Suspend periods are added as new rows, not matched against existing ones.
            _context.FinancialYearsSuspendPeriods.AddRange(entity.FinancialYearsSuspendPeriod);
        }

        public void EditMasterTable(FinancialYear entity)
        {
            FinancialYear dbEntityYear = _context.FinancialYears.SingleOrDefault(c => c.FinancialYearCode == entity.FinancialYearCode);
            // Only the two modification fields change on the tracked row; every other stored value
            // stays as it was.
            dbEntityYear.Audit.ModificationDate = entity.Audit.ModificationDate;
            dbEntityYear.Audit.ModifiedBy = entity.Audit.ModifiedBy;
        }

        public PagingResult<FinancialYear> GetPaged(QuickSearchDto search)
        {
            DateTime? dateNewFromat = null;
            SortPagingResultByStartingDate(search);
            // Quick search filters by date only; text that is not in yyyy-MM-dd form leaves the
            // date null, so no start or end date matches it.
            if (DateTime.TryParseExact(search.SrchQuickSearch, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal, out DateTime date)) { dateNewFromat = date; }
            return _context.FinancialYears.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p => p.StartingYearDate.Date == dateNewFromat || p.EndingYearDate.Date == dateNewFromat).ToPagingResult(search.PagingRequest);
        }

        private static void SortPagingResultByStartingDate(QuickSearchDto search)
        {
            // Appends a descending StartingYearDate sort after any caller sorts, so it acts as a
            // tiebreaker or as the only order. The pattern test is always true. The request object
            // is mutated, so reusing it adds the sort again.
            search.PagingRequest.Sort = (search.PagingRequest.Sort?.ToList() ?? new List<SortObject>()) is var sortingObject
                ? sortingObject.Append(new SortObject() { ColumnName = "StartingYearDate", SortDirection = SortDirection.Desc }).ToArray()
                : search.PagingRequest.Sort;
        }

        public IEnumerable<FinancialYear> GetAll() => _context.FinancialYears.ToList();


        public FinancialYear GetById(int financialYearCode)
        {
            // The year is read without navigations, and the suspend periods and audit are then
            // loaded explicitly.
            FinancialYear financialYear = _context.FinancialYears.FirstOrDefault(x => x.FinancialYearCode == financialYearCode)!;
            if (financialYear == null) return null;
            _context.Entry(financialYear).Collection(p => p.FinancialYearsSuspendPeriod).Load();
            _context.Entry(financialYear).Reference(p => p.Audit).Load();
            return financialYear;
        }

        public FinancialYear GetByWithNoNavigationId(int financialYearCode) => _context.FinancialYears.FirstOrDefault(x => x.FinancialYearCode == financialYearCode)!;

        public bool CheckOverLappedFinancialYear(FinancialYear entity)
        {
            // Reads the whole table and takes the last row in the order it was returned; no
            // ordering is applied.
            var lastFinancialYear = _context.FinancialYears.ToList().LastOrDefault();
            // A code of 0 marks a year that has not been stored yet.
            if (entity.FinancialYearCode == 0)
            {
                // A stored year conflicts if it contains the start date or the day before its
                // first anniversary. For example, a start of 2024-01-01 probes 2024-01-01 and
                // 2024-12-31.
                if (_context.FinancialYears.Any(p => p.EndingYearDate >= entity.StartingYearDate && p.StartingYearDate <= entity.StartingYearDate || p.EndingYearDate >= entity.StartingYearDate.AddYears(1).AddDays(-1) && p.StartingYearDate <= entity.StartingYearDate.AddYears(1).AddDays(-1))) { return true; }
                else if (lastFinancialYear != null)
                {
                    // A new year must also follow the last one exactly. If the last year ends on
                    // 2023-12-31, the new year must run from 2024-01-01 to 2024-12-31.
                    if (entity.StartingYearDate < lastFinancialYear.EndingYearDate || !(entity.StartingYearDate == lastFinancialYear.EndingYearDate.AddDays(1) && entity.EndingYearDate == lastFinancialYear.EndingYearDate.AddYears(1))) return true;
                }
            }
            else if (_context.FinancialYears.Any(p => (p.EndingYearDate >= entity.StartingYearDate && p.StartingYearDate <= entity.StartingYearDate || p.EndingYearDate >= entity.StartingYearDate.AddYears(1).AddDays(-1) && p.StartingYearDate <= entity.StartingYearDate.AddYears(1).AddDays(-1)) && p.FinancialYearCode != entity.FinancialYearCode)) return true;
            return false;
        }

        /// <summary>
        /// Uses the same one-year window test as the overlap check, from a date and id alone,
        /// without the rule that years must follow one another.
        /// </summary>
        public bool CheckDuplicatedFinancialYearByDate(DateTime startingDate, int id)
        {
            if (id == 0)
            {
                if (_context.FinancialYears.Any(p => p.EndingYearDate >= startingDate && p.StartingYearDate <= startingDate || p.EndingYearDate >= startingDate.AddYears(1).AddDays(-1) && p.StartingYearDate <= startingDate.AddYears(1).AddDays(-1))) { return true; }
            }
            else if (_context.FinancialYears.Any(p => (p.EndingYearDate >= startingDate && p.StartingYearDate <= startingDate || p.EndingYearDate >= startingDate.AddYears(1).AddDays(-1) && p.StartingYearDate <= startingDate.AddYears(1).AddDays(-1)) && p.FinancialYearCode != id)) return true;
            return false;
        }

        public void Remove(FinancialYear entity)
        {
            // Only the periods loaded on the entity are removed here, so load them first, for
            // example through GetById.
            _context.FinancialYearsSuspendPeriods.RemoveRange(entity.FinancialYearsSuspendPeriod);
            _context.FinancialYears.Remove(entity);
        }

        /// <summary>
        /// Finds active years containing the date; if several match, the one with the highest code
        /// wins.
        /// </summary>
        public FinancialYear? GetFinancialYearByDate(DateTime CurrentDate) => _context.FinancialYears.Where(p => p.StartingYearDate <= CurrentDate && p.EndingYearDate >= CurrentDate && p.IsActive == true).OrderBy(p => p.FinancialYearCode).LastOrDefault();

        /// <summary>
        /// Returns the year with the earliest start date, or null when the table is empty.
        /// </summary>
        public FinancialYear? GetFirstFinancialYear() => _context.FinancialYears.OrderBy(p => p.StartingYearDate).FirstOrDefault();
    }
}
