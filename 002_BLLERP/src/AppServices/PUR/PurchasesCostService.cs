/*
 * Manages purchases-cost records. Read methods map repository results to DTOs and throw
 * CustomException when nothing is found. Save and Remove stage changes on PurchasesCostRepo and
 * finish with a single Commit whose result they return. LogData is handed to the unit of work at
 * the start of every write.
 */
using AutoMapper;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.PUR;
using Models.ERP.PUR;
using BLL.ERP;
using DAL.ERP;
using DAL.ERP.Entities.PUR;
using Models.ERP.Resource;
using SST.Exceptions;
using SST.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
using OfficeOpenXml;

namespace BLL.ERP.AppServices.PUR;

public class PurchasesCostService : IPurchasesCostService, ILogData
{
    public LogData LogData { get; set; }

    private readonly IMapper _mapper;
    private readonly IUnitOfWork _unitOfWork;

    public PurchasesCostService(IUnitOfWork unitOfWork, IMapper mapper)
    {
        _unitOfWork = unitOfWork;
        _mapper = mapper;
        ExcelPackage.LicenseContext = LicenseContext.NonCommercial;

    }

    #region Get

    public PurchasesCostDto GetById(int id)
    {
        var entity = _unitOfWork.PurchasesCostRepo.GetById(id);
        if (entity == null)
        {
            throw new CustomException(GLCommonRes.NotExistdata);
        }
        return _mapper.Map<PurchasesCostDto>(entity);
    }

    public PagingResult<PurchasesCostDto> GetAll(QuickSearchDto search)
    {
        var entities = _unitOfWork.PurchasesCostRepo.GetPaged(search);

        // A search that matches no rows throws here instead of returning an empty page.
        if (entities.Items == null || !entities.Items.Any())
        {
            throw new CustomException(GLCommonRes.NotExistdata);
        }
        return _mapper.Map<PagingResult<PurchasesCostDto>>(entities);
    }
    public List<PurchasesCostDto> GetAll()
    {
        var entities = _unitOfWork.PurchasesCostRepo.GetAll();

        if (entities == null || !entities.Any())
        {
            throw new CustomException(GLCommonRes.NotExistdata);
        }
        return _mapper.Map<List<PurchasesCostDto>>(entities);
    }
    public List<PurchasesCostListDto> GetList()
    {
        // Default entries come first because true sorts above false in a descending order. There
        // is no empty check, so an empty table yields an empty list.
        var entities = _unitOfWork.PurchasesCostRepo.GetAll().OrderByDescending(p => p.IsDefault);

        return _mapper.Map<List<PurchasesCostListDto>>(entities);
    }
    #endregion

    #region Save and Remove

    public int Save( PurchasesCostDto model, int id = 0)
    {
        _unitOfWork.LogData = LogData;

        var entity = _mapper.Map<PurchasesCostDto, PurchasesCost>(model);

        // ResetIsDefault is called only when this record is flagged default, and before the new or
        // edited record is staged.
        if (model.IsDefault)
            _unitOfWork.PurchasesCostRepo.ResetIsDefault();

        if (id == 0)
            _unitOfWork.PurchasesCostRepo.Add(entity);
        else
        {
            // On edit the key comes from id, e.g. id 4 overrides any PurchasesCostCode in the DTO.
            // The model's code is then set from the entity after Commit.
            entity.PurchasesCostCode = id;
            _unitOfWork.PurchasesCostRepo.Edit(entity);
        }
        var result = _unitOfWork.Commit();
        model.PurchasesCostCode = entity.PurchasesCostCode;
        return result;
    }

    public int Remove(int id)
    {
        _unitOfWork.LogData = LogData;
        var entity = _unitOfWork.PurchasesCostRepo.GetById(id);

        if (entity == null)
        {
            throw new CustomException(GLCommonRes.NotExistdata);
        }

        _unitOfWork.PurchasesCostRepo.Remove(entity);
        return _unitOfWork.Commit();
    }

    #endregion

    public bool CheckIfThereIsOtherDefaultItem(int? purchasesCostCode)
    {
        return _unitOfWork.PurchasesCostRepo.CheckIfThereIsOtherDefaultItem(purchasesCostCode);

    }
}
