/*
 * Besides the read, page, save and remove operations for units, builds a two-column Excel template
 * and imports units from a filled-in copy of it. DownloadTemplateFile writes the Name and
 * Arabic_Name headers in row 1. ImportFromFile accepts only .xlsx content, reads the first
 * worksheet through ValidateUploadFile from row 2 down, and adds every resulting unit in one
 * Commit. Remove turns a database update failure on commit into a related-data-exists error.
 */
using AutoMapper;
using DAL.ERP;
using DAL.ERP.Entities.INV;
using Models.ERP.INV;
using SST.Exceptions;
using SST.ExtensionMethods.Paging;
using OfficeOpenXml;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Resource;
using Models.ERP.Resource;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.INV;

namespace BLL.ERP.AppServices.INV
{
    public class ItemUnitAppService : IItemUnitAppService, ILogData
    {
        public LogData LogData { get; set; }

        private readonly IMapper _mapper = null;
        private readonly IUnitOfWork _unitOfWork = null;

        public ItemUnitAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public ItemUnitDto GetById(int id)
        {
            ItemUnit entity = _unitOfWork.ItemUnitRepo.GetById(id);

            if (entity is not null)
                return _mapper.Map<ItemUnitDto>(entity);
            else
                throw new CustomException(INVCommonRes.ItemUnitNotExist);
        }

        public List<ItemUnitDto> GetAll()
        {
            IEnumerable<ItemUnit> entities = _unitOfWork.ItemUnitRepo.GetAll();

            return _mapper.Map<List<ItemUnitDto>>(entities);
        }

        public PagingResult<ItemUnitDto> GetAll(QuickSearchDto search)
        {
            PagingResult<ItemUnit> entities = _unitOfWork.ItemUnitRepo.GetPaged(search);

            return _mapper.Map<PagingResult<ItemUnitDto>>(entities);
        }

        public int Save(ItemUnitDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            ItemUnit unit = _mapper.Map<ItemUnitDto, ItemUnit>(model);

            // 0 inserts; any other id is forced onto the mapped key before Edit, and the key is
            // copied back to the DTO after Commit.
            if (id == 0)
                _unitOfWork.ItemUnitRepo.Add(unit);
            else
            {
                unit.ItemUnitCode = id;
                _unitOfWork.ItemUnitRepo.Edit(unit);
            }

            int result = _unitOfWork.Commit();

            model.ItemUnitCode = unit.ItemUnitCode;

            return result;
        }

        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            // A missing unit throws before anything is staged for removal.
            ItemUnit category = _unitOfWork.ItemUnitRepo.GetById(id) 
                                ?? throw new CustomException(INVCommonRes.ItemUnitNotExist);
            _unitOfWork.ItemUnitRepo.Remove(category);
            // The removal only hits the database here, so a failure linked to the deletion
            // surfaces at Commit. The exception is matched by type name: a DbUpdateException
            // becomes the related-data-exists error, while any other exception falls through and
            // the method returns 0.
            try
            {
                return _unitOfWork.Commit();
            }
            catch (Exception e)
            {
                if (e.GetType().Name.Equals("DbUpdateException", StringComparison.CurrentCultureIgnoreCase))
                    throw new CustomException(CommonRes.RelatedDataExists);
            }
            return 0;
        }

        public object ImportFromFile(PostedFileDataDto fileData)
        {
            // ToLower makes the check case-insensitive, so .XLSX passes, while .xls or .csv is
            // rejected before the bytes are read.
            if (fileData.FileExtension.ToLower() != ".xlsx")
                throw new CustomException(CommonRes.InvalidFileExtension);

            using var stream = new MemoryStream(fileData.FileContent);
            using var package = new ExcelPackage(stream);
            ExcelWorksheet worksheet = package.Workbook.Worksheets[0];

            // Every imported row gets the same creator and creation date, taken from the posted
            // file's audit data.
            List<ItemUnitDto> unitDtos = ValidateUploadFile(worksheet, fileData.Audit.CreatedBy, fileData.Audit.CreationDate);

            var entities = _mapper.Map<List<ItemUnit>>(unitDtos);

            // All rows are added in one call and saved by a single Commit; an empty list still
            // reaches Commit, and the method returns true boxed as object.
            _unitOfWork.ItemUnitRepo.Add(entities);
            _unitOfWork.Commit();

            return true;
        }

        public List<ItemUnitDto> ValidateUploadFile(ExcelWorksheet worksheet, int createdBy, DateTime creationDate)
        {
            var unitDtos = new List<ItemUnitDto>();
            // Row 1 holds the headers written by DownloadTemplateFile, so data starts at row 2 and
            // runs to the last used row. Example: rows 2 to 4 with row 3 missing its Arabic name
            // yield two DTOs.
            for (int rowIt = 2; rowIt <= worksheet.Dimension.End.Row; rowIt++)
            {
                var name = worksheet.Cells[rowIt, 1].Text;
                var arabicName = worksheet.Cells[rowIt, 2].Text;
                // A row with either cell empty is skipped and not reported.
                if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(arabicName))
                {
                    unitDtos.Add(new ItemUnitDto
                    {
                        Name = name,
                        Arabic_Name = arabicName,
                        Audit = CreateModifyDto.CreateFactory(createdBy, creationDate)
                    });
                }
            }

            return unitDtos;
        }

        public PostedFileDataDto DownloadTemplateFile()
        {
            ExcelPackage.LicenseContext = LicenseContext.Commercial;
            using var package = new ExcelPackage(new MemoryStream());
            ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("Units");
            worksheet.Cells["A1"].Value = "Name";
            worksheet.Cells["B1"].Value = "Arabic_Name";

            package.Save();

            // The bytes are read after Save and sent with the .xlsx extension that ImportFromFile
            // checks for on the way back in.
            return new PostedFileDataDto
            {
                FileExtension = ".xlsx",
                FileContent = package.GetAsByteArray()
            };
        }
    }
}
