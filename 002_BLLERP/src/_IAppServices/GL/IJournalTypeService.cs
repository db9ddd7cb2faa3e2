/*
 * Declares the journal type contract: paged and unpaged reads, list read, lookup by code, save,
 * remove, next serial, and file import with a downloadable template.
 */
using Models.ERP.GL;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP._IAppServices.GL
{
    public interface IJournalTypeService : ILogData
    {
        PagingResult<JournalTypeDto> GetAll(QuickSearchDto search);
        List<JournalTypeDto> GetAll();
        List<JournalTypeListDto> GetList();
        JournalTypeDto GetById(int JournalTypeCode);
        int Save(JournalTypeDto model, int id = 0);
        int Remove(int id);
        string GetJournaNextSerialNo();
        /// <summary>
        /// Import takes the posted file data and returns an untyped object.
        /// </summary>
        object ImportFromFile(PostedFileDataDto fileData);
        /// <summary>
        /// Takes no arguments and returns the template file as PostedFileDataDto, the same type
        /// that import accepts.
        /// </summary>
        PostedFileDataDto DownloadTemplateFile();
    }
}
