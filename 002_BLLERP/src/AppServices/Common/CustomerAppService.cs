/*
 * Manages customers, which are Person rows whose RowType is the customer value, and turns them
 * into PersonDto objects with AutoMapper. Reads go to PersonRepo and are mapped on the way out.
 * Writes check the DTO, set the customer row type, map it to the entity, stage an Add, Edit or
 * Remove, and end with one Commit. Before each write the LogData property is copied onto the unit
 * of work, so the caller sets it before calling Save or Remove.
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
    public class CustomerAppService : ICustomerAppService
    {
        #region Injection
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        /// <summary>
        /// Audit data for writes. Save and Remove hand this value to the unit of work before they
        /// commit.
        /// </summary>
        public LogData LogData { get; set; }

        public CustomerAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        #endregion

        #region GetById
        public PersonDto GetById(int id)
        {
            var model = _unitOfWork.PersonRepo.GetById(id);
            // In case If we want to fix the record to sync its group (Not commited to DB)
            if (model is not null && !model.AccountsChartCode.HasValue)
            {
                {
                    // Reads model.PersonGroup, so the repository must have loaded the group
                    // navigation for any customer that has no account of its own.
                    model.AccountsChartCode = model.PersonGroup.AccountsChartCode;
                }
            }

            if (model is not null)
                return _mapper.Map<PersonDto>(model);

            // Reached only when no row has this id, so callers get the localized not-exist message
            // instead of a null result.
            throw new SST.Exceptions.CustomException(INVCommonRes.CustomerNotExist);
        }
        #endregion

        #region GetAll
        public List<PersonDto> GetAll()
        {
            // Filters on the customer row type, the one Save sets.
            var model = _unitOfWork.PersonRepo.GetAll().Where(p => p.RowType == (int)PersonTypeEnum.Customer);
            var targetMethod = _mapper.Map<List<PersonDto>>(model);

            // Builds display text. With serial 105 and name Ali, the DTO name becomes "105 - Ali",
            // so these names no longer equal the stored values.
            targetMethod.ForEach(p =>
            {
                p.Name = p.PersonSerial + " - " + p.Name;
                p.Arabic_Name = p.PersonSerial + " - " + p.Arabic_Name;
            }
               );

            return targetMethod;
        }
        #endregion

        #region Save
        /// <summary>
        /// Creates the customer when id is 0 and otherwise overwrites the row with that id. It
        /// returns Commit's result and copies the entity key back into model.PersonCode.
        /// </summary>
        public int Save(PersonDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            // An empty contact list is rejected before any other rule is checked.
            if (model.PersonContactData.Count == 0)
                throw new SST.Exceptions.CustomException(INVCommonRes.CustomerShouldContianAtLeastOneContactData);


            // The receivable account and the advance payment account, when both are chosen, must differ.
            if (model.AccountsChartCode.HasValue && model.AccountsChartCode == model.AdvancePaymentsAccountChartCode)
                throw new SST.Exceptions.CustomException(INVCommonRes.AccountNoShouldnotEqualAdvancePaymentNo);

            // Passes model.PersonCode, not the id argument, together with the serial and the
            // customer type. The repository decides what counts as a clash.
            if (_unitOfWork.PersonRepo.CheckSerialNoExistInStore(model.PersonSerial, model.PersonCode, (int)PersonTypeEnum.Customer))
                throw new SST.Exceptions.CustomException(INVCommonRes.MsgCustomerCodeAlreadyExist);

            // Set before mapping, so the entity carries the customer type that GetAll and the
            // paged search filter on.
            model.RowType = (int)PersonTypeEnum.Customer;
            var dalModel = _mapper.Map<DAL.ERP.Entities.Person>(model);

            if (id == 0)
            {
                _unitOfWork.PersonRepo.Add(dalModel);
            }
            else
            {
                // The id argument replaces whatever PersonCode the DTO carried.
                dalModel.PersonCode = id;
                _unitOfWork.PersonRepo.Edit(dalModel);
            }

            var result = _unitOfWork.Commit();
            // Copied after Commit, so a key assigned during the save reaches the caller.
            model.PersonCode = dalModel.PersonCode;
            return result;
        }
        #endregion

        #region Remove
        /// <summary>
        /// Loads by id, throws the not-exist message if nothing is found, then stages the removal
        /// and commits. The row type of the loaded Person is not checked.
        /// </summary>
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var model = _unitOfWork.PersonRepo.GetById(id);

            if (model is null)
                throw new SST.Exceptions.CustomException(INVCommonRes.CustomerNotExist);
            _unitOfWork.PersonRepo.Remove(model);
            return _unitOfWork.Commit();
        }
        #endregion

        #region GetCustomer
        public PagingResult<PersonDto> GetCustomer(DAL.ERP.Model.Common.SearchPersonModel search)
        {
            // Overwrites any row type the caller set, so the repository only pages customers.
            search.SrchRowType = (int?)PersonTypeEnum.Customer;
            var custPageRes = _unitOfWork.PersonRepo.GetPerson(search);
            return _mapper.Map<PagingResult<PersonDto>>(custPageRes);
        }
        #endregion

        #region GetNextSerialNo
        public string GetNextSerialNo()
        {
            // The repository works out the next serial for the customer type only.
            return _unitOfWork.PersonRepo.GetNextSerialNo((int)PersonTypeEnum.Customer);
        }
        #endregion
    }
}
