/*
 * Declares the purchases cost contract in the same shape as payment terms: id lookup, paged and
 * full lists, a list DTO, save, remove and a default check.
 */
using Models.ERP.PUR;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods.Paging;
using System.Collections.Generic;

namespace BLL.ERP._IAppServices.PUR
{
    public interface IPurchasesCostService : ILogData
    {
        PurchasesCostDto GetById(int id);
        PagingResult<PurchasesCostDto> GetAll(QuickSearchDto search);
        List<PurchasesCostDto> GetAll();
        List<PurchasesCostListDto> GetList();
        int Save(PurchasesCostDto model, int id = 0);
        int Remove(int id);
        /// <summary>
        /// Takes a nullable purchases cost code and answers with a bool.
        /// </summary>
        bool CheckIfThereIsOtherDefaultItem(int? purchasesCostCode);
    }
}
