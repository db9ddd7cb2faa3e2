/*
 * Wraps an InventoryContext to add, edit, list, page, look up and remove item categories. Changes
 * are only tracked here, and saving them is left to whoever owns the context. Edit depends on the
 * context tracking the stored row it loads, so that copied values become pending updates. Dispose
 * releases that context, and no other member can be used afterwards.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.INV;
using DAL.ERP.IRepositories;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;
using System.Text.Json;

namespace DAL.ERP.Repositories
{

    /// <summary>
    /// Derived Repository Class to handle ItemCategory Repo.
    /// </summary>
    public class ItemCategoryRepo : IItemCategoryRepo<ItemCategory>
    {
        /// <summary>
        /// Set once by the constructor and cleared by Dispose, so a second Dispose call sees null
        /// and does nothing.
        /// </summary>
        private InventoryContext _context;
        public ItemCategoryRepo(InventoryContext context)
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

        public void Add(ItemCategory entity)
        {
            _context.ItemCategories.Add(entity);
        }
        public void Edit(ItemCategory entity)
        {
            // Single throws unless exactly one category has this code. Include loads the Audit row
            // so its values can be updated below.
            var old = _context.ItemCategories.Include(x => x.Audit).Single(c => c.ItemCategoryCode == entity.ItemCategoryCode);
            // Copying the stored creation fields onto the incoming Audit stops SetValues from
            // overwriting them with whatever the caller sent. The caller's Audit must not be null.
            entity.Audit.CreationDate = old.Audit.CreationDate;
            entity.Audit.CreatedBy = old.Audit.CreatedBy;
            _context.Entry(old).CurrentValues.SetValues(entity);
            _context.Entry(old.Audit).CurrentValues.SetValues(entity.Audit);

        }
        public IEnumerable<ItemCategory> GetAll()
        {
            var result = _context.ItemCategories.ToList();
            return result;
        }



        public PagingResult<ItemCategory> GetPaged(SharedKernel.Global.Dto.QuickSearchDto search)
        {
            // The filter applies only when quick search is on and the text is non-empty. For the
            // text "Box", a row matches if either Name or Arabic_Name contains it.
            var query = _context.ItemCategories
            .WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
            p => p.Arabic_Name.Contains(search.SrchQuickSearch) ||
            p.Name.Contains(search.SrchQuickSearch));


            return query.ToPagingResult(search.PagingRequest);
        }
        public ItemCategory GetById(int id)
        {
            // Returns null when no category has this code.
            var result = _context.ItemCategories.FirstOrDefault(p => p.ItemCategoryCode == id);
            return result;
        }

        public void Remove(ItemCategory entity)
        {
            _context.ItemCategories.Remove(entity);
        }

    }


}
