/*
 * Declares the item category contract: id lookup, unpaged and paged reads by QuickSearchDto, save
 * and remove.
 */
using Models.ERP.INV;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP._IAppServices.INV
{
    public interface IItemCategoryAppService:ILogData
    {
        ItemCategoryDto GetById(int id);
        List<ItemCategoryDto> GetAll();
        PagingResult<ItemCategoryDto> GetAll(QuickSearchDto search);
        int Save(ItemCategoryDto model, int id = 0);
        int Remove(int id);
    }
}
