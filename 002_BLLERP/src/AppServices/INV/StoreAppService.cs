/*
 * Serves store records through a unit of work, with AutoMapper converting between Store entities
 * and StoreDto. Reads fetch from the store repository and map the result. Save and Remove first
 * copy the caller-set LogData onto the unit of work, then change the repository and return the
 * commit result.
 */
using AutoMapper;
using DAL.ERP;
using Models.ERP.INV;
using Models.ERP.Resource;
using SST.ArchitectureBase;
using SST.Exceptions;
using System.Collections.Generic;

namespace BLL.ERP.AppServices.INV
{
	public class StoreAppService : _IAppServices.INV.IStoreAppService, _IAppServices.ILogData
	{
		private readonly IMapper _mapper;
		private readonly IUnitOfWork _unitOfWork;

		public StoreAppService(IUnitOfWork unitOfWork, IMapper mapper)
		{
			this._unitOfWork = unitOfWork;
			this._mapper = mapper;
		}
		public DAL.ERP.LogData LogData { get; set; }
        public StoreDto GetById(int id)
		{

			var store = _unitOfWork.StoreRepo.GetById(id);
			if (store is null)
				throw new CustomException(INVCommonRes.StoreNotExist);

			return _mapper.Map<StoreDto>(store);
		}


		public List<StoreDto> GetAll()
		{
			var Store = _unitOfWork.StoreRepo.GetAll();
			return _mapper.Map<List<StoreDto>>(Store);
		}

		public int Save(StoreDto model, int id = 0)
		{
			// LogData has to be set on the service before Save is called, because it is handed to
			// the unit of work ahead of the commit.
			_unitOfWork.LogData = LogData;

			var store = _mapper.Map<StoreDto, DAL.ERP.Entities.INV.Store>(model);
			// A null or non-positive ParentId skips the parent lookup, so 0 acts as no parent.
			if (store.ParentId != null)
				if (store.ParentId.Value > 0)
					if (_unitOfWork.StoreRepo.GetById(store.ParentId.Value) is null)
						throw new CustomException(INVCommonRes.ParentNotExistInStore);
			if (_unitOfWork.StoreRepo.CheckSerialNoExistInStore(model.StoreSerial, model.StoreCode, model.ParentId))
				throw new CustomException(INVCommonRes.MsgStoreCodeAlreadyExist);

			// With id 0 the store is inserted. Any other id overwrites StoreCode before Edit, so
			// id 7 edits the store with code 7.
			if (id == 0)
				_unitOfWork.StoreRepo.Add(store);
			else
			{
				store.StoreCode = id;
				_unitOfWork.StoreRepo.Edit(store);
			}

			var t = _unitOfWork.Commit();
			// The store's code is written back into the caller's model after the commit.
			model.StoreCode = store.StoreCode;

			return t;
		}

		public int Remove(int id)
		{
			_unitOfWork.LogData = LogData;
			var store = _unitOfWork.StoreRepo.GetById(id);
            if (store is null)
                throw new CustomException(INVCommonRes.StoreNotExist);
            _unitOfWork.StoreRepo.Remove(store);
            var t = _unitOfWork.Commit();
			return t;
		}

		public string GetNextSerialNo(int? parentId)
		{
			return _unitOfWork.StoreRepo.GetNextSerialNo(parentId);
		}
	}
}
