/*
 * Handles inventory transaction types. It reads single types, optionally filtered lists and paged
 * lists, and maps them to DTOs with AutoMapper. Saves and removes go through the unit of work's
 * repository and are committed with the caller's LogData attached. Predefined types are handled
 * differently from user-defined ones: an edit to a predefined type goes through a separate
 * repository path, and removing one is refused.
 */
using AutoMapper;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.INV;
using DAL.ERP;
using SST.ExtensionMethods.Paging;
using SST.Exceptions;
using detail = DAL.ERP.Entities.INV;
using ds = Models.ERP.INV;
using SharedKernel.Global.Dto;

namespace BLL.ERP.AppServices.INV
{
    public class TransactionTypeAppService : ITransactionTypeAppService, ILogData
    {
        public DAL.ERP.LogData LogData { get; set; }
        private readonly IMapper _mapper;
        readonly IUnitOfWork _unitOfWork;
        public TransactionTypeAppService(IUnitOfWork unitOfWork,
                                   IMapper mapper
                                   )
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public ds.TransactionTypeDto GetById(int id)
        {
            var TransactionType = _unitOfWork.TransactionTypeRepo.GetById(id);
            if (TransactionType != null)
            {
                return _mapper.Map<ds.TransactionTypeDto>(TransactionType);
            }
            // Thrown when no transaction type has this id.
            throw new CustomException(Models.ERP.Resource.INVCommonRes.TransactionTypeNotExist);
        }

        /// <summary>
        /// isNeedApprove is passed to the repository as a filter. An empty result gives an empty
        /// list here, while the paged overload below throws instead.
        /// </summary>
        public List<ds.TransactionTypeDto> GetAll(bool? isNeedApprove = null)
        {
            var repo = _unitOfWork.TransactionTypeRepo.GetAll(isNeedApprove);
            if (!repo.Any())
                return new List<ds.TransactionTypeDto>();
            return _mapper.Map<List<ds.TransactionTypeDto>>(repo);
        }

        public PagingResult<ds.TransactionTypeDto> GetAll(QuickSearchDto search)
        {
            var repo = _unitOfWork.TransactionTypeRepo.GetPaged(search);
            if (!repo.Items.Any())
            {
                throw new CustomException(Models.ERP.Resource.INVCommonRes.TransactionTypeNotExist);
            }
            return _mapper.Map<PagingResult<ds.TransactionTypeDto>>(repo);
        }

        #region Actions
        /// <summary>
        /// When id is 0 the type is added. Otherwise its code is set to id and the stored row's
        /// IsPredefined flag decides whether EditPredefined or Edit applies the change. The code is
        /// copied back to the model after the commit, and the commit result is returned.
        /// </summary>
        public int Save(ds.TransactionTypeDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            var TransactionType = _mapper.Map<ds.TransactionTypeDto, detail.TransactionType>(model);
            if (id == 0)
            {
                _unitOfWork.TransactionTypeRepo.Add(TransactionType);
            }
            else
            {
                TransactionType.TransactionTypeCode = id;
                
                if (_unitOfWork.TransactionTypeRepo.GetById(id).IsPredefined)
                {
                    _unitOfWork.TransactionTypeRepo.EditPredefined(TransactionType);
                }
                else
                {
                    _unitOfWork.TransactionTypeRepo.Edit(TransactionType);
                }
            }
            var res = _unitOfWork.Commit();
            model.TransactionTypeCode = TransactionType.TransactionTypeCode;
            return res;
        }



        /// <summary>
        /// The id must exist, and a predefined type cannot be removed; each case raises its own
        /// resource message.
        /// </summary>
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var TransactionType = _unitOfWork.TransactionTypeRepo.GetById(id) ?? throw new CustomException(Models.ERP.Resource.INVCommonRes.TransactionTypeNotExist);
            if(TransactionType.IsPredefined)
            {
                throw new CustomException(Models.ERP.Resource.INVCommonRes.TransactionTypeIsPredefinedCanNotModified);
            }
            _unitOfWork.TransactionTypeRepo.Remove(TransactionType);
            return _unitOfWork.Commit();
        }

        #endregion
    }
}
