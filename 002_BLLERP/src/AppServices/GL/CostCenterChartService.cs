/*
 * Handles the tree of cost centers: it lists, reads, saves and removes them and builds each
 * center's serial number from the level definitions. A level supplies NumberOfDigits and
 * PrevDigitsSum, and a child's serial is its parent's serial followed by a segment of that level's
 * width. GetNextCostCenterChartSerialNo finds the parent and its last child, picks the level and
 * increments that child's segment. Save runs it and rejects a duplicate serial before adding or
 * editing. Remove passes through CheckDeleteValidations, and each write copies LogData onto the
 * unit of work before Commit.
 */
using AutoMapper;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.GL;
using DAL.ERP;
using Models.ERP.GL;
using Models.ERP.Resource;
using SST.Exceptions;
using SharedKernel.ERP;
using System.Collections.Generic;
using System.Linq;

namespace BLL.ERP.AppServices.GL
{
    public class CostCenterChartService : ICostCenterChartService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        public LogData LogData { get; set; }
        public CostCenterChartService(IMapper mapper, IUnitOfWork unitOfWork)
        {
            _mapper = mapper;
            _unitOfWork = unitOfWork;
        }

        public List<CostCenterChartGridDto> GetAll()
        {
            // The last level is the one with the highest serial. Centers already on it get
            // IsAddAllowed false, so nothing can be added beneath them.
            var lastLevel = _unitOfWork.CostCenterChartLevelRepo.GetAll().OrderBy(p => p.CostCenterChartLevelSerial).LastOrDefault();
            var list = _unitOfWork.CostCenterChartRepo.GetAll();
            var model = _mapper.Map<List<CostCenterChartGridDto>>(list);

            model.ForEach(p => p.IsAddAllowed = p.CostCenterChartLevelCode != lastLevel.CostCenterChartLevelCode);

            return model;
        }
        public List<CostCenterChartListDto> GetList()
        {
            var list = _unitOfWork.CostCenterChartRepo.GetAll();
            return _mapper.Map<List<CostCenterChartListDto>>(list);
        }
        public CostCenterChartDto GetById(int costCenterChartCode)
        {
            var entity = _unitOfWork.CostCenterChartRepo.GetById(costCenterChartCode) ?? throw new CustomException(GLCommonRes.NotExistdata);
            var dto = _mapper.Map<CostCenterChartDto>(entity);

            if (entity.CostCenterChartLevelCode != null)
            {
                var level = _unitOfWork.CostCenterChartLevelRepo.GetById(entity.CostCenterChartLevelCode.GetValueOrDefault());
                // The level name is chosen by the current request language.
                dto.CostCenterChartLevelName = HeaderDataProperties.IsCurrentLanguageArabic ? level.Arabic_Name : level.Name;
            }
            return dto;
        }
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var entity = CheckDeleteValidations(id);

            _unitOfWork.CostCenterChartRepo.Remove(entity);
            var result = _unitOfWork.Commit();

