/*
 * Manages item groups through the group repository on the unit of work, with AutoMapper converting
 * between DTOs and entities. Save checks that a positive parent id names an existing group before
 * adding or editing. Remove refuses a group that an item card still uses. Both writes set LogData
 * on the unit of work first and finish with a single Commit whose result is returned.
 */
using AutoMapper;
using DAL.ERP;
using DAL.ERP.Entities.INV;
using Models.ERP.INV;
using SST.Exceptions;
using Models.ERP.Resource;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.INV;

namespace BLL.ERP.AppServices.INV
{
    public class ItemGroupAppService : IItemGroupAppService, ILogData
    {
        public LogData LogData { get; set; }

        private readonly IMapper _mapper = null;
        private readonly IUnitOfWork _unitOfWork = null;

        public ItemGroupAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public ItemGroupDto GetById(int id)
        {
            ItemGroup entity = _unitOfWork.ItemGroupRepo.GetById(id);

            if (entity is not null)
                return _mapper.Map<ItemGroupDto>(entity);
            else
                throw new CustomException(INVCommonRes.ItemGroupNotExist);
        }

        public List<ItemGroupDto> GetAll()
        {
            IEnumerable<ItemGroup> entities = _unitOfWork.ItemGroupRepo.GetAll();

            return _mapper.Map<List<ItemGroupDto>>(entities);
        }

        public int Save(ItemGroupDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            ItemGroup category = _mapper.Map<ItemGroupDto, ItemGroup>(model);
            // A null, zero or negative ParentId skips the lookup and is saved as given. Only a
            // positive value is looked up: with ParentId 5, group 5 must exist or the
            // parent-not-exist error is thrown before anything is staged.
            if (category.ParentId is not null)
            {
                if (category.ParentId > 0)
                    if (_unitOfWork.ItemGroupRepo.GetById(category.ParentId.GetValueOrDefault()) is null)
                        throw new CustomException(INVCommonRes.ParentNotExistInItemGroup);
            }

            // id 0 adds a new group; otherwise the id replaces the mapped key so Edit updates that
            // row.
            if (id == 0)
                _unitOfWork.ItemGroupRepo.Add(category);
            else
            {
                category.ItemGroupCode = id;
                _unitOfWork.ItemGroupRepo.Edit(category);
            }

            int result = _unitOfWork.Commit();

            // Writes the key back onto the caller's DTO after Commit, so an insert reports its new
            // code.
            model.ItemGroupCode = category.ItemGroupCode;

            return result;
        }

        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            ItemGroup category = _unitOfWork.ItemGroupRepo.GetById(id);
            if (category is null)
                throw new CustomException(INVCommonRes.ItemGroupNotExist);
            // Runs after the existence test, so a missing group reports not-exist rather than the
            // item-card error.
            if (_unitOfWork.ItemCardRepo.ItemGroupExistInCard(id))
                throw new CustomException(INVCommonRes.ItemGroupRelatedToItemCard);

            _unitOfWork.ItemGroupRepo.Remove(category);
            return _unitOfWork.Commit();
        }
    }
}
