/*
 * Manages sales quotations: lookups and searches, a Save that only edits quotations whose stored
 * Status is 0, a Remove, and a status change. Validation and removal share ValidateRelatedData,
 * which loads the quotation and rejects it when it is missing or already linked to sales orders.
 * Every save resets Status to 0 before validation, and each write ends with a single Commit whose
 * result is returned.
 */
using AutoMapper;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.SAL;
using BLL.ERP.AppServices.Common;
using DAL.ERP;
using DAL.ERP.Entities.SAL;
using DAL.ERP.Model.SAL;
using Models.ERP.Resource;
using Models.ERP.SAL;
using SST.ExtensionMethods;
using SST.Exceptions;
using SST.ExtensionMethods.Paging;
using static SST.ExtensionMethods.IQueryableExtension;
using BLL.ERP;

namespace BLL.ERP.AppServices.SAL;

public class SalesQuotationAppService : CommonAppService, ISalesQuotationAppService, ILogData
{
    public LogData LogData { get; set; }

    private readonly IMapper _mapper;
    private readonly IUnitOfWork _unitOfWork;

    public SalesQuotationAppService(IUnitOfWork unitOfWork, IMapper mapper) : base(unitOfWork, mapper)
    {
        _unitOfWork = unitOfWork;
        _mapper = mapper;
    }

    #region Get

    public SalesQuotationDto GetById(int id)
    {
        var entity = _unitOfWork.SalesQuotationRepo.GetById(id) ?? throw new CustomException(INVCommonRes.NotExistData);
        return _mapper.Map<SalesQuotationDto>(entity);
    }

    public List<SalesQuotationDto> SearchSalesQuotations(SearchSalesQuotationModel search)
    {
        var entities = _unitOfWork.SalesQuotationRepo.SearchSalesQuotations(search);
        if (entities != null)
        {
            return _mapper.Map<List<SalesQuotationDto>>(entities);
        }
        throw new CustomException(INVCommonRes.NotExistData);
    }

    public List<SalesQuotationListDto> GetSalesQuotationsList(int customerCode, int? status)
    {
        // WhereIf adds the status filter only when status has a value: null returns all of the
        // customer's quotations, and 2 returns only those with Status 2.
        var result = _unitOfWork.SalesQuotationRepo
            .FindBy(p => p.CustomerCode == customerCode).WhereIf(status.HasValue, p => p.Status == status.GetValueOrDefault());

        return _mapper.Map<List<SalesQuotationListDto>>(result) ?? [];
    }

    
    /// <summary>
    /// دریافت لیست پیش فاکتورهای فروش بصورت صفحه بندی شده
    /// </summary>
    /// <param name="search"></param>
    /// <returns></returns>
    /// <exception cref="CustomException"></exception>
    public PagingResult<SalesQuotationGridDto> SearchSalesQuotationsPaged(SearchSalesQuotationModel search)
    {
        var entities = _unitOfWork.SalesQuotationRepo.SearchSalesQuotationsPaged(search)
        ?? throw new CustomException(INVCommonRes.NotExistData);
        return _mapper.Map<PagingResult<SalesQuotationGridDto>>(entities);
    }

    #endregion
    #region Check

    // بررسی صحت و کامل بودن مدل قبل از ذخیره ی اطلاعات در دیتابیس
    private void ValidateBeforeSave(SalesQuotationDto model)
    {
        if (model.SalesQuotationDetails == null || model.SalesQuotationDetails.Count == 0)
        {
            throw new CustomException(SALCommonRes.SalesQuotationDetailsRequired);
        }

        // Only a DTO that carries a SalesQuotationCode is checked for existence and linked orders;
        // a model without one skips this check.
        if (model.SalesQuotationCode.HasValue)
            ValidateRelatedData(model.SalesQuotationCode.GetValueOrDefault());
    }

    // بررسی وجود اطلاعات مرتبط
    private SalesQuotation ValidateRelatedData(int salesQuotationCode)
    {
        var salesQuotation = _unitOfWork.SalesQuotationRepo.GetById(salesQuotationCode);
        if (salesQuotation == null)
        {
            throw new CustomException(INVCommonRes.NotExistData);
        }

        // A quotation already used by any sales order can be neither edited nor removed, since
        // both Save and Remove pass through here.
        if (salesQuotation.SalesOrders.Count > 0)
        {
            throw new CustomException(SALCommonRes.SalesQuotationRelatedToSalesOrders);
        }

       return salesQuotation;
    }
    #endregion
    #region Save and Remove

    /// <summary>
    /// ثبت و ویرایش پیش فاکتور فروش
    /// </summary>
    /// <param name="model"></param>
    /// <param name="id"></param>
    /// <exception cref="CustomException"></exception>
    public int Save(SalesQuotationDto model, int id = 0)
    {
        _unitOfWork.LogData= LogData;
        // Status is reset before validation, so a saved quotation goes back to status 0 regardless
        // of what the client sent.
        model.Status = 0;
        ValidateBeforeSave(model);
        model.SalesQuotationDetails.ForEach(p => p.TotalPrice = p.UnitPrice * p.Quantity);

        var entity = _mapper.Map<SalesQuotationDto, SalesQuotation>(model);

        if (id == 0)
            _unitOfWork.SalesQuotationRepo.Add(entity);
        else
        {
            // GetById throws when id does not exist. The stored status, not the incoming one reset
            // above, decides whether the quotation is editable; e.g. a stored 1 throws
            // SalesQuotationNotEditable.
            var existData = GetById(id);

            if (existData.Status != 0)
            {
                throw new CustomException(SALCommonRes.SalesQuotationNotEditable);
            }

            entity.SalesQuotationCode = id;

            // Every line is tied to id so the edited details belong to the quotation being
            // updated.
            entity.SalesQuotationDetails.ToList().ForEach(p =>
               {
                   p.SalesQuotationCode = id;
               });

            _unitOfWork.SalesQuotationRepo.Edit(entity);
        }
        var result = _unitOfWork.Commit();
        model.SalesQuotationCode = entity.SalesQuotationCode;
        return result;
    }

    public int Remove(int id)
    {
        _unitOfWork.LogData= LogData;
        var salesQuotation = ValidateRelatedData(id);
      
        _unitOfWork.SalesQuotationRepo.Remove(salesQuotation);
        return _unitOfWork.Commit();
    }

    #endregion
    #region Change Status

    public int ChangeQuotationStatus(SalesQuotationDto model)
    {
        // A missing code becomes 0 and is looked up like any other id.
        int id = model.SalesQuotationCode ?? 0;
        var model1 = _unitOfWork.SalesQuotationRepo.GetById(id) ?? throw new CustomException(INVCommonRes.NotExistData);

        // This blocks only when the stored quotation has Status 1 and linked orders; e.g. Status 0
        // with two orders still proceeds to SetStatus.
        if (model1.SalesOrders.Count > 0 && model1.Status == 1)
            throw new CustomException(SALCommonRes.SalesQuotationRelatedToSalesOrders);

        // GetValueOrDefault turns a missing ModifiedBy or ModificationDate into its type's default
        // instead of throwing.
        _unitOfWork.SalesQuotationRepo.SetStatus(id, model.Audit.ModifiedBy.GetValueOrDefault(), model.Audit.ModificationDate.GetValueOrDefault());
        return _unitOfWork.Commit();
    }

    #endregion
}
