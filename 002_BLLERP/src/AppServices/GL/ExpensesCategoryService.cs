/*
 * Serves expense categories: reads fetch entities through the unit of work's repository and map
 * them to DTOs with AutoMapper, and lookups that find nothing throw a CustomException carrying the
 * not-exist message. Writes first hand LogData to the unit of work, then change the repository,
 * and then call Commit, whose result they return.
 */
using AutoMapper;
using DAL.ERP;
using DAL.ERP.Entities.GL;
using Models.ERP.GL;
using Models.ERP.Resource;
using OfficeOpenXml;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP.AppServices.GL
{
    public class ExpensesCategoryService : _IAppServices.GL.IExpensesCategoryService, _IAppServices.ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        public LogData LogData { get; set; }

        public ExpensesCategoryService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;

            // EPPlus reads this static license setting before any ExcelPackage is used, so it
            // applies process-wide.
            ExcelPackage.LicenseContext = LicenseContext.Commercial;
        }

        public ExpensesCategoryDto GetById(int id)
        {
            var entity = _unitOfWork.ExpensesCategoryRepo.GetById(id);
            if (entity != null)
            {
                return _mapper.Map<ExpensesCategoryDto>(entity);
            }
            else
                throw new SST.Exceptions.CustomException(GLCommonRes.NotExistdata);
        }

        public PagingResult<ExpensesCategoryDto> GetAll(SharedKernel.Global.Dto.QuickSearchDto search)
        {
            var entities = _unitOfWork.ExpensesCategoryRepo.GetPaged(search);

            // An empty page is reported as missing data instead of being returned as an empty
            // result.
            if (entities.Items == null || !entities.Items.Any())
            {
                throw new SST.Exceptions.CustomException(GLCommonRes.NotExistdata);
            }

            return _mapper.Map<PagingResult<ExpensesCategoryDto>>(entities);
        }

        public List<ExpensesCategoryDto> GetAll()
        {
            var entities = _unitOfWork.ExpensesCategoryRepo.GetAll();

            if (entities == null || !entities.Any())
            {
                throw new SST.Exceptions.CustomException(GLCommonRes.NotExistdata);
            }

            return _mapper.Map<List<ExpensesCategoryDto>>(entities);
        }

        public List<ExpensesCategoryListDto> GetList()
        {
            // Unlike GetAll, this returns an empty list without throwing; sorting the bool
            // descending puts default items first.
            var entities = _unitOfWork.ExpensesCategoryRepo.GetAll().OrderByDescending(p => p.IsDefault);
            return _mapper.Map<List<ExpensesCategoryListDto>>(entities);
        }

        public int Save(ExpensesCategoryDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;

            var entity = _mapper.Map<ExpensesCategoryDto, ExpensesCategory>(model);

            // The reset runs before Add or Edit, and goes into the same Commit.
            if (model.IsDefault)
            {
                _unitOfWork.ExpensesCategoryRepo.ResetIsDefault();
            }

            // Zero means insert; otherwise the id argument overrides the model's key, so
            // Save(model, 5) edits record 5.
            if (id == 0)
            {
                _unitOfWork.ExpensesCategoryRepo.Add(entity);
            }
            else
            {
                entity.ExpensesCategoryCode = id;
                _unitOfWork.ExpensesCategoryRepo.Edit(entity);
            }

            var result = _unitOfWork.Commit();
            // Copies the key back after Commit so the caller's model carries the code of a newly
            // inserted record.
            model.ExpensesCategoryCode = entity.ExpensesCategoryCode;
            return result;
        }

        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;

            var entity = _unitOfWork.ExpensesCategoryRepo.GetById(id);
            if (entity == null)
            {
                throw new SST.Exceptions.CustomException(GLCommonRes.NotExistdata);
            }

            _unitOfWork.ExpensesCategoryRepo.Remove(entity);
            return _unitOfWork.Commit();
        }

        public bool CheckIfThereIsOtherDefaultItem(int? expensesCategoryCode)
        {
            // Pass-through with no mapping or commit.
            return _unitOfWork.ExpensesCategoryRepo.CheckIfThereIsOtherDefaultItem(expensesCategoryCode);
        }
    }
}
