/*
 * Repository for TaxesType rows over the injected InventoryContext. It offers tracked add, edit
 * and remove, a paged quick search, and reads of either the visible types or every type as a
 * query. Edit keeps the stored creation audit the same way the other repositories do.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.GL;
using DAL.ERP.IRepositories.GL;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;
using SST.ExtensionMethods.Paging;
using SST.ExtensionMethods;

namespace DAL.ERP.Repositories.GL
{
    public class TaxesTypeRepo : ITaxesTypeRepo<TaxesType>
    {
        #region Ctor
        private InventoryContext _context;

        public TaxesTypeRepo(InventoryContext context)
        {
            this._context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_context != null)
                {
                    _context.Dispose();
                    _context = null;
                }
            }
        }
        #endregion

        #region Main Functions
        /// <summary>
        /// AddRange with one argument goes through its params overload and tracks just this entity,
        /// as Add would.
        /// </summary>
        public void Add(TaxesType entity)
        {
            _context.TaxesTypes.AddRange(entity);
        }

        /// <summary>
        /// Loads the stored row and its Audit reference, copies CreationDate and CreatedBy onto the
        /// incoming audit, then copies values onto the tracked row and its Audit separately.
        /// </summary>
        public void Edit(TaxesType entity)
        {
            var oldData = _context.TaxesTypes.SingleOrDefault(c => c.TaxesTypeCode == entity.TaxesTypeCode);
            _context.Entry(oldData).Reference(p => p.Audit).Load();
            entity.Audit.CreationDate = oldData.Audit.CreationDate;
            entity.Audit.CreatedBy = oldData.Audit.CreatedBy;
            _context.Entry(oldData).CurrentValues.SetValues(entity);
            _context.Entry(oldData.Audit).CurrentValues.SetValues(entity.Audit);
        }

        /// <summary>
        /// Filters only when quick search is on and the text is non-empty; no ordering is applied
        /// before paging.
        /// </summary>
        public PagingResult<TaxesType> GetPaged(QuickSearchDto search)
        {
            var result = _context.TaxesTypes.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p => p.Arabic_Name.Contains(search.SrchQuickSearch) || p.Name.Contains(search.SrchQuickSearch))
                                            .ToPagingResult(search.PagingRequest);
            return result;
        }
        /// <summary>
        /// A deferred query limited to visible types, whereas GetAllQueryable also includes hidden
        /// ones.
        /// </summary>
        public IEnumerable<TaxesType> GetAll()
        {
            return _context.TaxesTypes.Where(p => p.IsVisible);
        }

        public IQueryable<TaxesType> GetAllQueryable()
        {
            return _context.TaxesTypes.AsQueryable();
        }

        public TaxesType GetById(int taxesTypeCode)
        {
            return _context.TaxesTypes.Where(x => x.TaxesTypeCode == taxesTypeCode).FirstOrDefault();
        }

        public void Remove(TaxesType entity)
        {
            _context.TaxesTypes.Remove(entity);
        }

        #endregion
    }
}
