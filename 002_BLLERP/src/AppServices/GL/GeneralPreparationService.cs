/*
 * Reads and bulk-saves the general preparation settings through the unit of work. GetAll throws
 * when no rows exist instead of returning an empty list. SaveGeneralPreparation copies the parent
 * model's audit onto every child item and maps the list to entities. It then hands the entities to
 * the repository with the modifier and modification date, and commits.
 */
using AutoMapper;

using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.GL;

using DAL.ERP;
using DAL.ERP.Entities.GL;

using Models.ERP.GL;
using Models.ERP.Resource;

using SST.Exceptions;

using System;
using System.Collections.Generic;
using System.Linq;




namespace BLL.ERP.AppServices.GL
{
    public class GeneralPreparationService : IGeneralPreparationService, ILogData
    {
        #region Fields
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        #endregion

        #region Properties

        public LogData LogData { get; set; }

        #endregion

        #region Constructors

        public GeneralPreparationService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        #endregion

        #region Methods


        public List<GeneralPreparationDto> GetAll()
        {
            var result = _unitOfWork.GeneralPreparationRepo.GetAll();
            if (result == null || !result.Any())
            {
                throw new CustomException(GLCommonRes.NotExistdata);
            }
            return _mapper.Map<List<GeneralPreparationDto>>(result);
        }
        public void SaveGeneralPreparation(GeneralPreparationDto model, int? modifiedBy, DateTime? modificationDate)
        {

            // Log data set by the caller is passed to the unit of work before saving, so the
            // commit can record it.
            _unitOfWork.LogData = LogData;
            foreach (var item in model.GeneralPreparationList)
            {

                // Each item takes the parent's audit, so every mapped entity carries the same
                // creator and modifier data.
                item.Audit = model.Audit;
            }
            var entities = _mapper.Map<List<GeneralPreparationDto>, List<GeneralPreparation>>(model.GeneralPreparationList);
            _unitOfWork.GeneralPreparationRepo.SaveGeneralPreparation(entities, modifiedBy, modificationDate);

            _unitOfWork.Commit();
        }


        #endregion
    }
}
