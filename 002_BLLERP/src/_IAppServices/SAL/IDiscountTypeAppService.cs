/*
 * Declares the discount type contract: lookup, paged quick search of grid DTOs, a full list, a
 * list DTO, save, remove and a default check.
 */
using Models.ERP.SAL;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods.Paging;
using System.Collections.Generic;

namespace BLL.ERP._IAppServices.SAL
{
    public interface IDiscountTypeAppService : ILogData
    {
        DiscountTypeDto GetById(int id);
        PagingResult<DiscountTypeGridDto> GetAll(QuickSearchDto search);
        List<DiscountTypeDto> GetAll();
        List<DiscountTypeListDto> GetList();
        int Save(DiscountTypeDto model, int id = 0);
        int Remove(int id);
        /// <summary>
        /// Takes a nullable discount type code and answers with a bool.
        /// </summary>
        bool CheckIfExistDefaultItem(int? discountTypeCode);
    }
}
