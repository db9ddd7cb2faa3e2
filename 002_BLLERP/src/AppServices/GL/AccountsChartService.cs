/*
 * Serves chart-of-accounts reads and writes over a unit of work, mapping entities to DTOs with
 * AutoMapper. Save asks GetNextAccountsChartSerialNo for the level, serial and follow list implied
 * by the parent, checks the serial and cost center, then the parent and children rules, and only
 * then adds or edits and commits. Remove checks existence and children before deleting. The other
 * lookups project accounts into "serial - name" lists, or pick the entity list that matches an
 * account's category. Names are shown in Arabic or not according to the current request language.
 */
using AutoMapper;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.GL;
using DAL.ERP;
using Models.ERP.GL;
using SharedKernel.ERP;
using SST.Exceptions;
using Models.ERP.Resource;
using SharedKernel.Global;
using DAL.ERP.Entities.GL;

namespace BLL.ERP.AppServices.GL
{
    /// <summary>
    /// Application service for the chart of accounts. The level, serial number and follow list of
    /// a new account are worked out from its parent, never taken from the caller; only a root
    /// account keeps the follow list it is sent.
    /// </summary>
    public class AccountsChartService : IAccountsChartService, ILogData
    {

        #region Injection
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        /// <summary>
        /// Copied onto the unit of work at the start of Remove and Save, so the unit of work holds
        /// it when Commit runs.
        /// </summary>
        public LogData LogData { get; set; }

        public AccountsChartService(IMapper mapper, IUnitOfWork unitOfWork)
        {
            _mapper = mapper;
            _unitOfWork = unitOfWork;
        }
        #endregion

        #region Actions
        public List<AccountsChartGridDto> GetAll()
        {
        // The deepest level is the one with the highest AccountsChartLevelSerial. With levels of
        // serial 1, 2 and 3, accounts on level 3 get IsAddAllowed false and all others get true,
        // because nothing can be added below the last level.
        var  lastLevel= _unitOfWork.AccountsChartLevelRepo.GetAll().OrderBy(p => p.AccountsChartLevelSerial).LastOrDefault();
            var datalist = _unitOfWork.AccountsChartRepo.GetAll();
        var list=  _mapper.Map<List<AccountsChartGridDto>>(datalist);
            list.ForEach(p => p.IsAddAllowed = p.AccountsChartLevelCode != lastLevel.AccountsChartLevelCode);
            return list;
        }

        public List<AccountsChartListDto> GetList()
        {
            var datalist = _unitOfWork.AccountsChartRepo.GetAll();
            return _mapper.Map<List<AccountsChartListDto>>(datalist);
        }
        public AccountsChartDto GetById(int AccountsChartCode)
        {
            // A missing account throws instead of returning null, so callers never receive an
            // empty DTO.
            var data = _unitOfWork.AccountsChartRepo.GetById(AccountsChartCode) ?? throw new CustomException(GLCommonRes.NotExistdata);
            var result = _mapper.Map<AccountsChartDto>(data);
            // AccountsChartLevelName is not mapped from the entity. It is looked up here, only
            // when the account has a level.
            if (data.AccountsChartLevelCode.HasValue)
            {
                var level = _unitOfWork.AccountsChartLevelRepo.GetById((int)data.AccountsChartLevelCode);
                result.AccountsChartLevelName = HeaderDataProperties.IsCurrentLanguageArabic ? level.Arabic_Name : level.Name;
            }
            return result;

        }
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            // The existence and children checks run before the repository Remove, so a blocked
            // delete throws before anything is staged or committed.
            var entity = CheckDeleteValidations(id);
            _unitOfWork.AccountsChartRepo.Remove(entity);
            // Returns whatever Commit returns; the caller gets no other result from the delete.
            return _unitOfWork.Commit();
        }
        public int Save(AccountsChartDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            // The entity is mapped before the model is overwritten below. A new account is mapped
            // again from the model so it stores the recomputed values; an edit keeps the values sent.
            var entity = _mapper.Map<AccountsChartDto, AccountsChart>(model);
            // The checks below run against the level, follow list and serial worked out from
            // ParentId. A root account has no parent to take a follow list from, so it keeps its own.
            var lastOneDto = GetNextAccountsChartSerialNo(model.ParentId);
            model.AccountsChartLevelCode = lastOneDto.AccountsChartLevelCode;
            if (model.ParentId.HasValue) model.FollowListCode = lastOneDto.FollowListCode;
            model.SerialNo = lastOneDto.SerialNo;
            ValidateAccountChart(model);
            CheckAddEditValidations(model);
            // Both branches depend on the entity mapped at the top. For an add, Map(model, entity)
            // writes the recomputed model into that same entity and returns it, so the object
            // added is the one read back after Commit.
            if (id == 0)
                _unitOfWork.AccountsChartRepo.Add(_mapper.Map(model, entity));
            else
            {
                // The key comes from the id argument, not the model, so Edit targets the row named
                // by id.
                entity.AccountsChartCode = id;
                _unitOfWork.AccountsChartRepo.Edit(entity);
            }

            var result = _unitOfWork.Commit();
            // Writes the entity's key back onto the caller's model after the commit, so the caller
            // can read the code of the saved account.
            model.AccountsChartCode = entity.AccountsChartCode;
            return result;


        }



