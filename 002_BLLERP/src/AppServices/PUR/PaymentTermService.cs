/*
 * Handles payment terms through the unit of work's PaymentTermRepo. Lookups turn a missing record
 * or an empty result into a CustomException, and one list puts the default term first. Each write
 * first passes LogData to the unit of work, stages the change on the repository, then calls Commit
 * and returns its result. A term marked default triggers ResetIsDefault before it is added or
 * edited.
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

public class PaymentTermService : IPaymentTermService, ILogData
{
    public LogData LogData { get; set; }

    private readonly IMapper _mapper;
    private readonly IUnitOfWork _unitOfWork;

    public PaymentTermService(IUnitOfWork unitOfWork, IMapper mapper)
    {
        _unitOfWork = unitOfWork;
        _mapper = mapper;
        ExcelPackage.LicenseContext = LicenseContext.NonCommercial;

    }

    #region Get

    public PaymentTermDto GetById(int id)
    {
        var entity = _unitOfWork.PaymentTermRepo.GetById(id);
        if (entity == null)
        {
            throw new CustomException(GLCommonRes.NotExistdata);
        }
        return _mapper.Map<PaymentTermDto>(entity);
    }

    public PagingResult<PaymentTermDto> GetAll(QuickSearchDto search)
    {
        var entities = _unitOfWork.PaymentTermRepo.GetPaged(search);

        // An empty page is reported as an error rather than returned, so callers must handle the
        // exception when a search matches nothing.
        if (entities.Items == null || !entities.Items.Any())
        {
            throw new CustomException(GLCommonRes.NotExistdata);
        }
        return _mapper.Map<PagingResult<PaymentTermDto>>(entities);
    }
    public List<PaymentTermDto> GetAll()
    {
        var entities = _unitOfWork.PaymentTermRepo.GetAll();

        if (entities == null || !entities.Any())
        {
            throw new CustomException(GLCommonRes.NotExistdata);
        }
        return _mapper.Map<List<PaymentTermDto>>(entities);
    }
    public List<PaymentTermListDto> GetList()
    {
        // Sorting a bool in descending order puts IsDefault true rows first. Unlike GetAll, an
        // empty table gives an empty list instead of an exception.
        var entities = _unitOfWork.PaymentTermRepo.GetAll().OrderByDescending(p => p.IsDefault);

        return _mapper.Map<List<PaymentTermListDto>>(entities);
    }
    #endregion

    #region Save and Remove

    public int Save( PaymentTermDto model, int id = 0)
    {
        _unitOfWork.LogData = LogData;

        var entity = _mapper.Map<PaymentTermDto, PaymentTerm>(model);

        if (model.IsDefault)
            _unitOfWork.PaymentTermRepo.ResetIsDefault();

        // The id picks the path: 0 adds a new term, and any other value, e.g. 7, forces
        // PaymentTermCode to 7 and edits that row, ignoring the code in the DTO.
        if (id == 0)
            _unitOfWork.PaymentTermRepo.Add(entity);
        else
        {
            entity.PaymentTermCode = id;
            _unitOfWork.PaymentTermRepo.Edit(entity);
        }
        var result = _unitOfWork.Commit();
        model.PaymentTermCode = entity.PaymentTermCode;
        return result;
    }

    public int Remove(int id)
    {
        _unitOfWork.LogData = LogData;
        var entity = _unitOfWork.PaymentTermRepo.GetById(id);

        if (entity == null)
        {
            throw new CustomException(GLCommonRes.NotExistdata);
        }

        _unitOfWork.PaymentTermRepo.Remove(entity);
        return _unitOfWork.Commit();
    }

    #endregion

    public bool CheckIfThereIsOtherDefaultItem(int? paymentTermCode)
    {
        return _unitOfWork.PaymentTermRepo.CheckIfThereIsOtherDefaultItem(paymentTermCode);

    }
}
