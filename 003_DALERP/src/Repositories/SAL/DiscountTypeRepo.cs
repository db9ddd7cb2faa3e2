/*
 * Stages discount-type reads and writes on an InventoryContext, and no method here saves, so adds,
 * edits and removals take effect only when the context is saved. Edit merges incoming values into
 * the tracked row while keeping that row's creation audit fields. The default-flag methods check
 * for or clear existing defaults. Dispose releases the context the repository was given.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.SAL;
using DAL.ERP.IRepositories.SAL;
using SharedKernel.ERP;
using SharedKernel.Global.Dto;

using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;

namespace DAL.ERP.Repositories.SAL
{
    public class DiscountTypeRepo : IDiscountTypeRepo<DiscountType>
    {
        private InventoryContext _context;

        public DiscountTypeRepo(InventoryContext context)
        {
            _context = context;
        }

        public void Dispose()
        {
            // Disposes the context and nulls the field, so later calls to Dispose do nothing.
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
        public int GetSerial()
        {
            // The highest SerialNo plus one, with the maximum taken in memory after ToList;
            // serials 3, 7 and 5 give 8.
            return _context.DiscountTypes.Select(p => p.SerialNo).ToList().GetMaxOfCollection() + 1;
        }
        public void Add(DiscountType entity)
        {
            _context.DiscountTypes.Add(entity);
        }
        public void Add(List<DiscountType> entities)
        {
            _context.DiscountTypes.AddRange(entities);
        }
        public void Edit(DiscountType entity)
        {
            var old = _context.DiscountTypes.SingleOrDefault(c => c.DiscountTypeCode == entity.DiscountTypeCode);
            // Expects a row with this code to exist. Audit is loaded so the original creation date
            // and creator can be copied onto the incoming entity before SetValues, which would
            // otherwise overwrite them with the caller's values.
            _context.Entry(old).Reference(p => p.Audit).Load();
            entity.Audit.CreationDate = old.Audit.CreationDate;
            entity.Audit.CreatedBy = old.Audit.CreatedBy;
            _context.Entry(old).CurrentValues.SetValues(entity);
            _context.Entry(old.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public IEnumerable<DiscountType> GetAll()
        {
            // Returns an unexecuted query that runs when enumerated, so the context must still be
            // undisposed at that point.
            return _context.DiscountTypes.Where(p => p.IsActive);
        }

        public PagingResult<DiscountType> GetPaged(QuickSearchDto search)
        {
            // The text filter applies only for a quick search with non-empty text. Ordering by
            // IsDefault ascending lists non-default rows first.
            return _context.DiscountTypes
            .WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p => p.Arabic_Name.Contains(search.SrchQuickSearch)
            || p.Name.Contains(search.SrchQuickSearch)
            || p.DescriptionAr.Contains(search.SrchQuickSearch)
            || p.DescriptionEn.Contains(search.SrchQuickSearch))
            .OrderBy(p => p.IsDefault)
            .ToPagingResult(search.PagingRequest);
        }

        public DiscountType GetById(int discountTypeCode)
        {
            return _context.DiscountTypes.FirstOrDefault(x => x.DiscountTypeCode == discountTypeCode);
        }

        public void Remove(DiscountType entity)
        {
            _context.DiscountTypes.Remove(entity);
        }
        public bool CheckIfExistDefaultItem(int? discountTypeCode)
        {
            if (discountTypeCode is null)
                return _context.DiscountTypes.Any(p => p.IsDefault);
            // Leaves out the given row, so editing the current default does not count that row
            // against itself.
            return _context.DiscountTypes.Any(p => p.IsDefault && p.DiscountTypeCode != discountTypeCode);
        }
        public void ResetIsDefault()
        {
            // Loads every row and forces IsDefault to be marked modified, so each row is written
            // as false.
            _context.DiscountTypes.ToList().ForEach(p => { p.IsDefault = false; _context.Entry(p).Property(x => x.IsDefault).IsModified = true; });
        }
    }
}
