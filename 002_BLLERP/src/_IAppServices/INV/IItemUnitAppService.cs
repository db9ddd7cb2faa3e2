/*
 * Declares the item unit contract: id lookup, unpaged and paged reads, save, remove, and file
 * import with a template.
 */
using Models.ERP.INV;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP._IAppServices.INV
{
    public interface IItemUnitAppService : ILogData
    {
        ItemUnitDto GetById(int id);
        List<ItemUnitDto> GetAll();

        PagingResult<ItemUnitDto> GetAll(QuickSearchDto search);
        int Save(ItemUnitDto model, int id = 0);
        int Remove(int id);
        /// <summary>
        /// Returns an untyped object, so callers must cast the result.
        /// </summary>
        object ImportFromFile(PostedFileDataDto fileData);
        PostedFileDataDto DownloadTemplateFile();
    }
}
