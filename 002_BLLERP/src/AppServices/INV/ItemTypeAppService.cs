/*
 * Manages item types the same way the group service handles groups. AutoMapper converts DTOs, the
 * type repository on the unit of work stages changes, and one Commit ends each write. Save
 * validates a positive parent id against existing types, and Remove blocks a type that an item
 * card still refers to.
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
    public class ItemTypeAppService : IItemTypeAppService, ILogData
    {
        public LogData LogData { get; set; }

        private readonly IMapper _mapper = null;
        private readonly IUnitOfWork _unitOfWork = null;

        public ItemTypeAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public ItemTypeDto GetById(int id)
        {
            ItemType entity = _unitOfWork.ItemTypeRepo.GetById(id);

            if (entity is not null)
                return _mapper.Map<ItemTypeDto>(entity);
            else
                throw new CustomException(INVCommonRes.ItemTypeNotExist);
        }

        public List<ItemTypeDto> GetAll()
        {
            IEnumerable<ItemType> entities = _unitOfWork.ItemTypeRepo.GetAll();

            return _mapper.Map<List<ItemTypeDto>>(entities);
        }

        public int Save(ItemTypeDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            ItemType category = _mapper.Map<ItemTypeDto, ItemType>(model);
            // ParentId null, 0 or negative passes without a lookup; a positive value must match an
            // existing type, or the parent-not-exist error is raised before any add or edit is
            // staged.
            if (category.ParentId is not null)
            {
                if (category.ParentId > 0)
                    if (_unitOfWork.ItemTypeRepo.GetById(category.ParentId.GetValueOrDefault()) is null)
                        throw new CustomException(INVCommonRes.ParentNotExistInItemType);
            }

            // id 0 adds a new type; any other id is forced onto the mapped key so Edit overwrites
            // that row.
            if (id == 0)
                _unitOfWork.ItemTypeRepo.Add(category);
            else
            {
                category.ItemTypeCode = id;
                _unitOfWork.ItemTypeRepo.Edit(category);
            }

            int result = _unitOfWork.Commit();

            // After Commit the key is copied back so the caller's DTO holds the code of the saved
            // row.
            model.ItemTypeCode = category.ItemTypeCode;

            return result;
        }

        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            ItemType category = _unitOfWork.ItemTypeRepo.GetById(id);
            if (category is null)
                throw new CustomException(INVCommonRes.ItemTypeNotExist);
            // Checked only after the type is known to exist, so each failure gets its own message.
            if (_unitOfWork.ItemCardRepo.ItemTypeExistInCard(id))
                throw new CustomException(INVCommonRes.ItemTypeExistRelatedToItemCard);

            _unitOfWork.ItemTypeRepo.Remove(category);
            return _unitOfWork.Commit();
        }
    }
}
