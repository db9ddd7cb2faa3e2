/*
 * Stages transaction-type reads and writes on an InventoryContext that the repository disposes,
 * and nothing here saves. Edit replaces all columns of the stored row while keeping its creation
 * audit fields. EditPredefined updates only three flags plus the modification audit fields. Both
 * methods load the existing row together with its Audit and expect that row to exist.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.INV;
using DAL.ERP.IRepositories;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Dto;

using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;

namespace DAL.ERP.Repositories
{
    public class TransactionTypeRepo : ITransactionTypeRepo<TransactionType>
    {
        private InventoryContext _context;

        public TransactionTypeRepo(InventoryContext context)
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
            if (_context == null)
                return;
            _context.Dispose();
            _context = null;
        }

        public void Add(TransactionType entity)
        {
            _context.TransactionTypes.Add(entity);
        }

        public void Edit(TransactionType entity)
        {
            // Audit is included so the creation date and creator can be copied onto the incoming
            // entity before SetValues, which would otherwise overwrite them.
            var old = _context.TransactionTypes.Include(p => p.Audit).FirstOrDefault(p => p.TransactionTypeCode == entity.TransactionTypeCode);
            entity.Audit.CreationDate = old.Audit.CreationDate;
            entity.Audit.CreatedBy = old.Audit.CreatedBy;
            _context.Entry(old).CurrentValues.SetValues(entity);
            _context.Entry(old.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public void EditPredefined(TransactionType entity)
        {
            var old = _context.TransactionTypes.Include(p => p.Audit).FirstOrDefault(p => p.TransactionTypeCode == entity.TransactionTypeCode);
            // Only these fields are copied; all other columns of the stored row stay as they were.
            old.IsMakeJournalEntry = entity.IsMakeJournalEntry;
            old.IsAllowToRepeatItemCard = entity.IsAllowToRepeatItemCard;
            old.IsNeedApprove = entity.IsNeedApprove;
            old.Audit.ModificationDate = entity.Audit.ModificationDate;
            old.Audit.ModifiedBy = entity.Audit.ModifiedBy;
            // Forcing IsModified marks these columns for update even when the new value equals the
            // old one.
            _context.Entry(old).Property(p => p.IsMakeJournalEntry).IsModified = true;
            _context.Entry(old).Property(p => p.IsAllowToRepeatItemCard).IsModified = true;
            _context.Entry(old).Property(p => p.IsNeedApprove).IsModified = true;
            _context.Entry(old.Audit).Property(x => x.ModifiedBy).IsModified = true;
            _context.Entry(old.Audit).Property(x => x.ModificationDate).IsModified = true;
        }

        public IEnumerable<TransactionType> GetAll(bool? isNeedApprove = null)
        {
            // Null skips the filter, while true or false returns only the types with that
            // IsNeedApprove value; the results are materialized here.
            return _context.TransactionTypes
          .WhereIf(isNeedApprove.HasValue, p => p.IsNeedApprove == isNeedApprove)
         .ToList();
        }

        public PagingResult<TransactionType> GetPaged(QuickSearchDto search)
        {
            // The name filter applies only for a quick search with non-empty text, and no ordering
            // is applied before paging.
            return _context.TransactionTypes
            .WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p => p.Arabic_Name.Contains(search.SrchQuickSearch)
            || p.Name.Contains(search.SrchQuickSearch))
            .ToPagingResult(search.PagingRequest);

        }

        public TransactionType GetById(int id)
        {
            // Returns null when there is no match, and Audit is not included.
            return _context.TransactionTypes
                .FirstOrDefault(p => p.TransactionTypeCode == id);
        }

        public void Remove(TransactionType entity)
        {
            _context.TransactionTypes.Remove(entity);
        }
    }
}
