/*
 * Repository for purchases costs over a shared InventoryContext. Add, Edit, Remove and
 * ResetIsDefault only change tracked entities and never call SaveChanges, so their changes wait in
 * the context until it is saved. Reads query the same context, and the default-flag helpers let
 * callers keep a single default purchases cost.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.IRepositories.PUR;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
using DAL.ERP.Entities.PUR;
using Microsoft.EntityFrameworkCore;

namespace DAL.ERP.Repositories.PUR;

public class PurchasesCostRepo(InventoryContext context) : IPurchasesCostRepo<PurchasesCost>
{
    #region CRUD_Methods

    private InventoryContext _context = context;

    #region Disposable_Implementation 

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Sets the context to null after disposing it, so repeated calls do nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!disposing)
            return;
        if (_context == null)
            return;
        _context.Dispose();
        _context = null;
    }

    #endregion
    #region Add

    public void Add(PurchasesCost entity)
    {
        _context.PurchasesCosts.Add(entity);
    }

    public void Add(List<PurchasesCost> entities)
    {
        _context.PurchasesCosts.AddRange(entities);
    }

    #endregion
    #region Edit

    /// <summary>
    /// Loads the stored row and its Audit so the original CreationDate and CreatedBy are copied
    /// onto the incoming entity before its values are applied. The creation fields are not lost.
    /// SetValues marks only properties whose values differ as modified.
    /// </summary>
    public void Edit(PurchasesCost entity)
    {
        var editEntity = _context.PurchasesCosts.SingleOrDefault(c => c.PurchasesCostCode == entity.PurchasesCostCode);
        _context.Entry(editEntity).Reference(p => p.Audit).Load();
        entity.Audit.CreationDate = editEntity.Audit.CreationDate;
        entity.Audit.CreatedBy = editEntity.Audit.CreatedBy;
        _context.Entry(editEntity).CurrentValues.SetValues(entity);
        _context.Entry(editEntity.Audit).CurrentValues.SetValues(entity.Audit);
    }

    #endregion
    #region Get

    public IEnumerable<PurchasesCost> GetAll()
    {
        // The query is deferred and is executed on enumeration, which needs the context to still
        // be alive.
        return _context.PurchasesCosts.Where(p => p.IsActive);
    }

    public PagingResult<PurchasesCost> GetPaged(QuickSearchDto search)
    {
        // The search over four name and description fields runs only when quick search is set and
        // the text is non-empty. Rows with IsDefault false sort ahead of the default.
        return _context.PurchasesCosts
            .WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p =>
                p.Arabic_Name.Contains(search.SrchQuickSearch) ||
                p.Name.Contains(search.SrchQuickSearch) ||
                p.DescriptionAr.Contains(search.SrchQuickSearch) ||
                p.DescriptionEn.Contains(search.SrchQuickSearch)
            ).OrderBy(p => p.IsDefault).ToPagingResult(search.PagingRequest);
    }

    public PurchasesCost GetById(int purchasesCostCode)
    {
        // Returns null if the code is not found.
        return _context.PurchasesCosts.FirstOrDefault(x => x.PurchasesCostCode == purchasesCostCode);
    }

    #endregion
    #region Remove

    public void Remove(PurchasesCost entity)
    {
        _context.PurchasesCosts.Remove(entity);
    }

    #endregion
    #region Business_Logic

    /// <summary>
    /// Null means an item without a code yet, so any default counts. A given code excludes that
    /// row. For example, with code 3 as the only default, passing 3 returns false and passing null
    /// returns true.
    /// </summary>
    public bool CheckIfThereIsOtherDefaultItem(int? purchasesCostCode)
    {
        if (purchasesCostCode == null)
            return _context.PurchasesCosts.Any(p => p.IsDefault == true);

        return _context.PurchasesCosts.Any(p => p.IsDefault == true && p.PurchasesCostCode != purchasesCostCode);
    }

    public void ResetIsDefault()
    {
        // Materializes every row, active or not. Setting IsModified ensures each row is updated to
        // false, even when it was already false.
        _context.PurchasesCosts.ToList().ForEach(p =>
        {
            p.IsDefault = false;
            _context.Entry(p).Property(x => x.IsDefault).IsModified = true;
        });
    }

    #endregion

    #endregion
}
