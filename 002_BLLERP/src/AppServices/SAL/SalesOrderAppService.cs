/*
 * Serves sales orders: lookups and searches mapped to DTOs, and a Save that rebuilds an order's
 * lines from its sales quotation before storing it. Save refuses orders with store transactions,
 * copies the quotation's payment term and details into the model, and checks that lines exist. It
 * then computes each line's TotalPrice, maps to the entity, and adds or edits it before one
 * Commit. Remove looks the order up and throws CustomException when it is absent.
 */
using AutoMapper;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.SAL;
using BLL.ERP.AppServices.Common;
using DAL.ERP;
using DAL.ERP.Entities.SAL;
using BLL.ERP;
using DAL.ERP.Model.SAL;
using Models.ERP.Resource;
using Models.ERP.SAL;
using SST.ExtensionMethods;
using SST.Exceptions;
using SST.ExtensionMethods.Paging;
using static SST.ExtensionMethods.IQueryableExtension;

namespace BLL.ERP.AppServices.SAL;

public class SalesOrderAppService : CommonAppService, ISalesOrderAppService, ILogData
{
    public LogData LogData { get; set; }

    private readonly IMapper _mapper;
    private readonly IUnitOfWork _unitOfWork;

    public SalesOrderAppService(IUnitOfWork unitOfWork, IMapper mapper) : base(unitOfWork, mapper)
    {
        _unitOfWork = unitOfWork;
        _mapper = mapper;
    }

    #region Get

    public SalesOrderDto GetById(int id)
    {
        var entity = _unitOfWork.SalesOrderRepo.GetById(id) ?? throw new CustomException(INVCommonRes.NotExistData);
        return _mapper.Map<SalesOrderDto>(entity);
    }

    public List<SalesOrderDto> SearchSalesOrders(SearchSalesOrderModel search)
    {
        var entities = _unitOfWork.SalesOrderRepo.SearchSalesOrders(search);
        if (entities != null)
        {
            return _mapper.Map<List<SalesOrderDto>>(entities);
        }
        throw new CustomException(INVCommonRes.NotExistData);
    }

    public List<SalesOrderListDto> GetSalesOrdersList(int customerCode)
    {
        var result = _unitOfWork.SalesOrderRepo
            .FindBy(p => p.CustomerCode == customerCode);

        // If mapping returns null the caller still gets an empty list, so a customer with no
        // orders yields [] rather than an exception.
        return _mapper.Map<List<SalesOrderListDto>>(result) ?? [];
    }


    /// <summary>
    /// دریافت لیست سفارش های فروش قابل اختصاص به فاکتور
    /// </summary>
    /// <param name="salesOrderCode"></param>
    /// <returns></returns>
    /// <exception cref="CustomException"></exception>
    public List<SalesOrderDto> GetSalesOrderWithoutInvoices(int salesOrderCode)
    {
        // This keeps orders without invoices, plus the order whose code is passed in even if it
        // already has invoices; e.g. with 5, order 5 is listed although it is invoiced.
        var entities = _unitOfWork.SalesOrderRepo.GetAsQueryable()
            .Where(p => p.SalesInvoices.Count == 0 || p.SalesOrderCode == salesOrderCode).ToList();
        if (entities != null)
        {
            return _mapper.Map<List<SalesOrderDto>>(entities);
        }

        throw new CustomException(SALCommonRes.SalesOrderNotExist);
    }


    /// <summary>
    /// دریافت لیست کالاهای سفارش فروش
    /// </summary>
    /// <param name="salesOrderCode"></param>
    /// <returns></returns>
    /// <exception cref="CustomException"></exception>
    public List<SalesOrderDetailDto> GetSalesOrderDetails(int salesOrderCode)
    {

        var entities = _unitOfWork.SalesOrderRepo.GetSalesOrderDetails(salesOrderCode);

        if (entities != null)
        {
            return _mapper.Map<List<SalesOrderDetailDto>>(entities);
        }
        throw new CustomException(SALCommonRes.SalesOrderNotExist);
    }

