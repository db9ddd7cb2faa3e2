/*
 * Declares the safe contract: id lookup, paged and unpaged reads, list read, save, remove, file
 * import with a template, and a safe balance query.
 */
using SST.ExtensionMethods.Paging;
using Models.ERP.GL;
using SharedKernel.Global.Dto;

namespace BLL.ERP._IAppServices.GL
{
    public interface ISafeService : ILogData
    {
        SafeDto GetById(int id);
        /// <summary>
        /// Paging here is driven by SafeSearchModel, not the QuickSearchDto that the other paged
        /// GetAll overloads take.
        /// </summary>
        PagingResult<SafeDto> GetAll(DAL.ERP.Model.SafeSearchModel search);
        List<SafeDto> GetAll();
        List<SafeListDto> GetList();
        int Save(SafeDto model, int id = 0);
        int Remove(int id);
        object ImportFromFile(PostedFileDataDto fileData);
        PostedFileDataDto DownloadTemplateFile();
        /// <summary>
        /// The balance is returned as a double for one safe code.
        /// </summary>
        double GetSafeBalance(int safeCode);
    }
}
