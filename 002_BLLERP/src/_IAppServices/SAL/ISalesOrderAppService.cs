using DAL.ERP.Model.SAL;
using Models.ERP.SAL;
using SST.ExtensionMethods.Paging;
using System.Collections.Generic;

namespace BLL.ERP._IAppServices.SAL
{
    /// <summary>
    /// Declares the sales order contract: lookup, a per-customer list, order details, list and
    /// paged searches, save and remove.
    /// </summary>
    public interface ISalesOrderAppService : ILogData
    {
        SalesOrderDto GetById(int id);
        /// <summary>
        /// Takes a non-nullable customer code and returns a lighter list DTO.
        /// </summary>
        List<SalesOrderListDto> GetSalesOrdersList(int customerCode);
        /// <summary>
        /// Takes one order code yet returns a list of order DTOs.
        /// </summary>
        List<SalesOrderDto> GetSalesOrderWithoutInvoices(int salesOrderCode);
        List<SalesOrderDetailDto> GetSalesOrderDetails(int salesOrderCode);
        List<SalesOrderDto> SearchSalesOrders(SearchSalesOrderModel search);
        PagingResult<SalesOrderGridDto> SearchSalesOrdersPaged(SearchSalesOrderModel search);
        int Save(SalesOrderDto model, int id = 0);
        int Remove(int id);
    }
}
