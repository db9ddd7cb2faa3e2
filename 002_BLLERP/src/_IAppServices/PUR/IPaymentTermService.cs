/*
 * Declares the payment term contract: lookup by id, paged quick search, a full DTO list, a
 * separate list DTO, and save and remove.
 */
using Models.ERP.PUR;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods.Paging;
using System.Collections.Generic;

namespace BLL.ERP._IAppServices.PUR
{
    public interface IPaymentTermService : ILogData
    {
        PaymentTermDto GetById(int id);
        PagingResult<PaymentTermDto> GetAll(QuickSearchDto search);
        List<PaymentTermDto> GetAll();
        List<PaymentTermListDto> GetList();
        int Save(PaymentTermDto model, int id = 0);
        int Remove(int id);
        /// <summary>
        /// The code is nullable, so a check can be made before any payment term exists.
        /// </summary>
        bool CheckIfThereIsOtherDefaultItem(int? paymentTermCode);
    }
}
