/*
 * Entity Framework repository for account-chart levels, working on the injected InventoryContext's
 * AccountsChartLevels set. Add, Edit and Remove only stage changes on that context and never save,
 * so the caller commits them. Levels are ordered by AccountsChartLevelSerial, and the "next"
 * lookups find the level whose serial is one above a given level's. Edit and GetById load the
 * Audit reference explicitly rather than through the query.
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
    public class AccountsChartLevelRepo : IAccountsChartLevelRepo<AccountsChartLevel>
    {
        /// <summary>
        /// The repository owns this context: Dispose disposes it and sets it to null, so any call
        /// on the repository after disposal fails on a null reference.
        /// </summary>
        private InventoryContext _context;

        public AccountsChartLevelRepo(InventoryContext context)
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
            if (!disposing)
                return;
            // The null check makes a second Dispose call do nothing.
            if (_context == null)
                return;
            _context.Dispose();
            _context = null;
        }
        public void Add(AccountsChartLevel entity)
        {
            _context.AccountsChartLevels.Add(entity);
        }

        public void Edit(AccountsChartLevel entity)
        {
            // The stored row is fetched and tracked so its values can be overwritten in place
            // rather than attaching the incoming instance.
            var oldEntity = _context.AccountsChartLevels.SingleOrDefault(c => c.AccountsChartLevelCode == entity.AccountsChartLevelCode);
            // Audit is loaded explicitly because the query above does not include it, and the next
            // lines read its creation fields.
            _context.Entry(oldEntity).Reference(p => p.Audit).Load();
            // The stored creation date and creator are copied onto the incoming audit so an edit
            // cannot change who created the row or when.
            entity.Audit.CreationDate = oldEntity.Audit.CreationDate;
            entity.Audit.CreatedBy = oldEntity.Audit.CreatedBy;
            _context.Entry(oldEntity).CurrentValues.SetValues(entity);
            // SetValues on the header copies scalar properties only, so the Audit values are
            // copied onto the tracked Audit entry separately.
            _context.Entry(oldEntity.Audit).CurrentValues.SetValues(entity.Audit);
        }

        /// <summary>
        /// Matches the text as a substring of either the Arabic or the plain name, and only when
        /// IsQuickSearch is set and the text is non-empty; otherwise every level is paged.
        /// </summary>
        public PagingResult<AccountsChartLevel> GetPaged(QuickSearchDto search)
        {
            return _context.AccountsChartLevels
                .WhereIf(search.IsQuickSearch && !String.IsNullOrEmpty(search.SrchQuickSearch),
                p => p.Arabic_Name.Contains(search.SrchQuickSearch) ||
                p.Name.Contains(search.SrchQuickSearch))
                .ToPagingResult(search.PagingRequest);
        }

        public IEnumerable<AccountsChartLevel> GetAll()
        {
            return _context.AccountsChartLevels.ToList();
        }

        public AccountsChartLevel GetById(int chartofAccountsLevelCode)
        {
            var entity = _context.AccountsChartLevels.FirstOrDefault(x => x.AccountsChartLevelCode == chartofAccountsLevelCode);
            // Audit is loaded only for a found row, and a missing code returns null.
            if (entity != null) _context.Entry(entity).Reference(p => p.Audit).Load();
            return entity;
        }

        /// <summary>
        /// For example, a code whose level has serial 2 returns the level with serial 3, or null
        /// when no level has serial 3. An unknown code returns a new empty AccountsChartLevel
        /// instead of null.
        /// </summary>
        public AccountsChartLevel GetNextById(int chartofAccountsLevelCode)
        {
            var accountsChartLevel = _context.AccountsChartLevels.FirstOrDefault(x => x.AccountsChartLevelCode == chartofAccountsLevelCode);
            if (accountsChartLevel == null) return new AccountsChartLevel();
            return _context.AccountsChartLevels.FirstOrDefault(x => x.AccountsChartLevelSerial == (accountsChartLevel.AccountsChartLevelSerial + 1));
        }

        /// <summary>
        /// A null code returns the level with the lowest serial, the first level; any other code
        /// returns the level after it.
        /// </summary>
        public AccountsChartLevel GetTopOne(int? accountsChartLevelCode)
        {
            if (accountsChartLevelCode == null)
            return _context.AccountsChartLevels.OrderBy(p=> p.AccountsChartLevelSerial).FirstOrDefault();
            return  GetNextById(accountsChartLevelCode.Value);
        }

        /// <summary>
        /// Expects levelCode to exist, because the serial is read straight from the first lookup's
        /// result.
        /// </summary>
        public AccountsChartLevel GetNextLevelById(int levelCode)
        {
            int levelSerial = _context.AccountsChartLevels.FirstOrDefault(p => p.AccountsChartLevelCode == levelCode).AccountsChartLevelSerial;
            return _context.AccountsChartLevels.FirstOrDefault(x => x.AccountsChartLevelSerial == (levelSerial + 1));
        }

        public void Remove(AccountsChartLevel entity)
        {
            _context.AccountsChartLevels.Remove(entity);
        }

        public AccountsChartLevel GetLastAccountsChartLevel()
        {
            // Ordering by serial and taking the last gives the level with the highest serial, or
            // null when there are no levels.
            return _context.AccountsChartLevels.OrderBy(p => p.AccountsChartLevelSerial).LastOrDefault();
        }
    }
}
