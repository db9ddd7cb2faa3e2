/*
 * Declares the transaction type contract: lookup by id, a list with an optional nullable
 * isNeedApprove flag that is null by default, a paged quick search, and int-returning save and
 * remove.
 */
using Models.ERP.INV;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods.Paging;
using System.Collections.Generic;

namespace BLL.ERP._IAppServices.INV
{
    public interface ITransactionTypeAppService : ILogData
    {
        TransactionTypeDto GetById(int id);
        List<TransactionTypeDto> GetAll(bool? isNeedApprove = null);
        PagingResult<TransactionTypeDto> GetAll(QuickSearchDto search);
        int Save(TransactionTypeDto model, int id = 0);
        int Remove(int id);
    }
}
