/*
 * Handles item types through an InventoryContext with the same add, edit, list, lookup and removal
 * pattern as item groups. Types are linked by ParentId. Removing a type that has children uses the
 * rows returned by dbo.GetItemTypeLevels to decide what to delete. Edit preserves creation audit
 * fields while copying everything else from the caller's object onto the tracked row. Disposing
 * releases the context, and nothing is saved by this class.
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
    /// Derived Repository Class to handle ItemType Repo.
    /// </summary>
    public class ItemTypeRepo : IItemTypeRepo<ItemType>
    {
        private InventoryContext _context;
        public ItemTypeRepo(InventoryContext context)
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

        public void Add(ItemType entity)
        {
            _context.ItemTypes.Add(entity);
        }
        public void Edit(ItemType entity)
        {
            // Throws if zero or several types share this code, and loads Audit so both rows can be
            // overwritten.
            var old = _context.ItemTypes.Include(x => x.Audit).Single(c => c.ItemTypeCode == entity.ItemTypeCode);
            // Creation fields come from the stored row, so an edit never changes who created the
            // type or when.
            entity.Audit.CreationDate = old.Audit.CreationDate;
            entity.Audit.CreatedBy = old.Audit.CreatedBy;
            _context.Entry(old).CurrentValues.SetValues(entity);
            _context.Entry(old.Audit).CurrentValues.SetValues(entity.Audit);

        }
        public IEnumerable<ItemType> GetAll()
        {
            var result = _context.ItemTypes.ToList();
            return result;
        }
        public ItemType GetById(int id)
        {
            // Null when the code is not found.
            var result = _context.ItemTypes.FirstOrDefault(p => p.ItemTypeCode == id);
            return result;
        }

        public IList<object> GetItemTypeLevelsStoreProcedure(int id)
        {
            // Sent as a parameter rather than built into the SQL string.
            var param1 = new SqlParameter("@id", id);
            //use read from database
            var items = _context.GetDynamicResult("exec dbo.GetItemTypeLevels @id", param1).ToList();
            return items;
        }

        public void Remove(ItemType entity)
        {
            // Any row whose ParentId equals this code makes the type a parent.
            if (_context.ItemTypes.Any(p => p.ParentId == entity.ItemTypeCode))
            {
                var sqlOthers = GetItemTypeLevelsStoreProcedure(entity.ItemTypeCode);
                // Serializing the dynamic rows and deserializing them as ItemType maps columns to
                // properties by name. Unmatched columns are dropped.
                var json = JsonSerializer.Serialize(sqlOthers);
                var others = JsonSerializer.Deserialize<List<ItemType>>(json);
                foreach (var item in others)
                {
                    // Each code is resolved to a tracked entity before removal, whether or not it
                    // was already loaded.
                    var itemTypeEntity = _context.ItemTypes.Find(item.ItemTypeCode);
                    _context.ItemTypes.Remove(itemTypeEntity);
                }

            }
            else
            {
                // Leaf types are removed without calling the procedure.
                _context.ItemTypes.Remove(entity);
            }
        }
    }


}
