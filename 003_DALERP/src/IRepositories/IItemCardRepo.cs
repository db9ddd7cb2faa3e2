/*
 * Item card repository contract covering cards, their units and unit bar codes. It provides bulk
 * add, queries by filter, by store or by bill of materials, checks that a serial or bar code
 * already exists, unit and bar-code lookups, unit prices, and checks of whether a group or type is
 * used by a card.
 */
using DAL.ERP.Entities.INV;
using DAL.ERP.Model;
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.ERP.IRepositories
{
    public interface IItemCardRepo<TItemCard> : IDisposable, IDomainRepository<TItemCard>
    {
        /// <summary>
        /// AddRange, FindBy, GetByIds, GetItemCard and GetItemCardList work with the concrete
        /// ItemCard entity, not with TItemCard.
        /// </summary>
        void AddRange(List<ItemCard> entities);
        /// <summary>
        /// Takes a list of bar codes, so a single call can cover all the bar codes of a card.
        /// </summary>
        bool CheckBarCodeExistInCard(List<string> barCodes, int? itemCardCode);
        bool CheckSerialNoExist(string serialNo, int? itemCardCode);
        bool CheckSerialNoExistInCard(string itemCardSerial, int? itemCardCode);
        bool CheckUnitExistInCard(int itemCardCode, int itemUnitCode);
        /// <summary>
        /// The result is an IQueryable, so callers can add further filters before the query is
        /// enumerated.
        /// </summary>
        IQueryable<ItemCard> FindBy(System.Linq.Expressions.Expression<Func<ItemCard, bool>> predicate);
        IEnumerable<TItemCard> GetAll(bool isAll = true);
        IEnumerable<TItemCard> GetAllIncludeForGrid();
        TItemCard GetById(int id);
        List<ItemCard> GetByIds(List<int> codesList);
        int GetDefaultItemUnitByCard(int itemCardCode);
        PagingResult<ItemCard> GetItemCard(SearchItemCardModel search);
        IEnumerable<TItemCard> GetItemCardByStoreCode(int storeCode);
        IEnumerable<TItemCard> GetItemCardForRequest(int? srchNatureItemCode, int? srchItemCategoryCode, int? srchItemGroupCode, int? srchItemTypeCode);
        IEnumerable<TItemCard> GetItemCardHaveBillMaterial();
        List<ItemCard> GetItemCardList(SearchItemCardModel search);
        List<string> GetItemCardSerialList();
        ItemCardUnit GetItemCardUnit(int itemCardCode, int itemUnitCode);
        ItemCardUnitBarCode GetItemCardUnitByBarCode(string barCode);
        List<ItemCardUnit> GetItemCardUnitByItemCode(int itemCardCode);
        string GetNextSerialNo();
        List<ItemUnit> GetItemUnitByCard(int itemCardCode);
        /// <summary>
        /// The price is selected by card code, unit code and the int shownPrice argument, and it
        /// comes back as a double.
        /// </summary>
        double GetItemCardUnitPrice(int itemCardCode, int itemUnitCode, int shownPrice);
        bool ItemGroupExistInCard(int itemGroupCode);
        bool ItemTypeExistInCard(int itemTypeCode);
    }
}
