/*
 * Reads and saves a single e-invoice settings record through the unit of work's common repository,
 * converting between entity and DTO with AutoMapper. Save passes LogData to the unit of work,
 * hands the mapped entity over, commits, and returns the result of Commit.
 */
using AutoMapper;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.PUR;
using Models.ERP.PUR;
using BLL.ERP;
using DAL.ERP;
using DAL.ERP.Entities.PUR;

namespace BLL.ERP.AppServices.PUR;

public class EInvoiceSettingService : IEInvoiceSettingService, ILogData
{
    public LogData LogData { get; set; }

    private readonly IMapper _mapper;
    private readonly IUnitOfWork _unitOfWork;

    public EInvoiceSettingService(IUnitOfWork unitOfWork, IMapper mapper)
    {
        _unitOfWork = unitOfWork;
        _mapper = mapper;
    }

    #region Get

    public EInvoiceSettingDto Get()
    {
        var entity = _unitOfWork.CommonRepo.GetEInvoiceSettings();

        return _mapper.Map<EInvoiceSettingDto>(entity);
    }
    #endregion

    #region Save
    public int Save( EInvoiceSettingDto model)
    {
        _unitOfWork.LogData = LogData;

        var entity = _mapper.Map<EInvoiceSettingDto, EInvoiceSetting>(model);

        _unitOfWork.CommonRepo.SaveEInvoiceSettings(entity);

        var result = _unitOfWork.Commit();
        // This is copied after Commit, so the caller's DTO ends up with whatever code the entity
        // holds once the save has run.
        model.EInvoiceSettingCode = entity.EInvoiceSettingCode;
        return result;
    }

  

    #endregion

}
