using DAL.ERP.Model.SAL;
using Models.ERP.SAL;
using SST.ExtensionMethods.Paging;
using System.Collections.Generic;

namespace BLL.ERP._IAppServices.SAL
{
    /// <summary>
    /// Declares the sales quotation contract: lookup, a per-customer list, list and paged searches,
    /// save, remove and status change.
    /// </summary>
    public interface ISalesQuotationAppService : ILogData
    {
        SalesQuotationDto GetById(int id);
        /// <summary>
        /// Customer code is required, while the status filter is nullable.
        /// </summary>
        List<SalesQuotationListDto> GetSalesQuotationsList(int customerCode, int? status);
        List<SalesQuotationDto> SearchSalesQuotations(SearchSalesQuotationModel search);
        PagingResult<SalesQuotationGridDto> SearchSalesQuotationsPaged(SearchSalesQuotationModel search);
        int Save(SalesQuotationDto model, int id = 0);
        int Remove(int id);
        /// <summary>
        /// Takes the whole quotation DTO and returns an int.
        /// </summary>
        int ChangeQuotationStatus(SalesQuotationDto value);
    }
}
