/*
 * Grants users access to inventory transaction types. For each type it records whether the user
 * has it, along with the ViewPrice and CanEdit flags. Reads return either a single privilege, the
 * types linked to a user, or every type marked with the user's selection and flags. Save replaces
 * all of a user's privileges and commits once, with the caller's LogData attached.
 */
using AutoMapper;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.INV;
using DAL.ERP;
using SST.Exceptions;
using System.Collections.Generic;
using detail = DAL.ERP.Entities.INV;
using ds = Models.ERP.INV;

namespace BLL.ERP.AppServices.INV
{
    public class TransactionTypeUserPrivilegeAppService : ITransactionTypeUserPrivilegeAppService, ILogData
    {
        public DAL.ERP.LogData LogData { get; set; }
        private readonly IMapper _mapper;
        readonly IUnitOfWork _unitOfWork;
        public TransactionTypeUserPrivilegeAppService(IUnitOfWork unitOfWork,
                                   IMapper mapper
                                   )
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public Models.ERP.INV.TransactionTypeUserPrivilegeDto Get(int transactionTypeCode, int userCode)
        {
            var TransactionType = _unitOfWork.TransactionTypeUserPrivilegeRepo.Get(transactionTypeCode, userCode);
            if (TransactionType != null)
            {
                return _mapper.Map<Models.ERP.INV.TransactionTypeUserPrivilegeDto>(TransactionType);
            }
            // Thrown when this type/user pair has no privilege row.
            throw new CustomException(Models.ERP.Resource.INVCommonRes.TransactionTypeUserPrivilegeNotExist);
        }

        public List<ds.TransactionTypeDto> GetTransactionTypeByUser(int userCode)
        {
            var entity = _unitOfWork.TransactionTypeUserPrivilegeRepo.GetTransactionTypeByUser(userCode);
            return _mapper.Map<List<ds.TransactionTypeDto>>(entity);
        }

        /// <summary>
        /// Returns every transaction type, not just the granted ones. A type is marked IsSelected
        /// when the user has a privilege row for its code, and ViewPrice and CanEdit are copied
        /// from that row. Types without a row get the default values for those fields.
        /// </summary>
        public List<ds.TransactionTypeDto> Get(int? userCode)
        {
            var repo = _unitOfWork.TransactionTypeRepo.GetAll();
            var list = _mapper.Map<List<ds.TransactionTypeDto>>(repo);
            var repo2 = _unitOfWork.TransactionTypeUserPrivilegeRepo.Get(userCode);
            foreach (var item in list)
            {
                item.IsSelected = repo2.Where(p => p.TransactionTypeCode == item.TransactionTypeCode.GetValueOrDefault()).Any();

                item.ViewPrice = repo2.Where(p => p.TransactionTypeCode == item.TransactionTypeCode.GetValueOrDefault()).Select(p=>p.ViewPrice).FirstOrDefault();

                item.CanEdit = repo2.Where(p => p.TransactionTypeCode == item.TransactionTypeCode.GetValueOrDefault()).Select(p => p.CanEdit).FirstOrDefault();
            }

            return list;
        }

        #region Actions
        /// <summary>
        /// Removes all of the user's rows first, then adds only the models marked IsSelected. If
        /// models is null or none are selected, the user ends up with no privileges after the
        /// commit.
        /// </summary>
        public int Save(List<Models.ERP.INV.TransactionTypeUserPrivilegeDto>? models, int userCode)
        {
            _unitOfWork.LogData = LogData;
            _unitOfWork.TransactionTypeUserPrivilegeRepo.Remove(userCode);
            if (models != null && models.Any(p => p.IsSelected))
            {
                var data = _mapper.Map<List<DAL.ERP.Entities.INV.TransactionTypeUserPrivilege>>(models.Where(x => x.IsSelected));
                _unitOfWork.TransactionTypeUserPrivilegeRepo.Add(data);
            }
            return _unitOfWork.Commit();
        }

        #endregion
    }
}
