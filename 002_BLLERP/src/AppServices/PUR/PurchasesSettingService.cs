/*
 * Reads and saves the purchases settings through the common repository, mapping between entity and
 * DTO with AutoMapper and saving writes with one Commit.
 */
using AutoMapper;
using BLL.ERP._IAppServices.PUR;
using DAL.ERP;
using DAL.ERP.Entities.PUR;
using DAL.ERP.IRepositories.Common;
using EXA.ExtensionMethods;
using Models.ERP.PUR;
using Models.ERP.Resource;
using OfficeOpenXml;
using SST.ExtensionMethods.Paging;
using DAL.ERP.Model.PUR;
using DAL.ERP.Enums;

namespace BLL.ERP.AppServices.PUR
{
    public class PurchasesSettingService : IPurchasesSettingService, BLL.ERP._IAppServices.ILogData
    {
        #region Properties

        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        public LogData LogData { get; set; }

        #endregion Properties

        #region Constructors

        public PurchasesSettingService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
            // Sets the static EPPlus license context, which applies to the whole process, each
            // time the service is built.
            ExcelPackage.LicenseContext = LicenseContext.Commercial;
        }
        #endregion Constructors

        #region Actions

        public PurchasesSettingDto Get()
        {
            // The repository may return null here; the result is whatever the mapper produces for
            // it.
            PurchasesSetting? entity = _unitOfWork.CommonRepo.GetPurchasesSettings();
            return _mapper.Map<PurchasesSettingDto>(entity);
        }

        public int Save(PurchasesSettingDto model)
        {
            _unitOfWork.LogData = LogData;
            PurchasesSetting? entity = _mapper.Map<PurchasesSettingDto, PurchasesSetting>(model);

            // The repository decides how the record is stored; after Commit the stored code is
            // copied back into the model.
            _unitOfWork.CommonRepo.SavePurchasesSettings(entity);
            int result = _unitOfWork.Commit();

            model.PurchasesSettingCode = entity.PurchasesSettingCode;

            return result;
        }
        #endregion Actions
    }
}
