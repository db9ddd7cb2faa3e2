/*
 * Reads and stages changes to the links that give security users access to stores, using an
 * InventoryContext that the repository disposes. Lookups work in both directions, finding the
 * users of a store or the stores of a user. Remove clears every link held by one user. Nothing
 * here saves the context.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.INV;
using DAL.ERP.IRepositories;
using SharedKernel.ERP.Dto.Inv;

using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;

namespace DAL.ERP.Repositories
{
    public class StoreUserPrivilegeRepo : IStoreUserPrivilegeRepo<StoreUserPrivilege>
    {
        private InventoryContext _context;
        public StoreUserPrivilegeRepo(InventoryContext context)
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
            // Only the explicit Dispose path releases the context; a false flag does nothing.
            if (!disposing)
                return;
            if (_context == null)
                return;
            _context.Dispose();
            _context = null;
        }
        public void Add(List<StoreUserPrivilege> entities)
        {
          _context.StoreUserPrivileges.AddRange(entities);
        }
        public IEnumerable<StoreUserPrivilege> Get(int? userCode)
        {
            // A null user code skips the filter and returns every link.
            return _context.StoreUserPrivileges
                .WhereIf(userCode.HasValue, x => x.SecurityUserCode == userCode)
                .ToList();
        }
        public List<int> GetStoreUserIdz(int storeCode)
        {
            var idz = _context.StoreUserPrivileges
                .Where(x=>x.StoreCode == storeCode)
                .Select(x=>x.SecurityUserCode)
                .ToList();
            return  idz;
        }
        public List<int> GetStoreIdz(int userCode)
        {
            var idz = _context.StoreUserPrivileges
                .Where(x=>x.SecurityUserCode == userCode)
                .Select(x => x.StoreCode)
                .ToList();
            return  idz;
        }

        public StoreUserPrivilege Get(int storeCode, int userCode)
        {
            // Returns null when the user has no link to that store.
            return _context.StoreUserPrivileges
                .FirstOrDefault(p => p.StoreCode == storeCode && p.SecurityUserCode == userCode);
        }

        public void Remove(int userCode)
        {
            // Every row for the user is marked deleted, not just the row for one store, and the
            // rows are removed when the context is saved.
            var entities = _context.StoreUserPrivileges
                .Where(x => x.SecurityUserCode == userCode);
            _context.StoreUserPrivileges.RemoveRange(entities);
        }

       
    }
}
