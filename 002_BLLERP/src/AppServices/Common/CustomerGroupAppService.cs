/*
 * Manages customer groups, which are PersonGroup rows tagged with the customer row type, and maps
 * them to and from PersonGroupDto. Each write copies LogData onto the unit of work, stages an Add,
 * Edit or Remove on PersonGroupRepo and commits once. An edit that changes a group's account is
 * refused while customers still point at the group. That rule reads the Person rows written by the
 * customer service.
 */
using AutoMapper;
using BLL.ERP._IAppServices.Common;
using DAL.ERP;
using Models.ERP.Common;
using Models.ERP.Resource;
using SharedKernel.ERP;
using SharedKernel.Global.Entities;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP.AppServices.Common
{
    public class CustomerGroupAppService : ICustomerGroupAppService
    {
        #region Injection
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        public LogData LogData { get; set; }

        public CustomerGroupAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        #endregion

        #region GetById
        public PersonGroupDto GetById(int id)
        {
            var model = _unitOfWork.PersonGroupRepo.GetById(id);
            if (model is not null)
                return _mapper.Map<PersonGroupDto>(model);

            throw new SST.Exceptions.CustomException(INVCommonRes.CustomerGroupNotExist);
        }
        #endregion

        #region GetAll
        /// <summary>
        /// Paged list. The row type in search is forced to customer, replacing any value the caller
        /// gave.
        /// </summary>
        public PagingResult<PersonGroupDto> GetAll(DAL.ERP.Model.Common.SearchPersonModel search)
        {
            search.SrchRowType = (int)PersonTypeEnum.Customer;
            var targetMethod = _unitOfWork.PersonGroupRepo.GetPaged(search);
            return _mapper.Map<PagingResult<PersonGroupDto>>(targetMethod);
        }
        #endregion

        #region
        /// <summary>
        /// Unpaged list of every group with the customer row type.
        /// </summary>
        public List<PersonGroupDto> GetAll()
        {
            var targetMethod = _unitOfWork.PersonGroupRepo.GetAll();

            targetMethod = targetMethod.Where(p => p.RowType == (int)PersonTypeEnum.Customer);


            return _mapper.Map<List<PersonGroupDto>>(targetMethod);
        }
        #endregion

        #region Save
        /// <summary>
        /// Adds the group when id is 0 and otherwise edits the group with that id. It returns
        /// Commit's result and copies the key back onto model.PersonGroupCode.
        /// </summary>
        public int Save(PersonGroupDto model, int id = 0)
        {
            model.RowType = (int)PersonTypeEnum.Customer;
            _unitOfWork.LogData = LogData;
            var dalModel = _mapper.Map<DAL.ERP.Entities.PersonGroup>(model);
            if (id == 0)
                _unitOfWork.PersonGroupRepo.Add(dalModel);
            else
            {
                // GetById throws the not-exist message for an unknown id. Example: group 4 moves
                // from account 1100 to 1200 while a customer has PersonGroupCode 4, so the edit
                // fails; with no such customer it goes through.
                if (GetById(id).AccountsChartCode != dalModel.AccountsChartCode && _unitOfWork.PersonRepo.GetAll().Any(p => p.RowType == (int)PersonTypeEnum.Customer && p.PersonGroupCode == id))
                    throw new SST.Exceptions.CustomException(INVCommonRes.CustomerGroupCannotChangeAccountsChartCode);

                dalModel.PersonGroupCode = id;
                _unitOfWork.PersonGroupRepo.Edit(dalModel);
            }

            var result = _unitOfWork.Commit();
            model.PersonGroupCode = dalModel.PersonGroupCode;
            return result;
        }
        #endregion

        #region Remove
        /// <summary>
        /// Loads the group by id, throws the not-exist message if it is missing, then removes it
        /// and commits.
        /// </summary>
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var model = _unitOfWork.PersonGroupRepo.GetById(id);

            if (model is null)
                throw new SST.Exceptions.CustomException(INVCommonRes.CustomerGroupNotExist);
            _unitOfWork.PersonGroupRepo.Remove(model);
            return _unitOfWork.Commit();
        }
        #endregion

        /// <summary>
        /// Asks the repository for the groups of the customer row type, while the unpaged GetAll
        /// filters the full group set itself.
        /// </summary>
        public List<PersonGroupDto> GetCustomerGroups()
        {
            var model = _unitOfWork.PersonGroupRepo.GetPersonGroupByRowType((int)PersonTypeEnum.Customer);
            return _mapper.Map<List<PersonGroupDto>>(model);
        }
    }
}
