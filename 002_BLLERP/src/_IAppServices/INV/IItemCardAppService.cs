/*
 * Declares the item card contract: reads and filtered lookups, save, remove, unit and price
 * queries, barcode lookup, paged and list search, next serial, and asynchronous Excel template and
 * import.
 */
using DAL.ERP.Model;
using Models.ERP.INV;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP._IAppServices.INV
{
    public interface IItemCardAppService : ILogData
    {
        ItemCardDto GetById(int id);
        List<ItemCardDto> GetAll();
        List<ItemCardDto> GetAllIncludeForGrid();
        /// <summary>
        /// All four filters are nullable, so callers may leave any of them unset.
        /// </summary>
        List<ItemCardDto> GetItemCarForRequest(int? srchNatureItemCode, int? srchItemCategoryCode, int? srchItemGroupCode, int? srchItemTypeCode);
        List<ItemCardDto> GetItemCardHaveBillMaterial();
        int Save(ItemCardDto model, int id = 0);
        int Remove(int id);
        List<ItemUnitDto> GetItemUnitByCard(int itemCardCode);
        /// <summary>
        /// Takes a list of codes and returns the matching cards in one call.
        /// </summary>
        List<ItemCardDto> GetItemCardsByCodesList(List<int> itemCardCodes);
        /// <summary>
        /// Returns the default unit as an int code, not as a unit dto.
        /// </summary>
        int GetDefaultItemUnitByCard(int itemCardCode);
        PagingResult<ItemCardDto> GetItemCard(SearchItemCardModel search);
        List<ItemCardListDto> GetItemCardListSearch(SearchItemCardModel search);
        string GetNextSerialNo();
        /// <summary>
        /// Resolves a barcode string to an ItemCardUnitBarCodeDto that ties card and unit together.
        /// </summary>
        ItemCardUnitBarCodeDto GetItemCardUnitByBarCode(string barCode);
        /// <summary>
        /// The price is chosen by card, unit and an int shownPrice argument, and is returned as a
        /// double.
        /// </summary>
        double GetItemCardUnitPrice(int itemCardCode, int itemUnitCode, int shownPrice);
        List<ItemCardListDto> GetItemCardByStoreCode(int storeCode);

        /// <summary>
        /// Only these two members return Task, so callers must await them, unlike the synchronous
        /// ImportFromFile on the safe, unit and journal type services.
        /// </summary>
        Task<ItemCardGetExcelTemplateDataDto> GetDataForExcelTemplate();
        /// <summary>
        /// Import returns a list of ItemCardExcelDataErrorsDto instead of an untyped object.
        /// </summary>
        Task<List<ItemCardExcelDataErrorsDto>> ImportFromFile(PostedFileDataDto fileData);
    }
}
