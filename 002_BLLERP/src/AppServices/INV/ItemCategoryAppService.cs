/*
 * Reads, pages, saves and deletes item categories by using AutoMapper to turn DTOs into entities
 * for the category repository on the injected unit of work, and back again. Each write first
 * copies the caller-set LogData onto the unit of work, then stages the change and ends with one
 * Commit, whose return value is handed back. A lookup that finds nothing raises CustomException
 * with the category-not-exist resource text.
 */
using AutoMapper;
using DAL.ERP;
using DAL.ERP.Entities.INV;
using Models.ERP.INV;
using SST.Exceptions;
using SST.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
using Models.ERP.Resource;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.INV;

namespace BLL.ERP.AppServices.INV
{
    public class ItemCategoryAppService : IItemCategoryAppService, ILogData
    {
        /// <summary>
        /// Set by the caller before Save or Remove; it is read only at the start of those two
        /// methods, which push it onto the unit of work before staging anything.
        /// </summary>
        public LogData LogData { get; set; }

        private readonly IMapper _mapper = null;
        private readonly IUnitOfWork _unitOfWork = null;

        public ItemCategoryAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public ItemCategoryDto GetById(int id)
        {
            ItemCategory entity = _unitOfWork.ItemCategoryRepo.GetById(id);

            if (entity is not null)
                return _mapper.Map<ItemCategoryDto>(entity);
            else
                throw new CustomException(INVCommonRes.ItemCategoryNotExist);
        }

        public List<ItemCategoryDto> GetAll()
        {
            IEnumerable<ItemCategory> entities = _unitOfWork.ItemCategoryRepo.GetAll();

            return _mapper.Map<List<ItemCategoryDto>>(entities);
        }

        public PagingResult<ItemCategoryDto> GetAll(QuickSearchDto search)
        {
            PagingResult<ItemCategory> entities = _unitOfWork.ItemCategoryRepo.GetPaged(search);

            return _mapper.Map<PagingResult<ItemCategoryDto>>(entities);
        }

        public int Save(ItemCategoryDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            ItemCategory category = _mapper.Map<ItemCategoryDto, ItemCategory>(model);

            // An id of 0 means insert; any other id overwrites whatever key the mapped DTO
            // carried, so Edit targets the row with that id.
            if (id == 0)
                _unitOfWork.ItemCategoryRepo.Add(category);
            else
            {
                category.ItemCategoryCode = id;
                _unitOfWork.ItemCategoryRepo.Edit(category);
            }

            int result = _unitOfWork.Commit();

            // Copied after Commit so the caller's DTO carries the key, including one generated on
            // insert.
            model.ItemCategoryCode = category.ItemCategoryCode;

            return result;
        }

        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            // A missing category throws before anything is staged for removal, so Commit is never
            // reached.
            ItemCategory category = _unitOfWork.ItemCategoryRepo.GetById(id);
            if (category is null)
                throw new CustomException(INVCommonRes.ItemCategoryNotExist);
            _unitOfWork.ItemCategoryRepo.Remove(category);
            return _unitOfWork.Commit();
        }
    }
}
