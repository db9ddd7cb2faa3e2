/*
 * An Entity Framework Core repository for stocktaking records: a filtered, paged listing of
 * stocktakings with their store, and computed book balances from store transactions. It also
 * stages a stocktaking for insertion or deletion together with its details and linked store
 * transactions. Add and Remove only register changes on the shared InventoryContext and never call
 * SaveChanges, so nothing reaches the database until the context is saved. The repository disposes
 * the context it was given, so a context must not be used after the repository that holds it is
 * disposed.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.INV;
using DAL.ERP.IRepositories;
using DAL.ERP.Model;
using Microsoft.EntityFrameworkCore;
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DAL.ERP.Repositories
{
    /// <summary>
    /// Represents a repository for managing stocktaking information in the ERP system. 
    /// </summary>
    /// <remarks>
    /// Use this class to perform operations such as adding, removing, and retrieving stocktaking records.
    /// </remarks>
    public class StocktakingRepo : IStocktakingRepo<StocktakingMaster>
    {
        #region Members

        /// <summary>
        /// The application context used to interact with the database.
        /// </summary>
        private InventoryContext _context;

        #endregion

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="StocktakingRepo"/> class with the specified <see cref="InventoryContext"/>.
        /// </summary>
        /// <param name="context">The <see cref="InventoryContext"/> used to query and save instances of <see cref="StocktakingMaster"/>.</param>
        /// <remarks>
        /// This constructor initializes the repository with the provided <see cref="InventoryContext"/>, which is used to perform database operations related to inventory.
        /// </remarks>
        public StocktakingRepo(InventoryContext context)
        {
            _context = context;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Retrieves a paginated list of <see cref="StocktakingMaster"/> records.
        /// </summary>
        /// <param name="search">The search criteria and paging options to filter and paginate the stocktaking records.</param>
        /// <returns>A <see cref="PagingResult{StocktakingMaster}"/> containing the paginated list of <see cref="StocktakingMaster"/> records along with pagination metadata.</returns>
        public PagingResult<StocktakingMaster> GetPaged(SearchStocktakingModel search)
        {
            // Holds the quick-search text parsed as a year-month-day value, so the same input can
            // match a stocktaking date as well as store names; it stays null when the text is not
            // in that exact form.
            DateTime? dateNewFromat = null;
            if (DateTime.TryParseExact(search.SrchQuickSearch, "yyyy-MM-dd", DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AdjustToUniversal, out DateTime fromDateResult))
            {
                dateNewFromat = fromDateResult;
            }

            var query = _context.StocktakingMasters.Include(p => p.Store).AsQueryable();
            // In normal mode each filter applies only when its value is set, and the date filter
            // keeps stocktakings on or before the given date. Quick search with empty text matches
            // neither branch, so every stocktaking is returned.
            if (!search.IsQuickSearch)
            {

                query = query
                    .WhereIf(search.SrchStoreCode.HasValue, p => p.StoreCode == search.SrchStoreCode)
                    .WhereIf(search.SrchStocktakingDate.HasValue, p => p.StocktakingDate <= search.SrchStocktakingDate)
                    ;
            }
            //quick search
            else if (search.IsQuickSearch && !String.IsNullOrEmpty(search.SrchQuickSearch))
            {

                // The search text is matched as a substring of the store's English and Arabic
                // names, and as an exact stocktaking date when it parsed as one.
                query = query
                        .WhereIf(search.IsQuickSearch && !String.IsNullOrEmpty(search.SrchQuickSearch), p => p.StocktakingDate == dateNewFromat
                        || p.Store.Name.Contains(search.SrchQuickSearch)
                        || p.Store.Arabic_Name.Contains(search.SrchQuickSearch)
                        )
                        ;
            }

            // Paging from search.PagingRequest is applied to the filtered query, so the filters
            // run before the page is cut.
            return query.ToPagingResult(search.PagingRequest);
        }

        /// <summary>
        /// Null when no stocktaking has this code.
        /// </summary>
        public StocktakingMaster GetById(int id)
            => _context.StocktakingMasters.Include(x => x.Store).Include(x => x.StocktakingDetails).SingleOrDefault(x => x.StocktakingMasterCode == id);

        /// <summary>
        /// Book balances for one store as of stocktakingDate, with one row per item, unit and
        /// expiry date. Every balance is stated in the item's default unit. The four optional codes
        /// narrow the items only when they have a value.
        /// </summary>
        public List<StocktakingDetail> GetItems(int storeCode, DateTime stocktakingDate, int? itemNatureCode, int? itemCategoryCode, int? itemGroupCode, int? itemTypeCode)
        {
            var query = _context.StoreTransactionDetails.Include(x => x.StoreTransactionMaster).Include(x => x.Item)
                        .Where(x => x.StoreTransactionMaster.TransactionDate <= stocktakingDate && x.StoreCode == storeCode)
                        .WhereIf(itemNatureCode.HasValue, x => x.Item.NatureItemCode == itemNatureCode)
                        .WhereIf(itemCategoryCode.HasValue, x => x.Item.ItemCategoryCode == itemCategoryCode)
                        .WhereIf(itemGroupCode.HasValue, x => x.Item.ItemGroupCode == itemGroupCode)
                        .WhereIf(itemTypeCode.HasValue, x => x.Item.ItemTypeCode == itemTypeCode);

            var itemCardUnit = _context.ItemCardUnit;
            // This is an inner join, so a transaction line counts only if its item and unit pair
            // exists in ItemCardUnit. Each line becomes Indicator × Quantity × Factor in base
            // quantity. For example, Indicator 1, Quantity 2, Factor 12 gives 24, and Indicator
            // -1, Quantity 5, Factor 1 gives -5.
            var itemsSoldUnitDetalt = query
                                    .Join(itemCardUnit,
                                          std => new { std.ItemCode, std.UnitCode },
                                          icu => new { ItemCode = icu.ItemCardCode, UnitCode = icu.ItemUnitCode },
                                          (std, icu) => new
                                          {
                                              ItemCode = std.ItemCode,
                                              ExpireDate = std.ExpireDate,
                                              UnitCode = std.UnitCode,
                                              BookBalance = (double)std.Indicator * std.Quantity * icu.Factor,
                                              IsDefault = icu.IsDefault
                                          });
            // Lines already recorded in the item's default unit are summed per item, expiry and
            // unit.
            var itemsSoldDefaultUnit = itemsSoldUnitDetalt
                .Where(x => x.IsDefault)
                .GroupBy(x => new
                {
                    x.ItemCode,
                    x.ExpireDate.Value,
                    x.UnitCode,
                })
                .Select(x => new StocktakingDetail
                {
                    ItemCode = x.Key.ItemCode,
                    ExpireDate = x.Key.Value,
                    UnitCode = x.Key.UnitCode,
                    BookBalance = x.Sum(p => p.BookBalance)
                });
            // Lines in other units are summed per original unit, then reported under the item's
            // default unit code. Two non-default units of one item and expiry therefore give two
            // rows with the same unit code, and the final grouping merges them.
            var itemsSoldOtherUnit = itemsSoldUnitDetalt
                .Where(x => !x.IsDefault)
                .GroupBy(x => new
                {
                    x.ItemCode,
                    x.ExpireDate.Value,
                    x.UnitCode,
                })
                .Select(x => new StocktakingDetail
                {
                    ItemCode = x.Key.ItemCode,
                    ExpireDate = x.Key.Value,
                    UnitCode = _context.ItemCardUnit.FirstOrDefault(p => p.ItemCardCode == x.Key.ItemCode && p.IsDefault)!.ItemUnitCode,
                    BookBalance = x.Sum(p => p.BookBalance)
                });

            // ToList runs the combined, ordered query in the database. The regrouping below then
            // runs in memory over the materialized rows.
            var unionData = itemsSoldDefaultUnit
                    .Concat(itemsSoldOtherUnit)
                    .OrderBy(x => x.ItemCode)
                    .ThenBy(x => x.ExpireDate)
                    .ThenBy(x => x.UnitCode)
                    .ToList();

            // Default-unit and converted rows that share item, unit and expiry are merged here.
            // For example, 24 from the default unit and -5 from another unit give one row of 19.
            // LINQ to Objects keeps groups in the order their first rows appear, so the result
            // stays sorted by item, expiry and unit.
            List<StocktakingDetail> result = unionData
                .GroupBy(x => new { x.ItemCode, x.UnitCode, ExpireDate = x.ExpireDate.GetValueOrDefault() })
                .Select(x => new StocktakingDetail
                {
                    ItemCode = x.Key.ItemCode,
                    ExpireDate = x.Key.ExpireDate,
                    UnitCode = x.Key.UnitCode,
                    BookBalance = x.Sum(p => p.BookBalance),
                })
                .ToList();

            return result;
        }

        /// <summary>
        /// Registers the whole graph as added: the stocktaking details, each linked store
        /// transaction with its detail lines, and the stocktaking master itself.
        /// </summary>
        public void Add(StocktakingMaster entity)
        {
            _context.StocktakingDetails.AddRange(entity.StocktakingDetails);
            entity.StoreTransactionMasters.ToList().ForEach(x =>
            {
                _context.StoreTransactionDetails.AddRange(x.StoreTransactionDetails);
            });
            _context.StoreTransactionMasters.AddRange(entity.StoreTransactionMasters);
            _context.StocktakingMasters.Add(entity);
        }

        /// <summary>
        /// Runs the disposing path and suppresses finalization for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Editing a stocktaking is rejected; a change must be made by removing the stocktaking and
        /// adding it again.
        /// </summary>
        public void Edit(StocktakingMaster entity)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Each dependent collection is marked for deletion explicitly, so the details and the
        /// linked store transactions with their lines are removed along with the master. The
        /// navigation collections must be loaded, because only entities present in them are
        /// removed.
        /// </summary>
        public void Remove(StocktakingMaster entity)
        {
            _context.StocktakingDetails.RemoveRange(entity.StocktakingDetails);
            // ToList copies the collection into a List so that List.ForEach can walk it.
            entity.StoreTransactionMasters.ToList().ForEach(x =>
            {
                _context.StoreTransactionDetails.RemoveRange(x.StoreTransactionDetails);
            });
            _context.StoreTransactionMasters.RemoveRange(entity.StoreTransactionMasters);
            _context.StocktakingMasters.Remove(entity);

        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            // The field is set to null after the first disposal, so repeated Dispose calls do
            // nothing instead of disposing the context twice.
            if (_context == null)
            {
                return;
            }
            _context.Dispose();
            _context = null!;
        }
        #endregion
    }
}
