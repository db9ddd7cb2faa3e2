/*
 * Declares the stocktaking contract: paged search, id lookup, item lines for a count, save and
 * remove.
 */
using DAL.ERP.Model;
using Models.ERP.INV;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP._IAppServices.INV
{
    public interface IStocktakingAppService:ILogData
    {
        PagingResult<StocktakingMasterDto> GetAll(SearchStocktakingModel search);
        /// <summary>
        /// isForDelete defaults to false; callers set it when loading a record for removal.
        /// </summary>
        StocktakingMasterDto GetById(int id, bool isForDelete = false);
        /// <summary>
        /// Store and date are required, and the four item filters are nullable.
        /// </summary>
        List<StocktakingDetailDto> GetItems(int storeCode, DateTime stocktakingDate, int? itemNatureCode, int? itemCategoryCode, int? itemGroupCode, int? itemTypeCode);
        /// <summary>
        /// Save takes only the master dto, with no separate id argument.
        /// </summary>
        int Save(StocktakingMasterDto model);
        int Remove(int id);
    }
}
