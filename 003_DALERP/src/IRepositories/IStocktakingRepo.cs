/*
 * Stocktaking repository contract: paged search, lookup of a header, and the item lines for a
 * store on a date, narrowed by optional nature, category, group and type codes.
 */
using DAL.ERP.Entities.INV;
using DAL.ERP.Model;
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;

namespace DAL.ERP.IRepositories
{
    public interface IStocktakingRepo<TStocktakingMaster> : IDisposable, IDomainRepository<TStocktakingMaster>
    {
        PagingResult<StocktakingMaster> GetPaged(SearchStocktakingModel search);
        /// <summary>
        /// The nullable return type tells callers to handle a null result.
        /// </summary>
        StocktakingMaster? GetById(int id);
        List<StocktakingDetail> GetItems(int storeCode, DateTime stocktakingDate, int? itemNatureCode, int? itemCategoryCode, int? itemGroupCode, int? itemTypeCode);
    }
}
