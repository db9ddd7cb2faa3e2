/*
 * Reads and stages changes to the links that give security users access to transaction types,
 * using an InventoryContext that the repository disposes. Lookups return a user's links, the
 * linked types themselves, or a single link by type and user. Remove clears all of a user's links.
 * Nothing here saves the context.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.INV;
using DAL.ERP.IRepositories;
using SharedKernel.ERP.Dto.Inv;

using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;

namespace DAL.ERP.Repositories
{
    public class TransactionTypeUserPrivilegeRepo : ITransactionTypeUserPrivilegeRepo<TransactionTypeUserPrivilege>
    {
        private InventoryContext _context;
        public TransactionTypeUserPrivilegeRepo(InventoryContext context)
        {
            _context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            if (_context == null)
                return;
            _context.Dispose();
            _context = null;
        }

        public void Add(List<TransactionTypeUserPrivilege> entities)
        {
            _context.TransactionTypeUserPrivileges.AddRange(entities);
        }

        public IEnumerable<TransactionTypeUserPrivilege> Get(int? userCode)
        {
            // A null user code skips the filter and returns every link.
            return _context.TransactionTypeUserPrivileges
                .WhereIf(userCode.HasValue, x => x.SecurityUserCode == userCode)
                .ToList();
        }

        /// <summary>
        /// The transaction types the user holds a privilege on.
        /// </summary>
        public IEnumerable<TransactionType> GetTransactionTypeByUser(int userCode)
        {
            // The navigation is projected inside the query, giving one entry per privilege row
            // with no de-duplication.
            return _context.TransactionTypeUserPrivileges
                .Where(x => x.SecurityUserCode == userCode)
                .Select(x => x.TransactionType)
                .ToList();
        }

        public TransactionTypeUserPrivilege Get(int transactionTypeCode, int userCode)
        {
            // Returns null when the user has no link to that type.
            return _context.TransactionTypeUserPrivileges
                .FirstOrDefault(p => p.TransactionTypeCode == transactionTypeCode && p.SecurityUserCode == userCode);
        }

        public void Remove(int userCode)
        {
            // Every row for the user is marked deleted, and the rows are removed when the context
            // is saved.
            var entities = _context.TransactionTypeUserPrivileges
                .Where(x => x.SecurityUserCode == userCode);
            _context.TransactionTypeUserPrivileges.RemoveRange(entities);
        }

       
    }
}
