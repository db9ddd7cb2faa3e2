/*
 * Manages item groups through an InventoryContext: add, edit, list, look up by code and remove,
 * with tracked changes saved by the context's owner. Groups form a tree through ParentId. Removing
 * a group that has children therefore asks the stored procedure dbo.GetItemGroupLevels for the
 * related rows and removes each one. Edit loads the stored row with its Audit and copies new
 * values onto it, keeping the original creation fields. Dispose releases the context and nulls it,
 * so a repeated call is harmless.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.INV;
using DAL.ERP.IRepositories;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using SST.ArchitectureBase.IRepositories;
using System.Text.Json;

namespace DAL.ERP.Repositories
{
    /// <summary>
    /// Derived Repository Class to handle ItemGroup Repo.
    /// </summary>
    public class ItemGroupRepo : IItemGroupRepo<ItemGroup>
    {
        private InventoryContext _context;
        public ItemGroupRepo(InventoryContext context)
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

        public void Add(ItemGroup entity)
        {
            _context.ItemGroups.Add(entity);
        }
        public void Edit(ItemGroup entity)
        {
            // Single throws unless exactly one group has this code. Audit is included so it can be
            // updated together with the group.
            var old = _context.ItemGroups.Include(x => x.Audit).Single(c => c.ItemGroupCode == entity.ItemGroupCode);
            // Keeps the stored creation date and creator, so SetValues does not replace them with
            // the caller's values.
            entity.Audit.CreationDate = old.Audit.CreationDate;
            entity.Audit.CreatedBy = old.Audit.CreatedBy;
            _context.Entry(old).CurrentValues.SetValues(entity);
            _context.Entry(old.Audit).CurrentValues.SetValues(entity.Audit);

        }
        public IEnumerable<ItemGroup> GetAll()
        {
            var result = _context.ItemGroups.ToList();
            return result;
        }
        public ItemGroup GetById(int id)
        {
            var result = _context.ItemGroups.FirstOrDefault(p => p.ItemGroupCode == id);
            return result;
        }

        public IList<object> GetItemGroupLevelsStoreProcedure(int id)
        {
            // Passing id as a SQL parameter keeps it out of the command text.
            var param1 = new SqlParameter("@id", id);
            //use read from database
            var items = _context.GetDynamicResult("exec dbo.GetItemGroupLevels @id", param1).ToList();
            return items;
        }

        public void Remove(ItemGroup entity)
        {
            // A group counts as a parent if any row names its code in ParentId, and only then is
            // the procedure consulted.
            if (_context.ItemGroups.Any(p => p.ParentId == entity.ItemGroupCode))
            {
                var sqlOthers = GetItemGroupLevelsStoreProcedure(entity.ItemGroupCode);
                // The procedure returns untyped rows, so they are serialized to JSON and read back
                // as ItemGroup objects. Column names must match property names, because
                // System.Text.Json matches them case-sensitively by default and skips unknown
                // ones.
                var json = JsonSerializer.Serialize(sqlOthers);
                var others = JsonSerializer.Deserialize<List<ItemGroup>>(json);
                foreach (var item in others)
                {
                    // Find returns the instance the context already tracks, or else queries by
                    // key, so each Remove marks a tracked row.
                    var groupEntity = _context.ItemGroups.Find(item.ItemGroupCode);
                    _context.ItemGroups.Remove(groupEntity);
                }

            }
            else
            {
                // A group with no children is removed directly.
                _context.ItemGroups.Remove(entity);
            }
        }

    }
}
