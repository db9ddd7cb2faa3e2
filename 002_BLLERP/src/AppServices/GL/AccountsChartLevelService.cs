/*
 * Manages the levels of the chart of accounts. Reads go through the unit of work's level
 * repository and are mapped to DTOs with AutoMapper; along the way the code sets IsEditable and
 * IsDeletable from the level's position and from whether any chart account uses it. Save and
 * Remove copy LogData onto the unit of work before committing, so the commit carries the caller's
 * log context. SaveGet does not write anything: it returns a pre-filled DTO for the next level.
 */
using AutoMapper;
using DAL.ERP;
using SST.ExtensionMethods.Paging;
using SST.Exceptions;
using detail = DAL.ERP.Entities.GL;
using ds = Models.ERP.GL;
using SharedKernel.Global.Dto;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.GL;

namespace BLL.ERP.AppServices.GL
{
    public class AccountsChartLevelService : IAccountsChartLevelService, ILogData
    {
        /// <summary>
        /// Set by the caller and copied onto the unit of work at the start of Save and Remove.
        /// </summary>
        public DAL.ERP.LogData LogData { get; set; }
        private readonly IMapper _mapper;
        readonly IUnitOfWork _unitOfWork;
        public AccountsChartLevelService(IUnitOfWork unitOfWork,
                                   IMapper mapper
                                   )
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public ds.AccountsChartLevelDto GetById(int id)
        {
            var obj = _unitOfWork.AccountsChartLevelRepo.GetById(id);
            ds.AccountsChartLevelDto result = _mapper.Map<ds.AccountsChartLevelDto>(obj);
            // Only the last level returned by GetAll can be edited here, so a level becomes
            // editable only when its serial equals that row's serial.
            var lastAccountsChart = _unitOfWork.AccountsChartLevelRepo.GetAll().LastOrDefault();
            // Example: with serials 1, 2, 3, asking for serial 3 sets IsEditable, while serial 2
            // keeps the DTO's default.
            if (obj != null && lastAccountsChart != null && obj.AccountsChartLevelSerial == lastAccountsChart.AccountsChartLevelSerial)
            {
                result.IsEditable = true;
            }
            if (obj != null)
            {
                return result;
            }
            // Reached when no level has this id.
            throw new CustomException(Models.ERP.Resource.GLCommonRes.NotExistdata);
        }

        public PagingResult<ds.AccountsChartLevelGridDto> GetAll(QuickSearchDto search)
        {
            var repo = _unitOfWork.AccountsChartLevelRepo.GetPaged(search);
            // An empty page is reported as a NotExistdata error, not returned as an empty result.
            if (repo.Items == null || !repo.Items.Any())
            {
                throw new CustomException(Models.ERP.Resource.GLCommonRes.NotExistdata);
            }
            var result = _mapper.Map<PagingResult<ds.AccountsChartLevelGridDto>>(repo);
            var lastAccountsChartLevel = _unitOfWork.AccountsChartLevelRepo.GetLastAccountsChartLevel();
            // Each item is editable when no chart account uses its level code, and deletable only
            // when it is both editable and the last level. Example: if levels 1–3 exist and only
            // level 1 is used, level 1 is neither, level 2 is editable only, and level 3 is both.
            foreach (var item in result.Items.OrderBy(p => p.AccountsChartLevelSerial))
            {
                if (!_unitOfWork.AccountsChartRepo.CheckLevelUsed(item.AccountsChartLevelCode.GetValueOrDefault()))
                {
                    item.IsEditable = true;
                }
                else
                {
                    item.IsEditable = false;
                }

                if (item.IsEditable)
                {
                    if (item.AccountsChartLevelCode == lastAccountsChartLevel.AccountsChartLevelCode)
                    {
                        item.IsDeletable = true;
                    }
                    else
                    {
                        item.IsDeletable = false;
                    }
                }
                else
                {
                    item.IsDeletable = false;
                }
            }
            return result;
        }

        public List<ds.AccountsChartLevelDto> GetAll()
        {
            var repo = _unitOfWork.AccountsChartLevelRepo.GetAll();
            if (repo == null || !repo.Any())
            {
                throw new CustomException(Models.ERP.Resource.GLCommonRes.NotExistdata);
            }
            return _mapper.Map<List<ds.AccountsChartLevelDto>>(repo);
        }

        public List<ds.AccountsChartLevelDto> GetList()
        {
            var repo = _unitOfWork.AccountsChartLevelRepo.GetAll();
            return _mapper.Map<List<ds.AccountsChartLevelDto>>(repo);
        }


        #region Actions
        /// <summary>
        /// When id is 0 the mapped entity is added; otherwise it is edited with its code forced to
        /// id, so the key cannot come from the DTO. Returns whatever Commit returns.
        /// </summary>
        public int Save(ds.AccountsChartLevelDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            var accountsChartLevel = _mapper.Map<ds.AccountsChartLevelDto, detail.AccountsChartLevel>(model);
            if (id == 0)
            {
                _unitOfWork.AccountsChartLevelRepo.Add(accountsChartLevel);
            }
            else
            {
                accountsChartLevel.AccountsChartLevelCode = id;
                _unitOfWork.AccountsChartLevelRepo.Edit(accountsChartLevel);
            }
            var res = _unitOfWork.Commit();
            // Copies the code back after the commit so that, on an insert, the caller's model gets
            // the newly stored key.
            model.AccountsChartLevelCode = accountsChartLevel.AccountsChartLevelCode;
            return res;

        }

        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var accountsChartLevel = _unitOfWork.AccountsChartLevelRepo.GetById(id);
            // The usage check runs before the existence check, so an id that chart accounts still
            // use is refused with CanotDeleteLevelUsed.
            if (_unitOfWork.AccountsChartRepo.CheckLevelUsed(id))
            {
                throw new CustomException(Models.ERP.Resource.GLCommonRes.CanotDeleteLevelUsed);
            }
            if (accountsChartLevel == null)
            {
                throw new CustomException(Models.ERP.Resource.GLCommonRes.NotExistdata);
            }
            _unitOfWork.AccountsChartLevelRepo.Remove(accountsChartLevel);
            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Builds the defaults for a new level. The serial is the last row's serial plus 1, and
        /// PrevDigitsSum is the total NumberOfDigits of all existing levels. Example: digits 2, 2,
        /// 3 with last serial 3 give PrevDigitsSum 7 and serial 4. With no levels, the serial is 1
        /// and PrevDigitsSum keeps its default.
        /// </summary>
        public ds.AccountsChartLevelDto SaveGet(int actionBy, DateTime modificationDate)
        {
            ds.AccountsChartLevelDto result = new ds.AccountsChartLevelDto();
            var repo = _unitOfWork.AccountsChartLevelRepo.GetAll();
            if (repo.Count() > 0)
            {
                var lastRow = repo.LastOrDefault();
                result.PrevDigitsSum = repo.Sum(p => p.NumberOfDigits);
                result.AccountsChartLevelSerial = lastRow.AccountsChartLevelSerial + 1;
            }
            else
            {
                result.AccountsChartLevelSerial = 1;
            }
            // The caller's user and date are stored as the creation audit values of the new level.
            result.Audit.CreationDate = modificationDate;
            result.Audit.CreatedBy = actionBy;
            return result;
        }

        #endregion

    }
}