            return result;
        }
        public int Save(CostCenterChartDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            var entity = _mapper.Map<DAL.ERP.Entities.GL.CostCenterChart>(model);

            // Serial and level are recomputed from the parent, even on edit, and checked; a new
            // center stores them, while an edit keeps the values sent.
            var nextCostCenterChartSerial = GetNextCostCenterChartSerialNo(model.ParentId);
            model.CostCenterChartLevelCode =    nextCostCenterChartSerial.CostCenterChartLevelCode;
            model.SerialNo =    nextCostCenterChartSerial.SerialNo;

            // The uniqueness check uses the recomputed serial together with the center's own code
            // and its parent.
            if (_unitOfWork.CostCenterChartRepo.CheckSerialNoExistInCostCenterChart(model.SerialNo, model.CostCenterChartCode, model.ParentId))
            {
                throw new CustomException(GLCommonRes.msgCostCenterChartCodeAlreadyExist);
            }

            if (id == 0)
                _unitOfWork.CostCenterChartRepo.Add(_mapper.Map(model, entity));
            else
            {
                entity.CostCenterChartCode = id;
                _unitOfWork.CostCenterChartRepo.Edit(entity);
            }

            var result = _unitOfWork.Commit();

            // Writes the key, including one generated on insert, back to the caller's DTO.
            model.CostCenterChartCode = entity.CostCenterChartCode;

            return result;
        }
        /// <summary>
        /// Throws when the center is missing. The children check applies only to main centers.
        /// </summary>
        DAL.ERP.Entities.GL.CostCenterChart CheckDeleteValidations(int costCenterChartCode)
        {
            var entity= _unitOfWork.CostCenterChartRepo.GetById(costCenterChartCode);
            if (entity == null)
                throw new CustomException(GLCommonRes.NotExistdata);

            var children = _unitOfWork.CostCenterChartRepo.GetChildren(costCenterChartCode);
            if (entity.IsMain == true && children.Any())
                throw new CustomException(GLCommonRes.AccountHasChildrenCanNotRemoved);

            return entity;
        }
        void CheckAddEditValidations(CostCenterChartDto model)
        {
            CheckSelfValidations(model);
        }
        /// <summary>
        /// Rules in order: a parent must be a main center, the center's code must be present, a
        /// hidden center may not have children, and a non-main center may not have children.
        /// </summary>
        void CheckSelfValidations(CostCenterChartDto model)
        {
            if (model.ParentId != null)
            {
                var parent = _unitOfWork.CostCenterChartRepo.GetById(model.ParentId.GetValueOrDefault());
                if (parent.IsMain == false)
                    throw new CustomException(GLCommonRes.MsgAccountsCannotBeAddedUnderSubAccount);
            }

            if (model.CostCenterChartCode == null)
                throw new CustomException(GLCommonRes.AccountShouldAddedAsActive);

            var children = _unitOfWork.CostCenterChartRepo.GetChildren(model.CostCenterChartCode.GetValueOrDefault());
            if (model.IsVisible == false && children.Any())
                throw new CustomException(GLCommonRes.MsgAccountsCannotBeAddedUnderSubAccount);

            if (model.IsMain == false && children.Any())
                throw new CustomException(GLCommonRes.AccountNotMainCanNotHasChildren);
        }
        /// <summary>
        /// For a root, an empty entity stands in for the parent, so its null SerialNo concatenates
        /// as an empty string. With no parent or no existing child, the level comes from GetTopOne
        /// for the parent's level; otherwise the last child's level is reused. A null level means
        /// there is no deeper level and raises MaxLevelExceeded.
        /// </summary>
        public CostCenterChartDto GetNextCostCenterChartSerialNo(int? parentId)
        {
            var costCenterChartParent = parentId != null ? _unitOfWork.CostCenterChartRepo.GetById(parentId.Value) : new DAL.ERP.Entities.GL.CostCenterChart();

            var lastCostCenter = _unitOfWork.CostCenterChartRepo.GetLastOne(parentId);

            var selectedLevel = (parentId == null || lastCostCenter == null)
                                ? _unitOfWork.CostCenterChartLevelRepo.GetTopOne(costCenterChartParent.CostCenterChartLevelCode)
                                : _unitOfWork.CostCenterChartLevelRepo.GetById(lastCostCenter.CostCenterChartLevelCode.GetValueOrDefault());

            if (selectedLevel == null)
            {
                throw new CustomException(GLCommonRes.MaxLevelExceeded);
            }

            // Example: parent "01", a level with PrevDigitsSum 2 and NumberOfDigits 3, and last
            // child "01004". The segment is "004", 4 + 1 = 5 is formatted by
            // HelperFunctions.GetStringFormatByDigitsNumber(3) and appended to "01". A missing
            // child or a non-numeric serial starts the segment from 0.
            var lastSerialNumber = lastCostCenter == null || !long.TryParse(lastCostCenter.SerialNo, out _) ? "0"
                                : (lastCostCenter.SerialNo.Substring(selectedLevel.PrevDigitsSum, selectedLevel.NumberOfDigits));

            return new CostCenterChartDto
            {
                ParentId = parentId,
                CostCenterChartLevelCode = selectedLevel.CostCenterChartLevelCode,
                CostCenterChartLevelName = HeaderDataProperties.IsCurrentLanguageArabic ? selectedLevel.Arabic_Name : selectedLevel.Name,
                SerialNo = costCenterChartParent.SerialNo + ((long.Parse(lastSerialNumber) + 1).ToString(HelperFunctions.GetStringFormatByDigitsNumber(selectedLevel.NumberOfDigits)))
            };
        }

        /// <summary>
        /// Returns only non-main centers, with each display name prefixed by its serial, such as
        /// "0100 - Name".
        /// </summary>
        public List<CostCenterChartListDto> GetCostCenterChartsNotMain()
        {
            var allcostCenterChart = _unitOfWork.CostCenterChartRepo.GetCostCenterChartsNotMain();

            return allcostCenterChart.Select(p => new CostCenterChartListDto
            {
                CostCenterChartCode = p.CostCenterChartCode,
                SerialNo = p.SerialNo,
                Name = p.SerialNo + " - " + p.Name,
                Arabic_Name = p.SerialNo + " - " + p.Arabic_Name,
            }).ToList();
        }
    }
}