        #endregion
        #region Validations

        private AccountsChart CheckDeleteValidations(int accountsChartCode)
        {
            var data = _unitOfWork.AccountsChartRepo.GetById(accountsChartCode);
            if (data is null)
            {
                throw new CustomException(GLCommonRes.NotExistdata);
            }
            //Cannnt Deleted if its Child Exist
            var children = _unitOfWork.AccountsChartRepo.GetChildren(accountsChartCode);
            // Only a main account with children is blocked. A non-main account is removed even if
            // GetChildren returns rows.
            if (data.IsMain && children.Any())
            {
                throw new CustomException(GLCommonRes.AccountHasChildrenCanNotRemoved);
            }
            return data;
        }
        private void CheckAddEditValidations(AccountsChartDto model)
        {
            CheckSelfValidations(model);


        }
        private void CheckSelfValidations(AccountsChartDto model)
        {
                // A new or edited account may sit only under a main account. A root account (no
                // ParentId) skips this check.
                if (model.ParentId is not null)
                {
                    var parent = _unitOfWork.AccountsChartRepo.GetById((int)model.ParentId);
                    if (!parent.IsMain)
                    {
                        throw new CustomException(GLCommonRes.MsgAccountsCannotBeAddedUnderSubAccount);
                    }
                }
            // A null AccountsChartCode marks a new account, which must be saved as visible.
            // Existing accounts may be hidden, but only if they have no children.
            if (model.AccountsChartCode is null && model.IsVisible == false)
            {
                throw new CustomException(GLCommonRes.AccountShouldAddedAsActive);
            }
            if (model.AccountsChartCode is not null)
            {
                var children = _unitOfWork.AccountsChartRepo.GetChildren((int)model.AccountsChartCode);

                // An account that has children can neither be hidden nor turned into a non-main
                // account. Both checks run only when the model carries an existing code.
                if (model.IsVisible == false && children.Any())
                {
                    throw new CustomException(GLCommonRes.MsgAccountsCannotBeAddedUnderSubAccount);
                }
                if (model.IsMain == false && children.Any())
                {
                    throw new CustomException(GLCommonRes.AccountNotMainCanNotHasChildren);
                }
             }

        }

        private void ValidateAccountChart(AccountsChartDto model)
        {
            // The account's own code is passed along with the serial (null for a new account). A
            // clash throws CodeAlreadyExist before any cost-center lookup runs.
            if (_unitOfWork.AccountsChartRepo.CheckSerialNoExist(model.SerialNo, model.AccountsChartCode))
            {
                throw new CustomException(GLCommonRes.CodeAlreadyExist);
            }
            // A linked cost center must be visible. Without a link this check is skipped.
            if (model.CostCenterChartCode.HasValue)
            {
                var costCenter = _unitOfWork.CostCenterChartRepo.GetById((int)model.CostCenterChartCode);
                if (costCenter.IsVisible == false)
                {
                    throw new CustomException(GLCommonRes.CostCenterChartNotActive);
                }
            }
        }
        #endregion

