/*
 * Repository over an InventoryContext for item cards and their child rows: units, unit barcodes
 * and alternatives. Reads either return a deferred query (FindBy) or materialise results into
 * lists, some wrapped in SearchEnumerable, while Add, AddRange, Edit and Remove only stage changes
 * in the context, so the caller must save the context for them to reach the database. Edit
 * replaces each child collection wholesale, and the serial and barcode checks take an optional
 * card code that excludes the card being edited. The paged and unpaged searches share one private
 * query builder.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.INV;
using DAL.ERP.IRepositories;
using DAL.ERP.Model;
using Microsoft.EntityFrameworkCore;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;
using SST.ExtensionMethods.SqlHelper;
using System;
using System.Collections.Generic;
using System.Linq;



namespace DAL.ERP.Repositories
{
    public class ItemCardRepo : IItemCardRepo<ItemCard>
    {
        /// <summary>
        /// The context is passed in by the caller, but this repository disposes it, so the same
        /// context should not be used elsewhere after Dispose.
        /// </summary>
        private InventoryContext _context;
        public ItemCardRepo(InventoryContext context)
        {
            _context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Releases the context only on the disposing path; setting the field to null makes a
        /// second Dispose call return early.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing == false)
            {
                return;
            }
            if (_context == null)
            {
                return;
            }
            _context.Dispose();
            _context = null;
        }

        /// <summary>
        /// The query is deferred and runs against the context only when enumerated, so it must be
        /// enumerated before the repository is disposed.
        /// </summary>
        public IQueryable<ItemCard> FindBy(System.Linq.Expressions.Expression<Func<ItemCard, bool>> predicate)
        {
            return _context.ItemCard.Where(predicate);
        }

        public void Add(ItemCard entity)
        {
            _context.ItemCard.Add(entity);
        }

        public void AddRange(List<ItemCard> entities)
        {
            _context.ItemCard.AddRange(entities);
        }

        public void Edit(ItemCard entity)
        {
            // The card must already exist under the incoming ItemCardCode; the stored card is
            // loaded with its audit and all three child collections so they can be replaced below.
            var dbObject = _context.ItemCard.Include(p=> p.Audit).Include(p=> p.ItemCardUnit).Include(p=> p.ItemCardUnitBarCode).Include(p=> p.ItemCardAlternative).Where(p => p.ItemCardCode == entity.ItemCardCode).FirstOrDefault();
            // Copying the stored creation date and creator onto the incoming audit keeps SetValues
            // on the audit row from overwriting them.
            entity.Audit.CreationDate = dbObject.Audit.CreationDate;
            entity.Audit.CreatedBy = dbObject.Audit.CreatedBy;
            // SetValues copies scalar properties only, not navigation collections, which is why
            // the child rows are handled separately.
            _context.Entry(dbObject).CurrentValues.SetValues(entity);
            _context.Entry(dbObject.Audit).CurrentValues.SetValues(entity.Audit);
            // Children are replaced, not merged: every stored unit, barcode and alternative row is
            // marked deleted, then every incoming row is added.
            _context.ItemCardUnit.RemoveRange(dbObject.ItemCardUnit);
            _context.ItemCardUnitBarCode.RemoveRange(dbObject.ItemCardUnitBarCode);
            _context.ItemCardAlternative.RemoveRange(dbObject.ItemCardAlternative);
            _context.ItemCardUnit.AddRange(entity.ItemCardUnit);
            _context.ItemCardUnitBarCode.AddRange(entity.ItemCardUnitBarCode);
            _context.ItemCardAlternative.AddRange(entity.ItemCardAlternative);
        }

        public IEnumerable<ItemCard> GetAll(bool isAll = true)
        {
            var queryableEntities = _context.ItemCard;
            List<ItemCard> list = new List<ItemCard>();
            // Passing isAll as false hands WhereIf the active-only filter; the result is
            // materialised before wrapping.
            list.AddRange(queryableEntities
            .WhereIf(isAll == false, p => p.IsActive));
            return new SearchEnumerable<ItemCard>(list);
        }

        public IEnumerable<ItemCard> GetAllIncludeForGrid()
        {
            // Loads every card with its four lookup entities so a grid can show their names.
            var queryableEntities = _context.ItemCard.Include(p => p.NatureItem)
                                                     .Include(p => p.ItemCategory)
                                                     .Include(p => p.ItemGroup)
                                                     .Include(p => p.ItemType);
            List<ItemCard> list = new List<ItemCard>();
            list.AddRange(queryableEntities);
            return new SearchEnumerable<ItemCard>(list);
        }

        public IEnumerable<ItemCard> GetItemCardForRequest(int? srchNatureItemCode, int? srchItemCategoryCode, int? srchItemGroupCode, int? srchItemTypeCode)
        {
            var queryableEntities = _context.ItemCard.Include(p => p.NatureItem)
                                                     .Include(p => p.ItemCategory)
                                                     .Include(p => p.ItemGroup)
                                                     .Include(p => p.ItemType)
                                                     .Include(p => p.ItemCardUnit)
                                                     .Where(p => p.ShowInRequest)
                                                     .Where(p=> srchNatureItemCode == null || srchNatureItemCode == p.NatureItemCode)
                                                     .Where(p => srchItemCategoryCode == null || srchItemCategoryCode == p.ItemCategoryCode)
                                                     .Where(p => srchItemGroupCode == null || srchItemGroupCode == p.ItemGroupCode) 
                                                     .Where(p => srchItemTypeCode == null || srchItemTypeCode == p.ItemTypeCode)
                                                     .AsQueryable();
            // Cards with a positive SortNo come first in ascending order, then cards with SortNo 0
            // are appended; for SortNo values 3, 0 and 1 the result is 1, 3, 0. Cards with a
            // negative SortNo appear in neither list, and each of the two lists is a separate
            // database query.
            var sortedItems = queryableEntities.Where(p => p.SortNo > 0).OrderBy(p => p.SortNo).ToList();
            var remainingItems = queryableEntities.Where(p => p.SortNo == 0).OrderBy(p => p.SortNo).ToList();
            sortedItems.AddRange(new SearchEnumerable<ItemCard>(remainingItems));
            return sortedItems;
        }

        public ItemCard GetById(int id)
        {
            // Loads the three child collections but not the lookup entities; returns null when no
            // card has that code.
            var queryableEntities = _context.ItemCard.Include(p => p.ItemCardUnit).Include(p=> p.ItemCardUnitBarCode)
                .Include(p => p.ItemCardAlternative).FirstOrDefault(p=> p.ItemCardCode == id);

            return queryableEntities;
        }

        public void Remove(ItemCard entity)
        {
            // Child rows are removed from the entity's own collections before the card itself, so
            // those collections must already be loaded, for example by GetById.
            _context.ItemCardUnit.RemoveRange(entity.ItemCardUnit);
            _context.ItemCardUnitBarCode.RemoveRange(entity.ItemCardUnitBarCode);
            _context.ItemCardAlternative.RemoveRange(entity.ItemCardAlternative);
            _context.ItemCard.Remove(entity);
        }

        public bool ItemTypeExistInCard(int itemTypeCode)
        {
            return _context.ItemCard.Any(p=> p.ItemTypeCode == itemTypeCode);
        }

        public bool ItemGroupExistInCard(int itemGroupCode)
        {
            return _context.ItemCard.Any(p => p.ItemGroupCode == itemGroupCode);
        }

        public bool CheckUnitExistInCard(int itemCardCode, int itemUnitCode)
        {
            return _context.ItemCardUnit.Any(p => p.ItemCardCode == itemCardCode && p.ItemUnitCode == itemUnitCode);
        }

        public int GetDefaultItemUnitByCard(int itemCardCode)
        {
            // Expects the card to have a unit row marked IsDefault; FirstOrDefault yields null
            // otherwise and reading ItemUnitCode then throws.
            return _context.ItemCardUnit.FirstOrDefault(p=> p.ItemCardCode == itemCardCode && p.IsDefault).ItemUnitCode;
        }

        public ItemCardUnitBarCode GetItemCardUnitByBarCode(string barCode)
        {
            return _context.ItemCardUnitBarCode.FirstOrDefault(p => p.BarCode == barCode);
        }

        public List<ItemCardUnit> GetItemCardUnitByItemCode(int itemCardCode)
        {
            return _context.ItemCardUnit.Where(p => p.ItemCardCode == itemCardCode).ToList();
        }

        public List<ItemUnit> GetItemUnitByCard(int itemCardCode)
        {
            // Projects each matching unit row to its ItemUnit navigation.
            return _context.ItemCardUnit.Where(p => p.ItemCardCode == itemCardCode).Select(p => p.ItemUnit).ToList();
        }

        public List<ItemCard> GetByIds(List<int> codesList)
        {
            // Contains becomes an IN list in SQL; an empty list returns no cards.
            return _context.ItemCard.Where(p => codesList.Contains(p.ItemCardCode)).ToList();
        }

        public IEnumerable<ItemCard> GetItemCardHaveBillMaterial()
        {
            return _context.ItemCard.Where(p => p.BillMaterial.Any()).ToList();
        }

        /// <summary>
        /// Cards with stock left in the store. The balance counts approved lines plus pending
        /// issues, in default units: a line in another unit is multiplied by that unit's factor.
        /// Lines in a unit the card does not have are not counted.
        /// </summary>
        public IEnumerable<ItemCard> GetItemCardByStoreCode(int storeCode)
        {
            // A line counts when approved (status 1) or pending with indicator -1; a pending line
            // with indicator 1 is ignored. Example: an approved receipt of 5 in the default unit
            // plus a pending issue of 2 in a unit with factor 3 gives 5 − 6 = −1, so the card is
            // left out. This query is never run alone; it becomes a subquery of the next line.
            var itemCodes = from d in _context.StoreTransactionDetails
                            join u in _context.ItemCardUnit on new { ItemCardCode = d.ItemCode, ItemUnitCode = d.UnitCode }
                                                        equals new { u.ItemCardCode, u.ItemUnitCode }
                            where d.StoreCode == storeCode && (d.TransactionStatus == 1 || (d.TransactionStatus == 0 && d.Indicator == -1))
                            group new { d.Indicator, d.Quantity, Factor = u.IsDefault ? 1 : u.Factor } by d.ItemCode into g
                            where g.Sum(x => x.Indicator * x.Quantity * x.Factor) > 0
                            select g.Key;
            return _context.ItemCard.Where(p => itemCodes.Contains(p.ItemCardCode)).ToList();
        }

        /// <summary>
        /// True when any of the barcodes already belongs to a card; a given card code excludes
        /// that card, so an edited card does not clash with its own barcodes.
        /// </summary>
        public bool CheckBarCodeExistInCard(List<string> barCodes, int? itemCardCode)
        {
            // With a null card code every card's barcodes count.
            return _context.ItemCardUnitBarCode.Any(p => barCodes.Contains(p.BarCode)
                   && (itemCardCode == null || p.ItemCardCode != itemCardCode));
        }
        //Advanced Search
        public SST.ExtensionMethods.Paging.PagingResult<ItemCard> GetItemCard(SearchItemCardModel search)
        {
            // ToPagingResult applies the paging request from the search model to the shared query.
            return SearchItemCards(search).ToPagingResult(search.PagingRequest);
        }

        /// <summary>
        /// The same search as GetItemCard, every match in one list instead of a page.
        /// </summary>
        public List<ItemCard> GetItemCardList(SearchItemCardModel search)
        {
            return SearchItemCards(search).ToList();
        }

        private IQueryable<ItemCard> SearchItemCards(SearchItemCardModel search)
        {
            // The lookup includes are needed both for display and for the quick search, which
            // matches on their names.
            var queryableEntities = _context.ItemCard.Include(p => p.NatureItem)
                                                     .Include(p => p.ItemCategory)
                                                     .Include(p => p.ItemGroup)
                                                     .Include(p => p.ItemType).AsQueryable();
            // In advanced mode each filled field adds one more AND condition, and empty strings or
            // null values add none; a quick search with empty text falls through both branches and
            // returns every card.
            if (search.IsQuickSearch == false)
            {
                queryableEntities = queryableEntities
                    .WhereIf(string.IsNullOrEmpty(search.SrchItemCardCode) == false, p => p.ItemCardSerial == search.SrchItemCardCode)
                    .WhereIf(string.IsNullOrEmpty(search.SrchItemCardName) == false, p => p.Name.Contains(search.SrchItemCardName) || p.Arabic_Name.Contains(search.SrchItemCardName))
                    .WhereIf(search.SrchNatureItemCode.HasValue, p => p.NatureItemCode == search.SrchNatureItemCode)
                    .WhereIf(search.SrchItemCategoryCode.HasValue, p => p.ItemCategoryCode == search.SrchItemCategoryCode)
                    .WhereIf(search.SrchItemGroupCode.HasValue, p => p.ItemGroupCode == search.SrchItemGroupCode)
                    .WhereIf(search.SrchItemTypeCode.HasValue, p => p.ItemTypeCode == search.SrchItemTypeCode)
                    .WhereIf(search.SrchHaveExpireDate.HasValue, p => p.HaveExpireDate == search.SrchHaveExpireDate)
                    .WhereIf(string.IsNullOrEmpty(search.SrchBarCode) == false, p => p.ItemCardUnitBarCode.Any(x => x.BarCode == search.SrchBarCode)).AsQueryable();


            }
            else if (search.IsQuickSearch && string.IsNullOrEmpty(search.SrchQuickSearch) == false)
            {
                queryableEntities = ApplayQuickSearch(search, queryableEntities);
            }

            return queryableEntities;




        }

        private static IQueryable<ItemCard> ApplayQuickSearch(SearchItemCardModel search, IQueryable<ItemCard> queryableEntities)
        {
            // A card matches when any one of these holds: an exact serial match, or the text found
            // in the English or Arabic name of the card or of any of its four lookups.
            queryableEntities = queryableEntities.Where(p => p.ItemCardSerial == search.SrchQuickSearch
            || p.Name.Contains(search.SrchQuickSearch) || p.Arabic_Name.Contains(search.SrchQuickSearch)
            || p.NatureItem.Name.Contains(search.SrchQuickSearch) || p.NatureItem.Arabic_Name.Contains(search.SrchQuickSearch)
            || p.ItemCategory.Name.Contains(search.SrchQuickSearch) || p.ItemCategory.Arabic_Name.Contains(search.SrchQuickSearch)
            || p.ItemGroup.Name.Contains(search.SrchQuickSearch) || p.ItemGroup.Arabic_Name.Contains(search.SrchQuickSearch)
            || p.ItemType.Name.Contains(search.SrchQuickSearch) || p.ItemType.Arabic_Name.Contains(search.SrchQuickSearch)).AsQueryable();
            return queryableEntities;
        }

        public bool CheckSerialNoExistInCard(string itemCardSerial, int? itemCardCode)
        {
            // Excluding the given card code lets an edited card keep its own serial; a null code
            // checks all cards.
            return _context.ItemCard.Any(p=> p.ItemCardSerial == itemCardSerial 
                   && ( itemCardCode==null || p.ItemCardCode != itemCardCode));
        }

        public double GetItemCardUnitPrice(int itemCardCode, int itemUnitCode, int shownPrice)
        {
            var itemCardUnit = _context.ItemCardUnit.FirstOrDefault(p => p.ItemCardCode == itemCardCode && p.ItemUnitCode == itemUnitCode);
            // shownPrice 2 returns the sell price and 3 the purchase price; both need the
            // card-unit row to exist. Any other value returns 0.
            if(shownPrice == 2)
            {
                return itemCardUnit.SellPrice;
            }
            else if(shownPrice == 3)
            {
                return itemCardUnit.PurchasePrice;
            }


            return 0;
        }

        public ItemCardUnit GetItemCardUnit(int itemCardCode, int itemUnitCode)
        {
            var itemCardUnit = _context.ItemCardUnit.FirstOrDefault(p => p.ItemCardCode == itemCardCode && p.ItemUnitCode == itemUnitCode);
            return itemCardUnit;
        }

        public string GetNextSerialNo()
        {
            // Takes the card with the highest positive ItemCardCode, not the highest serial, and
            // builds the next serial from that card's serial.
            var item = _context.ItemCard.OrderBy(x => x.ItemCardCode).Where(x => x.ItemCardCode > 0).LastOrDefault();
            if (item == null)
            {
                // With no card having a positive code, numbering starts at "1".
                return "1";
            }
            string serialNo;
            try
            {
                // A numeric serial is incremented, so "41" gives "42"; a null serial converts to 0
                // and gives "1".
                serialNo = (Convert.ToInt32(item.ItemCardSerial)+1).ToString();
            }
            catch (Exception)
            {
                // A serial that is not a number gets the character "1" appended, so "A7" gives
                // "A71".
                serialNo = (item.ItemCardSerial + 1.ToString()).ToString();
            }
            return serialNo;
        }

        public List<string> GetItemCardSerialList()
        {
            // Returns every card's serial, unfiltered and in no guaranteed order.
            return _context.ItemCard.Select(p => p.ItemCardSerial).ToList();
        }

        public bool CheckSerialNoExist(string serialNo, int? itemCardCode)
        {
            // Uses the same rule as CheckSerialNoExistInCard: a null card code checks all cards,
            // and a given code excludes that card.
            return _context.ItemCard.Any(p => p.ItemCardSerial == serialNo && (itemCardCode==null || p.ItemCardCode != itemCardCode));
        }
    }
}
