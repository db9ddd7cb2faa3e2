/*
 * Reads and stages changes to price lists and their detail rows through an Entity Framework Core
 * InventoryContext. Add, Edit and Remove only mark entities on the context; no method here calls
 * SaveChanges, so those changes stay pending until the context is saved. The search methods build
 * LINQ queries with WhereIf, which adds each filter only when its criterion is set, and the paged
 * search chooses between those field filters and a free-text quick search. After Dispose sets the
 * context to null, any further call on this repository throws a NullReferenceException.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.SAL;
using DAL.ERP.IRepositories.SAL;
using DAL.ERP.Model.SAL;
using Microsoft.EntityFrameworkCore;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;

namespace DAL.ERP.Repositories.SAL
{
    public class PriceListRepo : IPriceListRepo<PriceList>
    {

        private InventoryContext _context;

        public PriceListRepo(InventoryContext context)
        {
            _context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Disposes the owned context once; a second call finds the field null and does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            if (_context == null)
                return;
            _context.Dispose();
            _context = null;
        }

        /// <summary>
        /// With isAll true every price list is returned, otherwise only active ones; the query is
        /// returned unexecuted, so it runs when enumerated.
        /// </summary>
        public IEnumerable<PriceList> GetAll(bool isAll = true)
        {
            var query = _context.PriceLists
                .WhereIf(!isAll, p => p.IsActive);

            return query;
        }

        /// <summary>
        /// Detail rows are added alongside the header so both are inserted on the next save.
        /// </summary>
        public void Add(PriceList entity)
        {
            _context.PriceListDetails.AddRange(entity.PriceListDetails);
            _context.PriceLists.Add(entity);
        }

        public void Add(List<PriceList> entities)
        {
            entities.ForEach(entity =>
            {
                _context.PriceListDetails.AddRange(entity.PriceListDetails);
                _context.PriceLists.Add(entity); 
            });
        }

        /// <summary>
        /// Single throws if no stored price list, or more than one, has this code.
        /// </summary>
        public void Edit(PriceList entity)
        {
            var oldEntity = _context.PriceLists
                .Include(x => x.Audit)
                .Single(c => c.PriceListCode == entity.PriceListCode);

            // Creation date and creator are taken from the stored row so an edit cannot overwrite
            // them.
            entity.Audit.CreationDate = oldEntity.Audit.CreationDate;
            entity.Audit.CreatedBy = oldEntity.Audit.CreatedBy;
            // Resetting each detail's key to 0 and clearing its parent reference makes every
            // incoming detail an insert; stored detail rows are not touched here.
            entity.PriceListDetails.ForAll(d => { d.PriceListDetailCode = 0; d.PriceList = null; });
            _context.PriceListDetails.AddRange(entity.PriceListDetails);

            // SetValues copies scalar values onto the tracked row, so only columns whose values
            // differ are marked modified.
            _context.Entry(oldEntity).CurrentValues.SetValues(entity);
            _context.Entry(oldEntity.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public IQueryable<PriceList> GetAsQueryable()
        {
            return _context.PriceLists.AsQueryable();
        }
         
        /// <summary>
        /// Every criterion that is set narrows the result. The two price bounds are tested against
        /// any detail separately: with detail prices 5 and 50, a range from 10 to 20 still matches,
        /// because 50 &gt;= 10 and 5 &lt;= 20.
        /// </summary>
        public IEnumerable<PriceList> SearchPriceLists(SearchPriceListModel search)
        {
            return _context.PriceLists
                 .WhereIf(search.SrchItemCardCode.HasValue, p => p.PriceListDetails.Select(x=>x.ItemCardCode).Contains(search.SrchItemCardCode.GetValueOrDefault()))
                 .WhereIf(search.SrchItemUnitCode.HasValue, p => p.PriceListDetails.Select(x=>x.ItemUnitCode).Contains(search.SrchItemUnitCode.GetValueOrDefault()))
                 .WhereIf(search.SrchPriceListCode.HasValue, p => p.PriceListCode == search.SrchPriceListCode)
                 .WhereIf(search.SrchFromPrice.HasValue, p => p.PriceListDetails.Any(x=>x.Price >= search.SrchFromPrice))
                 .WhereIf(search.SrchToPrice.HasValue, p => p.PriceListDetails.Any(x=>x.Price <= search.SrchToPrice))
                .ToList();
        }

        public PagingResult<PriceList> SearchPriceListsPaged(SearchPriceListModel search)
        {
            var primaryQuery = _context.PriceLists.AsQueryable();
            // Field filters apply only when quick search is off; quick search with empty text
            // leaves the query unfiltered.
            if (!search.IsQuickSearch)
            {
                primaryQuery = _context.PriceLists
                    .WhereIf(search.SrchItemCardCode.HasValue,
                        p => p.PriceListDetails.Select(x => x.ItemCardCode).Contains(search.SrchItemCardCode.GetValueOrDefault()))
                    .WhereIf(search.SrchItemUnitCode.HasValue,
                        p => p.PriceListDetails.Select(x => x.ItemUnitCode).Contains(search.SrchItemUnitCode.GetValueOrDefault()))
                    .WhereIf(search.SrchPriceListCode.HasValue,
                        p => p.PriceListCode == search.SrchPriceListCode)
                    .WhereIf(search.SrchFromPrice.HasValue, p => p.PriceListDetails.Any(x=>x.Price >= search.SrchFromPrice))
                    .WhereIf(search.SrchToPrice.HasValue, p => p.PriceListDetails.Any(x=>x.Price <= search.SrchToPrice))
                    .AsQueryable();
            }
            else if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                primaryQuery = ApplayQuickSearch(search, primaryQuery);
            }

            // Paging is applied to whichever query was built above, using the caller's
            // PagingRequest.
            var entitiesPagedItems = primaryQuery.ToPagingResult(search.PagingRequest);

            return entitiesPagedItems;
        }

        private static IQueryable<PriceList> ApplayQuickSearch(SearchPriceListModel search, IQueryable<PriceList> queryableEntities)
        {
            var haveDate = DateTime.TryParseExact(
                                    search.SrchQuickSearch,
                                    "yyyy-MM-dd",
                                    System.Globalization.DateTimeFormatInfo.InvariantInfo,
                                    System.Globalization.DateTimeStyles.AdjustToUniversal,
                                    out var srchDate
                                    );
            // A price list matches when the search text appears in its Arabic name, name, Arabic
            // description or English description.
            queryableEntities = queryableEntities
                                .Where(p =>
                                        p.Arabic_Name.Contains(search.SrchQuickSearch) ||
                                        p.Name.Contains(search.SrchQuickSearch) ||
                                        p.DescriptionAr.Contains(search.SrchQuickSearch) ||
                                        p.DescriptionEn.Contains(search.SrchQuickSearch));
            return queryableEntities;

        }

        public PriceList GetById(int id)
        {
            // Returns null when no price list has this code.
            return _context.PriceLists.FirstOrDefault(p => p.PriceListCode == id);
        }

        public void Remove(PriceList entity)
        {
            // Details are removed explicitly with the header rather than relying on a cascade.
            _context.PriceListDetails.RemoveRange(entity.PriceListDetails);
            _context.PriceLists.Remove(entity);
        }

        public List<PriceListDetail> GetPriceListDetails(int priceListCode)
        {
            return (from p in _context.PriceListDetails
                    where p.PriceListCode == priceListCode
                    select p)
                .ToList();
        }
        public IQueryable<PriceList> FindBy(System.Linq.Expressions.Expression<Func<PriceList, bool>> predicate)
        {

            return
                _context.PriceLists.Where<PriceList>(predicate);
        }

        /// <summary>
        /// Returns the detail for this list, item and unit whose audit creation date is latest, or
        /// null when none exists.
        /// </summary>
        public PriceListDetail GetNewestItemPriceFromPriceList(int priceListCode, int itemCode, int unitCode)
        {
            return _context.PriceListDetails.Where(p => p.PriceListCode == priceListCode && p.ItemCardCode == itemCode && p.ItemUnitCode == unitCode).OrderByDescending(p=>p.Audit.CreationDate).FirstOrDefault();
        }
    }
}