        public List<FollowListDto> GetFollowList()
        {
            var datalist = _unitOfWork.AccountsChartRepo.GetFollowList();
            return _mapper.Map<List<FollowListDto>>(datalist);
        }
        public List<CostCenterStatusDto> GetCostCenterStatus()
        {
            var datalist = _unitOfWork.AccountsChartRepo.GetCostCenterStatus();
            return _mapper.Map<List<CostCenterStatusDto>>(datalist);
        }
        public AccountsChartDto GetNextAccountsChartSerialNo(int? parentId)
        {
            // A root request uses a blank AccountsChart as its parent, so that parent's level
            // code, serial and follow list are all default values.
            var parentData = parentId.HasValue ? _unitOfWork.AccountsChartRepo.GetById((int)parentId) : new AccountsChart();
            var lastOneData = _unitOfWork.AccountsChartRepo.GetLastOne(parentId);
            // A last serial that is missing or not numeric counts as "0", so the next number is 1.
            var serialNo = lastOneData == null || !long.TryParse(lastOneData.SerialNo, out _) ? "0" : lastOneData.SerialNo;

            // With a parent and an existing sibling, the new account takes that sibling's level.
            // Otherwise it takes the level GetTopOne returns for the parent's level code, which is
            // the default code for a root account. If neither yields a level, the method throws.
            var levelData = parentId.HasValue && lastOneData != null ? _unitOfWork.AccountsChartLevelRepo.GetById(lastOneData.AccountsChartLevelCode.GetValueOrDefault()) : _unitOfWork.AccountsChartLevelRepo.GetTopOne(parentData.AccountsChartLevelCode);
            if (levelData is null)
            {
                throw new CustomException(GLCommonRes.NotValidLevelExisted);
            }
            var result = new AccountsChartDto { ParentId = parentId, AccountsChartLevelCode = levelData.AccountsChartLevelCode };
            result.AccountsChartLevelName = HeaderDataProperties.IsCurrentLanguageArabic ? levelData.Arabic_Name : levelData.Name;

            // With a sibling, the whole serial is the sibling's number plus one, formatted for
            // PrevDigitsSum + NumberOfDigits digits. For a last sibling "1105", the parsed value
            // 1105 becomes 1106 in that width. Without a sibling, the parent's serial is prefixed
            // to 1, formatted for the level's own digit count. A root's null serial concatenates
            // as empty, leaving just the number. A non-numeric sibling serial falls back to 1,
            // formatted for the full width with no parent prefix.
            result.SerialNo = lastOneData != null ? (long.Parse(serialNo) + 1).ToString((levelData.PrevDigitsSum + levelData.NumberOfDigits).GetStringFormatByDigitsNumber()) : parentData.SerialNo + (long.Parse(serialNo) + 1).ToString(levelData.NumberOfDigits.GetStringFormatByDigitsNumber());

            // The follow list is always the parent's. Save uses it only when a ParentId is
            // present.
            result.FollowListCode = parentData.FollowListCode;

            return result;

        }


        public List<AccountsChartListDto> GetAccountsChartNotMainByCategoryCode(int? categoryCode)
        {
            // The final OrderBy on SerialNo compares strings and is stable. Accounts with equal
            // serials therefore keep the descending-code order set by the first sort.
            return _unitOfWork.AccountsChartRepo.GetAccountsChartNotMainByCategoryCode(categoryCode)
           .OrderByDescending(p => p.AccountsChartCode)
           .Select(p => new AccountsChartListDto
           {
               AccountsChartCode = p.AccountsChartCode,
               SerialNo = p.SerialNo,
               Name = p.SerialNo + " - " + p.Name,
               Arabic_Name = p.SerialNo + " - " + p.Arabic_Name
           }).OrderBy(p => p.SerialNo).ToList();
        }


