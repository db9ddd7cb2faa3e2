/*
 * Links inventory stores to users. It reads single privileges, the lists of store and user ids,
 * and the stores a user may access. It saves a user's privileges by replacing all of them inside
 * one unit-of-work commit, with the caller's LogData attached.
 */
using AutoMapper;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.INV;
using DAL.ERP;
using SST.Exceptions;
using System.Collections.Generic;

namespace BLL.ERP.AppServices.INV
{
    public class StoreUserPrivilegeAppService : IStoreUserPrivilegeAppService, ILogData
    {
        public DAL.ERP.LogData LogData { get; set; }
        private readonly IMapper _mapper;
        readonly IUnitOfWork _unitOfWork;
        public StoreUserPrivilegeAppService(IUnitOfWork unitOfWork,
                                   IMapper mapper
                                   )
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public Models.ERP.INV.StoreUserPrivilegeDto Get(int storeCode, int userCode)
        {
            var store = _unitOfWork.StoreUserPrivilegeRepo.Get(storeCode, userCode);
            if (store != null)
            {
                return _mapper.Map<Models.ERP.INV.StoreUserPrivilegeDto>(store);
            }
            // Thrown when this store/user pair has no privilege row.
            throw new CustomException(Models.ERP.Resource.INVCommonRes.StoreUserPrivilegeNotExist);
        }

        public List<int> GetStoreUserIdz(int storeCode)
        {
            return _unitOfWork.StoreUserPrivilegeRepo.GetStoreUserIdz(storeCode);
        }

        public List<int> GetStoreIdz(int userCode)
        {
            return _unitOfWork.StoreUserPrivilegeRepo.GetStoreIdz(userCode);
        }

        /// <summary>
        /// Loads every store and keeps only those whose code is in the user's privileged store ids.
        /// A null userCode is looked up as 0.
        /// </summary>
        public List<Models.ERP.INV.StoreDto> Get(int? userCode)
        {
            var repo = _unitOfWork.StoreRepo.GetAll();
            var list = _mapper.Map<List<Models.ERP.INV.StoreDto>>(repo);
            var storeIdz = _unitOfWork.StoreUserPrivilegeRepo.GetStoreIdz(userCode.GetValueOrDefault());
            return list.Where(p => storeIdz.Contains(p.StoreCode.GetValueOrDefault())).ToList();
        }


        #region Actions
        /// <summary>
        /// Replace-all save: all of the user's existing rows are removed, then the mapped list is
        /// added, and both changes go through a single Commit. The rows are mapped from models as
        /// given, so the user code they carry comes from the DTOs, not from userCode.
        /// </summary>
        public int Save(List<Models.ERP.INV.StoreUserPrivilegeDto> models, int userCode)
        {
            _unitOfWork.LogData = LogData;
            _unitOfWork.StoreUserPrivilegeRepo.Remove(userCode);
            var data = _mapper.Map<List<DAL.ERP.Entities.INV.StoreUserPrivilege>>(models);
            _unitOfWork.StoreUserPrivilegeRepo.Add(data);
            return _unitOfWork.Commit();
        }

        #endregion
    }
}
