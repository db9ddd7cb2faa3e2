/*
 * Handles cost-center chart levels: it reads one level, a page or a full list, saves or removes a
 * level, and prepares default values for a new one. Reads go through the unit of work's level
 * repository and are mapped to DTOs with AutoMapper. Save and Remove copy LogData onto the unit of
 * work, queue the change and return the result of Commit. Whether a level may be edited depends on
 * whether the chart repository reports it in use, and deletion is further limited to the last
 * level.
 */
using AutoMapper;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.GL;
using DAL.ERP;
using Models.ERP.GL;
using Models.ERP.Resource;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods.Paging;
using SST.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
namespace BLL.ERP.AppServices.GL
{
    public class CostCenterChartLevelService : ICostCenterChartLevelService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        /// <summary>
        /// Copied onto the unit of work at the start of Save and Remove, so it must be set before
        /// those calls.
        /// </summary>
        public LogData LogData { get; set; }
        public CostCenterChartLevelService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        /// <summary>
        /// The level is mapped before the null check, and the not-found error is thrown afterwards.
        /// IsEditable is set only when the level's serial equals the serial of the last row GetAll
        /// returns, in whatever order the repository gives.
        /// </summary>
        public CostCenterChartLevelDto GetById(int id)
        {
            var entity = _unitOfWork.CostCenterChartLevelRepo.GetById(id);
            var model = _mapper.Map<CostCenterChartLevelDto>(entity);
            var last = _unitOfWork.CostCenterChartLevelRepo.GetAll().LastOrDefault();
            if (entity != null && entity.CostCenterChartLevelSerial == last?.CostCenterChartLevelSerial)
            {
                model.IsEditable = true;
            }

            if (entity != null)
            {
                return model;
            }
            throw new CustomException(GLCommonRes.NotExistdata);
        }

        /// <summary>
        /// Throws when the page is empty. The OrderBy only orders the loop, and the page keeps its
        /// own order.
        /// </summary>
        public PagingResult<CostCenterChartLevelGridDto> GetAll(QuickSearchDto search)
        {
            var entity = _unitOfWork.CostCenterChartLevelRepo.GetPaged(search);
            if (entity.Items == null || entity.Items.Any() == false)
                throw new CustomException(GLCommonRes.NotExistdata);

            var model = _mapper.Map<PagingResult<CostCenterChartLevelGridDto>>(entity);
            var lastCostCenter=_unitOfWork.CostCenterChartLevelRepo.GetLastCostCenterChartLevel();
            foreach (var item in model.Items.OrderBy(p => p.CostCenterChartLevelSerial))
            {
                // A null level code is checked as 0.
                if(_unitOfWork.CostCenterChartRepo.CheckLevelUsed(item.CostCenterChartLevelCode.GetValueOrDefault()) == false)
                {
                    item.IsEditable = true;
                }
                else
                {
                    item.IsEditable = false;
                }
                // Example: levels 1, 2 and 3, with 2 and 3 unused. Level 3 is editable and
                // deletable, while level 2 is editable but not deletable because it is not the
                // last level.
                if(item.IsEditable && item.CostCenterChartLevelCode == lastCostCenter.CostCenterChartLevelCode)
                {
                    item.IsDeletable = true;
                }
                else
                {
                    item.IsDeletable = false;
                }
            }
           
            return model;
        }
        /// <summary>
        /// Unlike GetList, this throws when no level exists instead of returning an empty list.
        /// </summary>
        public List<CostCenterChartLevelDto> GetAll()
        {
            var entity = _unitOfWork.CostCenterChartLevelRepo.GetAll();
            if (entity == null || entity.Any() == false)
                throw new CustomException(GLCommonRes.NotExistdata);

            return _mapper.Map<List<CostCenterChartLevelDto>>(entity);
        }
        public List<CostCenterChartLevelDto> GetList()
        {
            var entity = _unitOfWork.CostCenterChartLevelRepo.GetAll();
            return _mapper.Map<List<CostCenterChartLevelDto>>(entity);
        }

        public int Save(CostCenterChartLevelDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            var entity = _mapper.Map<DAL.ERP.Entities.GL.CostCenterChartLevel>(model);
            // An id of 0 means insert; any other id overrides the mapped key and edits that row.
            if (id == 0)
                _unitOfWork.CostCenterChartLevelRepo.Add(entity);
            else
            {
                entity.CostCenterChartLevelCode = id;
                _unitOfWork.CostCenterChartLevelRepo.Edit(entity);
            }
            var result = _unitOfWork.Commit();

            // Copies the key, including one generated on insert, back to the caller's DTO after
            // the commit.
            model.CostCenterChartLevelCode = entity.CostCenterChartLevelCode;

            return result;
        }
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var entity = _unitOfWork.CostCenterChartLevelRepo.GetById(id);
            // The usage check runs before the existence check, so a missing id that is still
            // reported as used fails with CanotDeleteLevelUsed.
            if (_unitOfWork.CostCenterChartRepo.CheckLevelUsed(id) == true)
            {
                throw new CustomException(GLCommonRes.CanotDeleteLevelUsed);
            }
            if (entity == null)
                throw new CustomException(GLCommonRes.NotExistdata);

            _unitOfWork.CostCenterChartLevelRepo.Remove(entity);
            var result = _unitOfWork.Commit();

            return result;
        }
        /// <summary>
        /// Builds an unsaved DTO for the next level. Example: existing levels with 2 and 3 digits,
        /// the last having serial 2, give PrevDigitsSum 5 and serial 3. With no levels, the serial
        /// is 1 and PrevDigitsSum keeps its default.
        /// </summary>
        public CostCenterChartLevelDto SaveGet(int actionBy, DateTime modificationDate)
        {
            var dto = new CostCenterChartLevelDto();

            var allList = _unitOfWork.CostCenterChartLevelRepo.GetAll();
            if (allList.Count() > 0)
            {
                var lastOne = allList.LastOrDefault();
                dto.PrevDigitsSum = allList.Sum(p => p.NumberOfDigits);
                dto.CostCenterChartLevelSerial = lastOne.CostCenterChartLevelSerial + 1;
            }
            else
            {
                dto.CostCenterChartLevelSerial = 1;
            }

            dto.Audit.CreationDate = modificationDate;
            dto.Audit.CreatedBy = actionBy;

            return dto;
        }

    }
}