    /// <summary>
    /// دریافت لیست سفارشات فروش بصورت صفحه بندی شده
    /// </summary>
    /// <param name="search"></param>
    /// <returns></returns>
    /// <exception cref="CustomException"></exception>
    public PagingResult<SalesOrderGridDto> SearchSalesOrdersPaged(SearchSalesOrderModel search)
    {
        var entities = _unitOfWork.SalesOrderRepo.SearchSalesOrdersPaged(search)
        ?? throw new CustomException(INVCommonRes.NotExistData);
        return _mapper.Map<PagingResult<SalesOrderGridDto>>(entities);
    }

    #endregion

    #region Check

    // بررسی صحت و کامل بودن مدل قبل از ذخیره ی اطلاعات در دیتابیس
    private static void ValidateBeforeSave(SalesOrderDto model)
    {
        if (model.SalesOrderDetails == null || model.SalesOrderDetails.Count == 0)
        {
            throw new CustomException(SALCommonRes.SalesOrderDetailsRequired);
        }
    }

    // تکمیل ریز های مدل
    private void FillDetails(SalesOrderDto model)
    {
        // The quotation's payment term and lines overwrite whatever the model carried, so order
        // lines come from the quotation named by SalesQuotationCode.
        var salesQuotation = _unitOfWork.SalesQuotationRepo.GetById(model.SalesQuotationCode);
        model.PaymentTermCode = salesQuotation.PaymentTermCode;
        model.SalesOrderDetails = _mapper.Map<List<SalesOrderDetailDto>>(salesQuotation.SalesQuotationDetails);
    }

    #endregion

    #region Save and Remove

    /// <summary>
    /// ثبت و ویرایش سفارش فروش
    /// </summary>
    /// <param name="model"></param>
    /// <param name="id"></param>
    /// <exception cref="CustomException"></exception>
    public int Save(SalesOrderDto model, int id = 0)
    {
        _unitOfWork.LogData = LogData;
        // This is checked first and for every id, including 0 for a new order, so an order with
        // store transactions is rejected before anything is mapped.
        if (_unitOfWork.SalesOrderRepo.IsSalesOrderHasStoreTransactions(id))
        {
            throw new CustomException(SALCommonRes.SalesOrderHasStoreTransactions);

        }

        // FillDetails must run before ValidateBeforeSave, so validation checks the lines copied
        // from the quotation; a quotation with no lines ends in SalesOrderDetailsRequired.
        FillDetails(model);
        ValidateBeforeSave(model);
        // TotalPrice is recomputed here, e.g. UnitPrice 250 and Quantity 3 give 750, replacing any
        // total mapped in from the quotation lines.
        model.SalesOrderDetails.ForEach(p => p.TotalPrice = p.UnitPrice * p.Quantity);

        var entity = _mapper.Map<SalesOrderDto, SalesOrder>(model);
        entity.SalesOrderDetails.ToList().ForEach(p =>
        {
            // Mapped ItemCard and ItemUnit objects are dropped from every line so they are not
            // handed to Add or Edit along with the line.
            p.ItemCard = null;
            p.ItemUnit = null;
        });

        if (id == 0)
            _unitOfWork.SalesOrderRepo.Add(entity);
        else
        {
            // The header and every line get id as SalesOrderCode, so edited lines point at the
            // order being updated rather than at a code from the DTO.
            entity.SalesOrderCode = id;

            entity.SalesOrderDetails.ToList().ForEach(p =>
            {
                p.SalesOrderCode = id;
            });

            _unitOfWork.SalesOrderRepo.Edit(entity);
        }
        var result = _unitOfWork.Commit();
        model.SalesOrderCode = entity.SalesOrderCode;
        return result;
    }

    public int Remove(int id)
    {
        _unitOfWork.LogData = LogData;
        var entity = _unitOfWork.SalesOrderRepo.GetById(id) ?? throw new CustomException(INVCommonRes.NotExistData);
        _unitOfWork.SalesOrderRepo.Remove(entity);
        return _unitOfWork.Commit();
    }

    #endregion
}
