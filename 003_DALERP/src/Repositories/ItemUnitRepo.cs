/*
 * Stores and retrieves item units through an InventoryContext, supporting single and batch adds,
 * edits that keep creation audit data, full listing, paged quick search and removal. All members
 * share one context, and the pending changes are saved by its owner. Dispose releases the context
 * once and clears the field, so later Dispose calls do nothing.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.INV;
using DAL.ERP.IRepositories;
using Microsoft.EntityFrameworkCore;
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;

namespace DAL.ERP.Repositories
{

    /// <summary>
    /// Derived Repository Class to handle ItemUnit Repo.
    /// </summary>
    public class ItemUnitRepo : IItemUnitRepo<ItemUnit>
    {
        private InventoryContext _context;
        public ItemUnitRepo(InventoryContext context)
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
            if (!disposing) {
                return;
            }
            if (_context == null) {
                return;
            }
            _context.Dispose();
            _context = null;
        }

        public void Add(ItemUnit entity)
        {
            _context.ItemUnits.Add(entity);
        }
        /// <summary>
        /// AddRange marks every unit in the list as added in one call. An empty list adds nothing.
        /// </summary>
        public void Add(List<ItemUnit> entities)
        {
            _context.ItemUnits.AddRange(entities);
        }
        public void Edit(ItemUnit entity)
        {
            // Requires exactly one stored unit with this code, otherwise Single throws. The Audit
            // row is loaded alongside it.
            var old = _context.ItemUnits.Include(x => x.Audit).Single(c => c.ItemUnitCode == entity.ItemUnitCode);
            // Overwrites the caller's creation fields with the stored ones before copying, so the
            // creation record survives the edit.
            entity.Audit.CreationDate = old.Audit.CreationDate;
            entity.Audit.CreatedBy = old.Audit.CreatedBy;
            // SetValues copies the scalar values onto the tracked entities, and the context then
            // records them as modifications.
            _context.Entry(old).CurrentValues.SetValues(entity);
            _context.Entry(old.Audit).CurrentValues.SetValues(entity.Audit);

        }
        public IEnumerable<ItemUnit> GetAll()
        {
            var result = _context.ItemUnits.ToList();
            return result;
        }

        public PagingResult<ItemUnit> GetPaged(SharedKernel.Global.Dto.QuickSearchDto search)
        {
            // Name filtering is applied only for a quick search with non-empty text. Either Name
            // or Arabic_Name containing the text is enough to match.
            var query = _context.ItemUnits
                .WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                p => p.Arabic_Name.Contains(search.SrchQuickSearch) ||
                p.Name.Contains(search.SrchQuickSearch));


            // The paging request chooses the page of the filtered query that is returned.
            return query.ToPagingResult(search.PagingRequest);
        }
        public ItemUnit GetById(int id)
        {
            // FirstOrDefault yields null when no unit has this code.
            var result = _context.ItemUnits.FirstOrDefault(p => p.ItemUnitCode == id);
            return result;
        }

        public void Remove(ItemUnit entity)
        {
            _context.ItemUnits.Remove(entity);
        }
    }
}
