/*
 * Links users to transaction types: reads by user or by type and user, the transaction types a
 * user holds, bulk add, and removal by user code.
 */
using DAL.ERP.Entities.INV;

namespace DAL.ERP.IRepositories
{
    public interface ITransactionTypeUserPrivilegeRepo<TTransactionTypeUserPrivilege> : IDisposable
    {
        IEnumerable<TTransactionTypeUserPrivilege> Get(int? userCode);
        IEnumerable<TransactionType> GetTransactionTypeByUser(int userCode);
        TTransactionTypeUserPrivilege Get(int transactionTypeCode, int userCode);
        void Add(List<TTransactionTypeUserPrivilege> entities);
        void Remove(int userCode);
    }
}
