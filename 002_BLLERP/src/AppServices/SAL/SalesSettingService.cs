/*
 * Loads and stores the sales settings record through the common repository, mapping with
 * AutoMapper. Save gives LogData to the unit of work, passes the mapped entity to
 * SaveSalesSettings, and commits. It then copies the entity's SalesSettingCode into the model
 * before returning the result of Commit.
 */
using AutoMapper;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.PUR;
using BLL.ERP._IAppServices.SAL;
using DAL.ERP;
using DAL.ERP.Entities.SAL;
using Models.ERP.PUR;
using Models.ERP.SAL;
using OfficeOpenXml;

namespace BLL.ERP.AppServices.SAL;

public class SalesSettingService : ISalesSettingService, ILogData
{
    public LogData LogData { get; set; }

    private readonly IMapper _mapper;
    private readonly IUnitOfWork _unitOfWork;

    public SalesSettingService(IUnitOfWork unitOfWork, IMapper mapper)
    {
        _unitOfWork = unitOfWork;
        _mapper = mapper;
        ExcelPackage.LicenseContext = LicenseContext.NonCommercial;

    }

    #region Get

    public SalesSettingDto Get()
    {
        var entity = _unitOfWork.CommonRepo.GetSalesSettings();

        return _mapper.Map<SalesSettingDto>(entity);
    }
    #endregion

    #region Save
    public int Save( SalesSettingDto model)
    {
        _unitOfWork.LogData = LogData;

        var entity = _mapper.Map<SalesSettingDto, SalesSetting>(model);

        _unitOfWork.CommonRepo.SaveSalesSettings(entity);

        var result = _unitOfWork.Commit();
        // This is set after Commit, so the model reflects the code the entity holds once the save
        // has run.
        model.SalesSettingCode = entity.SalesSettingCode;
        return result;
    }

  

    #endregion

}
