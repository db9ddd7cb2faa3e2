/*
 * Reads and changes a store hierarchy in which each store points to its parent through ParentId,
 * and root stores are found by ParentId 0. Besides adding, editing and reading stores, it deletes
 * a store with children by listing the subtree through the dbo.GetStoreLevels stored procedure. It
 * also checks whether a serial is already taken and proposes the next serial, where a child serial
 * is the parent serial plus a dash and a number. Changes only touch tracked state in the injected
 * context, which this repository disposes when it is disposed.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.INV;
using DAL.ERP.IRepositories;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace DAL.ERP.Repositories
{
    public class StoreRepo : IStoreRepo<Store>
    {
        public StoreRepo(InventoryContext context)
        {
            _context = context;
        }

        InventoryContext _context;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing == false) { return; }
            if (_context == null) { return; }
            _context.Dispose();
            _context = null;
        }
        public void Add(Store entity)
        {
            _context.Store.Add(entity);
        }

        public void Edit(Store entity)
        {
            // get the old one
            var old = _context.Store.Include(x => x.Audit).Single(c => c.StoreCode == entity.StoreCode);

            // set audit
            entity.Audit.CreationDate = old.Audit.CreationDate;
            entity.Audit.CreatedBy = old.Audit.CreatedBy;
            // SetValues copies the incoming scalar values onto the tracked record, so only changed
            // columns are marked modified. Audit is a separate entry and is copied on its own.
            _context.Entry(old).CurrentValues.SetValues(entity);
            _context.Entry(old.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public IEnumerable<Store> GetAll()
        {
            return _context.Store.ToList();
        }

        public Store GetById(int id)
        {
            return _context.Store.FirstOrDefault(p => p.StoreCode == id);
        }
        public IList<dynamic> GetStoreLevelsStoreProcedure(int id)
        {
            // The procedure returns untyped dynamic rows keyed by column name.
            SqlParameter idParam = new SqlParameter("@id", id);
            return _context.GetDynamicResult("exec dbo.GetStoreLevels @id", idParam).ToList();
        }
        public void Remove(Store entity)
        {
            if (_context.Store.Any(p => p.ParentId == entity.StoreCode))
            {
                // The dynamic rows go through JSON to become Store objects, with columns matched
                // to properties by name. Only StoreCode is then used to load and remove each
                // tracked store.
                var storesToDelete = JsonSerializer.Deserialize<List<Store>>(JsonSerializer.Serialize(GetStoreLevelsStoreProcedure(entity.StoreCode)));
                foreach (var item in storesToDelete)
                {
                    var store = _context.Store.Find(item.StoreCode);
                    _context.Store.Remove(store);
                }
            }
            else
            {
                // A store with no children is removed exactly as passed in.
                _context.Store.Remove(entity);
            }
        }

        public bool CheckSerialNoExistInStore(string storeSerial, int? storeCode, int? parentId)
        {
            // A null storeCode checks every store, while a value excludes that store, so an edit
            // does not clash with its own serial. A null parentId searches all parents instead of
            // only siblings.
            return _context.Store.Any(p => p.StoreSerial == storeSerial && (storeCode == null || p.StoreCode != storeCode) && (parentId == null || p.ParentId == parentId));
        }

        public string GetNextSerialNo(int? parentId)
        {
            if (parentId == null)
            {
                // Among root stores with a positive StoreCode, the one with the highest code
                // supplies the serial to increment, e.g. "7" gives "8".
                var lastStore = _context.Store.Where(p => p.ParentId == 0).OrderBy(x => x.StoreCode).Where(x => x.StoreCode > 0).LastOrDefault();

                if (lastStore == null)
                {
                    return "1";
                }
                try
                {
                    return (Convert.ToInt32(lastStore.StoreSerial) + 1).ToString();
                }
                catch (Exception)
                {

                    // A non-numeric serial gets the text "1" appended, e.g. "A" gives "A1".
                    return (lastStore.StoreSerial + 1.ToString()).ToString();
                }
            }
            else
            {
                // Children are ordered by StoreCode, so the child with the highest code, not the
                // one with the largest serial, is the base for the next number.
                var lastStore = _context.Store.Where(p => p.ParentId == parentId).OrderBy(x => x.StoreCode).Where(x => x.StoreCode > 0).LastOrDefault();
                var parentSerial = _context.Store.SingleOrDefault(p => p.StoreCode == parentId).StoreSerial;
                if (lastStore == null)
                {
                    // The first child of parent "3" gets "3-1".
                    return parentSerial + "-1";
                }
                try
                {
                    // Child serials look like "parent-n", and the part after the last dash is
                    // incremented, e.g. parent "3" with last child "3-4" gives "3-5".
                    var lastSerial = lastStore.StoreSerial.Split('-');
                    return parentSerial + "-" + (Convert.ToInt32(lastSerial[lastSerial.Length > 1 ? lastSerial.Length - 1 : 1]) + 1).ToString();
                }
                catch (Exception)
                {
                    // As at the root, a serial that cannot be parsed gets "1" appended, e.g. "3-x"
                    // gives "3-x1".
                    return (lastStore.StoreSerial + 1.ToString()).ToString();
                }
            }
        }
    }
}
