/*
 * Declares per-user transaction type access: one privilege by type and user code, type lists for a
 * user, and a batch save for one user.
 */
using Models.ERP.INV;
using System.Collections.Generic;

namespace BLL.ERP._IAppServices.INV
{
    public interface ITransactionTypeUserPrivilegeAppService : ILogData
    {
        TransactionTypeUserPrivilegeDto Get(int transactionTypeCode, int userCode);
        List<TransactionTypeDto> Get(int? userCode);
        int Save(List<TransactionTypeUserPrivilegeDto> models, int userCode);
        List<TransactionTypeDto> GetTransactionTypeByUser(int userCode);
    }
}
