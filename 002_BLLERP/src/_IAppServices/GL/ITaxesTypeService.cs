/*
 * Declares the taxes type contract: id lookup, paged and unpaged reads, list read, save, remove,
 * and a purchases-only list.
 */
using Models.ERP.GL;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP._IAppServices.GL
{
    public interface ITaxesTypeService:ILogData
    {
        TaxesTypeDto GetById(int id);
        PagingResult<TaxesTypeGridDto> GetAll(QuickSearchDto search);
        List<TaxesTypeDto> GetAll();
        List<TaxesTypeListDto> GetList();
        int Save(TaxesTypeDto model, int id = 0);
        int Remove(int id);
        /// <summary>
        /// Returns the same list dto as GetList, limited by its name to purchases.
        /// </summary>
        List<TaxesTypeListDto> GetTaxTypesForPurchases();
    }
}