        public List<Models.ERP.Common.LookupDto> GetCategoryCodeByAccountChartCode(int? accountChartCode)
        {
            var result = new List<Models.ERP.Common.LookupDto>();
            // The category code picks which entity list is offered for the account. Customers and
            // Vendors both list every person.
            var AccountsChartCategoryCode = _unitOfWork.AccountsChartRepo.GetCategoryCodeByAccountChartCode(accountChartCode);
              // Any other category, including a null result, leaves the list empty rather than
              // throwing.
              switch(AccountsChartCategoryCode)
            {
                case (int)AccountsChartCategoies.Customers:
                    result =_unitOfWork.PersonRepo.GetAll().Select(p=> new Models.ERP.Common.LookupDto { LookupCode=p.PersonCode,LookupName= HeaderDataProperties.CurrentLanguage==Languages.Arabic?p.Arabic_Name:p.Name}).ToList();
                    break;
                case (int)AccountsChartCategoies.Vendors:
                    result =_unitOfWork.PersonRepo.GetAll().Select(p=> new Models.ERP.Common.LookupDto { LookupCode=p.PersonCode,LookupName= HeaderDataProperties.CurrentLanguage==Languages.Arabic?p.Arabic_Name:p.Name}).ToList();
                    break;
                case (int)AccountsChartCategoies.Safes:
                    result =_unitOfWork.SafeRepo.GetAll().Select(p=> new Models.ERP.Common.LookupDto { LookupCode=p.SafeCode,LookupName= HeaderDataProperties.CurrentLanguage==Languages.Arabic?p.Arabic_Name:p.Name}).ToList();
                    break;
                case (int)AccountsChartCategoies.Banks:
                    result =_unitOfWork.BankRepo.GetAll().Select(p=> new Models.ERP.Common.LookupDto { LookupCode=p.BankCode,LookupName= HeaderDataProperties.CurrentLanguage==Languages.Arabic?p.Arabic_Name:p.Name}).ToList();
                    break;
                case (int)AccountsChartCategoies.Outcome:
                    result =_unitOfWork.ExpenseRepo.GetAll().Select(p=> new Models.ERP.Common.LookupDto { LookupCode=p.ExpenseCode,LookupName= HeaderDataProperties.CurrentLanguage==Languages.Arabic?p.Arabic_Name:p.Name}).ToList();
                    break;
            }
            return result;
        }
        public List<AccountsChartListDto> GetAccountsChartNotMain()
        {
            // This list alone carries CostCenterStatusCode, so callers can tell whether the
            // account needs a cost center. The other "not main" lists leave it unset.
            return _unitOfWork.AccountsChartRepo.GetAccountsChartNotMain()

           .Select(p => new AccountsChartListDto
           {
               AccountsChartCode = p.AccountsChartCode,
               SerialNo = p.SerialNo,
               Name=p.SerialNo+" - "+p.Name,
               Arabic_Name=p.SerialNo+" - "+p.Arabic_Name,
               CostCenterStatusCode=p.CostCenterStatusCode

           }).ToList();
        }

        public List<AccountsChartListDto> GetCustomersAccountsChartNotMain()
        {
            // Same "serial - name" labels as the other lists, filtered by the repository to
            // customer accounts. No ordering is applied here.
            return _unitOfWork.AccountsChartRepo.GetCustomersAccountsChartNotMain()

                   .Select(p => new AccountsChartListDto
                   {
                       AccountsChartCode = p.AccountsChartCode,
                       SerialNo = p.SerialNo,
                       Name=p.SerialNo+" - "+p.Name,
                       Arabic_Name=p.SerialNo+" - "+p.Arabic_Name

                   }).ToList();
        }
        public List<AccountsChartListDto> GetVendorsAccountsChartNotMain()
        {
            // Vendor-account counterpart of the customers list, with the same labels and
            // projection.
            return _unitOfWork.AccountsChartRepo.GetVendorsAccountsChartNotMain()

                .Select(p => new AccountsChartListDto
                {
                    AccountsChartCode = p.AccountsChartCode,
                    SerialNo = p.SerialNo,
                    Name = p.SerialNo + " - " + p.Name,
                    Arabic_Name = p.SerialNo + " - " + p.Arabic_Name

                }).ToList();
        }
        public List<AccountsChartListDto> GetNotCustomersNotVendorsAccountsChartNotMain()
        {
            // Covers the accounts that the repository classes as neither customer nor vendor, with
            // the same "serial - name" labels.
            return _unitOfWork.AccountsChartRepo.GetNotCustomersNotVendorsAccountsChartNotMain()

                .Select(p => new AccountsChartListDto
                {
                    AccountsChartCode = p.AccountsChartCode,
                    SerialNo = p.SerialNo,
                    Name = p.SerialNo + " - " + p.Name,
                    Arabic_Name = p.SerialNo + " - " + p.Arabic_Name

                }).ToList();
        }

        public List<AccountsChartListDto> GetCustomersAccountNotName()
        {
            // The labels still prefix the serial to Name and Arabic_Name. The filtering is done by
            // GetCustomersAccountNotName in the repository.
            return _unitOfWork.AccountsChartRepo.GetCustomersAccountNotName()

                   .Select(p => new AccountsChartListDto
                   {
                       AccountsChartCode = p.AccountsChartCode,
                       SerialNo = p.SerialNo,
                       Name=p.SerialNo+" - "+p.Name,
                       Arabic_Name=p.SerialNo+" - "+p.Arabic_Name

                   }).ToList();
        }

    }
}
