using DAL.ERP.Model.PUR;
using Models.ERP.PUR;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;

namespace BLL.ERP._IAppServices.PUR
{
    /// <summary>
    /// Declares the purchases quotation contract: lookup, comparison rows for one consolidated
    /// request, filtered and paged lists, details, save and remove.
    /// </summary>
    public interface IPurchasesQuotationAppService : ILogData
    {
        PurchasesQuotationDto GetById(int id);
        List<ComparePurchasesQuotationDetailDto> GetByConslidatedCodeForCompare(int conslidatedPurchasesRequestCode);
        /// <summary>
        /// Every filter is nullable: supplier, consolidated request code, and from and to bounds
        /// for both quotation date and shipment date.
        /// </summary>
        List<PurchasesQuotationDto> GetAll(int? supplierCode, int? conslidatedPurchasesRequestCode, DateTime? fromPurchasesQuotationDate, DateTime? toPurchasesQuotationDate, DateTime? fromShipmentDate, DateTime? toShipmentDate);
        /// <summary>
        /// The paged form takes all criteria in one search model rather than as separate arguments.
        /// </summary>
        PagingResult<PurchasesQuotationDto> GetAll_Read(SearchPurchasesQuotationModel search);
        List<PurchasesQuotationDetailDto> GetPurchasesQuotationDetails(int purchasesQuotationCode);
        int Save(PurchasesQuotationDto model, int id = 0);
        int Remove(int id);
    }
}
