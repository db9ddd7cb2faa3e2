/*
 * Keeps a dated history of weighted average cost per item and store in the inventory context.
 * Reads return either the latest cost on or before a date, or the entries after a date, newest
 * first. Save replaces the entry with the same item, store and date, and Remove drops every entry
 * from a date onward. Both only change tracked state in the context, so the caller must save the
 * context for them to reach the database. Disposing the repository disposes that context.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.INV;
using DAL.ERP.IRepositories;
using SST.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.ERP.Repositories
{
    public class StoreItemWeightedAverageCostRepo : IStoreItemWeightedAverageCostRepo<StoreItemWeightedAverageCost>
    {
        InventoryContext _context;

        public StoreItemWeightedAverageCostRepo(InventoryContext context)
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
            // A second call finds _context null and returns, so disposing twice does nothing more.
            if (disposing == false) { return; }
            if (_context == null) { return; }
            _context.Dispose();
            _context = null;
        }

        public double GetItemWeightedAverageCost(int itemCardCode, int storeCode, DateTime transactionDate)
        {
            // The newest entry on or before the date wins: with costs 10 on the 1st and 12 on the
            // 5th, a date of the 3rd gives 10. With no entry the result is 0, the same as a
            // recorded cost of 0.
            return _context.ItemWeightedAverageCosts.OrderByDescending(x => x.TransactionDate)
                .FirstOrDefault(x => x.ItemCardCode == itemCardCode && x.StoreCode == storeCode&&x.TransactionDate<=transactionDate)?.WeightedAverageCost ?? 0;
        }


        /// <summary>
        /// isGreaterThanOrEqual decides whether an entry dated exactly transactionDate is included.
        /// The two WhereIf calls have opposite conditions, so one date filter is chosen.
        /// </summary>
        public List<StoreItemWeightedAverageCost> GetItemWeightedAverageCosts(int itemCardCode, int storeCode, DateTime transactionDate,bool isGreaterThanOrEqual=false)
        {
          return _context.ItemWeightedAverageCosts.Where(x => x.ItemCardCode == itemCardCode && x.StoreCode == storeCode)
                .WhereIf(isGreaterThanOrEqual, p => p.TransactionDate >= transactionDate)
                .WhereIf(!isGreaterThanOrEqual, p => p.TransactionDate > transactionDate)
                .OrderByDescending(x => x.TransactionDate).ToList();
        }

        public void Save(int itemCardCode, int storeCode, DateTime transactionDate, double weightedAverageCost)
        {
            // Find takes key values in the order item, store, date, so this order must match the
            // entity's composite key.
            StoreItemWeightedAverageCost oldItemWeightedAverageCost = _context.ItemWeightedAverageCosts.Find(itemCardCode, storeCode, transactionDate);
            StoreItemWeightedAverageCost newItemWeightedAverageCost = new StoreItemWeightedAverageCost()
            {
                StoreCode = storeCode,
                ItemCardCode = itemCardCode,
                TransactionDate = transactionDate,
                WeightedAverageCost = weightedAverageCost
            };
            if (oldItemWeightedAverageCost == null)
            {
                _context.ItemWeightedAverageCosts.Add(newItemWeightedAverageCost);
            }
            else
            {
                // The existing row is removed and a new one added rather than edited in place, so
                // every value of the stored entry is replaced.
                _context.ItemWeightedAverageCosts.Remove(oldItemWeightedAverageCost);
                _context.ItemWeightedAverageCosts.Add(newItemWeightedAverageCost);
            }
        }

        public void Remove(int itemCardCode, int storeCode, DateTime transactionDate)
        {
            // The date is inclusive: with entries on the 1st, 5th and 9th, removing from the 5th
            // leaves only the 1st.
            List<StoreItemWeightedAverageCost> itemWeightedAverageCosts = _context.ItemWeightedAverageCosts.Where(x => x.ItemCardCode == itemCardCode && x.StoreCode == storeCode && x.TransactionDate >= transactionDate).ToList();
            _context.ItemWeightedAverageCosts.RemoveRange(itemWeightedAverageCosts);
        }
    }
}
