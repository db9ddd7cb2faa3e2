/*
 * Stages creates, updates and deletes of person groups on an InventoryContext that the repository
 * owns. It also serves lookups by code, row type and accounts chart code, plus a paged search.
 * RowType separates kinds of group kept in one table; the row-type lookups filter on it, and the
 * paged search does so when it is set. Edits copy values onto the tracked row rather than
 * attaching the incoming object. Nothing is saved until the caller saves the context.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities;
using DAL.ERP.IRepositories.Common;
using DAL.ERP.IRepositories.PUR;
using DAL.ERP.Model.Common;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

namespace DAL.ERP.Repositories.Common
{
    public class PersonGroupRepo : IPersonGroupRepo<PersonGroup>
    {
        InventoryContext _context;
        public PersonGroupRepo(InventoryContext context)
        {
            _context = context;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// After disposal _context is null, and this guard makes repeated Dispose calls harmless.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;

            if (_context == null)
                return;

            {
                _context.Dispose();
                _context = null;
            }
        }
        public void Add(PersonGroup entity)
        {
            _context.PersonGroups.Add(entity);
        }

        public void Edit(PersonGroup entity)
        {
            // Single throws when no group, or more than one, has the code. Include brings the
            // audit row in the same query so its creation fields can be carried over to the
            // incoming entity.
            var oldData = _context.PersonGroups.Include(x => x.Audit).Single(c => c.PersonGroupCode == entity.PersonGroupCode);

            entity.Audit.CreationDate = oldData.Audit.CreationDate;
            entity.Audit.CreatedBy = oldData.Audit.CreatedBy;

            // SetValues copies scalar values onto the tracked rows, so only the columns that
            // actually differ are marked modified.
            _context.Entry(oldData).CurrentValues.SetValues(entity);
            _context.Entry(oldData.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public IEnumerable<PersonGroup> GetAll()
        {
            return _context.PersonGroups.ToList();
        }

        public PagingResult<PersonGroup> GetPaged(SearchPersonModel search)
        {
            // The row type filter applies only when a row type is given. Quick search matches the
            // text as a substring of either the Arabic name or the other name, and empty text adds
            // no filter.
            var resultData = _context.PersonGroups
                .WhereIf(search.SrchRowType.HasValue, p => p.RowType == search.SrchRowType)
                .WhereIf(search.IsQuickSearch && !String.IsNullOrEmpty(search.SrchQuickSearch),
                p => p.Arabic_Name.Contains(search.SrchQuickSearch)
                || p.Name.Contains(search.SrchQuickSearch)
                );

            return resultData.ToPagingResult(search.PagingRequest);
        }
        public PersonGroup GetById(int id)
        {
            return _context.PersonGroups.FirstOrDefault(p => p.PersonGroupCode == id);
        }

        public List<PersonGroup> GetPersonGroupByRowType(int rowType)
        {
           return _context.PersonGroups.Where(p => p.RowType == rowType).ToList();
        }
        public List<PersonGroup> GetPersonGroupByAccountsChartCode(int rowType, int accountsChartCode)
        {
           return _context.PersonGroups.Where(p => p.RowType == rowType && p.AccountsChartCode == accountsChartCode).ToList();
        }

        public void Remove(PersonGroup entity)
        {
            _context.PersonGroups.Remove(entity);
        }
    }
}
