/*
 * Repository for payment terms over a shared InventoryContext. Add, Edit, Remove and
 * ResetIsDefault only change tracked entities and never call SaveChanges, so their changes stay
 * pending until the context is saved. Read methods query the same context, and the default-flag
 * helpers let callers keep a single default payment term.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.IRepositories.PUR;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
using DAL.ERP.Entities.PUR;
using Microsoft.EntityFrameworkCore;

namespace DAL.ERP.Repositories.PUR;

public class PaymentTermRepo(InventoryContext context) : IPaymentTermRepo<PaymentTerm>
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
    /// Sets the context to null after disposing it, so a second call returns early instead of
    /// disposing twice.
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

    public void Add(PaymentTerm entity)
    {
        _context.PaymentTerms.Add(entity);
    }

    public void Add(List<PaymentTerm> entities)
    {
        _context.PaymentTerms.AddRange(entities);
    }

    #endregion
    #region Edit

    /// <summary>
    /// Finds the stored row by code and loads its Audit reference so the creation fields can be
    /// copied onto the incoming entity. Those fields then survive the overwrite. SetValues copies
    /// scalar values onto the tracked rows, marking only changed properties as modified.
    /// </summary>
    public void Edit(PaymentTerm entity)
    {
        var editEntity = _context.PaymentTerms.SingleOrDefault(c => c.PaymentTermCode == entity.PaymentTermCode);
        _context.Entry(editEntity).Reference(p => p.Audit).Load();
        entity.Audit.CreationDate = editEntity.Audit.CreationDate;
        entity.Audit.CreatedBy = editEntity.Audit.CreatedBy;
        _context.Entry(editEntity).CurrentValues.SetValues(entity);
        _context.Entry(editEntity.Audit).CurrentValues.SetValues(entity.Audit);
    }

    #endregion
    #region Get

    public IEnumerable<PaymentTerm> GetAll()
    {
        // The query is deferred and runs when enumerated, so the context must still be undisposed
        // at that point.
        return _context.PaymentTerms.Where(p => p.IsActive);
    }

    public PagingResult<PaymentTerm> GetPaged(QuickSearchDto search)
    {
        // The filter applies only when quick search is on and the text is non-empty. Ordering by
        // IsDefault ascending puts non-default rows before the default one.
        return _context.PaymentTerms
            .WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p =>
                p.Arabic_Name.Contains(search.SrchQuickSearch) ||
                p.Name.Contains(search.SrchQuickSearch) ||
                p.DescriptionAr.Contains(search.SrchQuickSearch) ||
                p.DescriptionEn.Contains(search.SrchQuickSearch)
            ).OrderBy(p => p.IsDefault).ToPagingResult(search.PagingRequest);
    }

    public PaymentTerm GetById(int paymentTermCode)
    {
        // Returns null when no row has the code.
        return _context.PaymentTerms.FirstOrDefault(x => x.PaymentTermCode == paymentTermCode);
    }

    #endregion
    #region Remove

    public void Remove(PaymentTerm entity)
    {
        _context.PaymentTerms.Remove(entity);
    }

    #endregion
    #region Business_Logic

    /// <summary>
    /// A null code stands for an item with no code yet, so any default counts. Otherwise the item
    /// itself is excluded. For example, if code 5 is the only default, passing 5 gives false.
    /// </summary>
    public bool CheckIfThereIsOtherDefaultItem(int? paymentTermCode)
    {
        if (paymentTermCode == null)
            return _context.PaymentTerms.Any(p => p.IsDefault == true);

        return _context.PaymentTerms.Any(p => p.IsDefault == true && p.PaymentTermCode != paymentTermCode);
    }

    public void ResetIsDefault()
    {
        // Loads every row, including inactive ones. IsModified is forced so each row is written as
        // false, even when its value did not change.
        _context.PaymentTerms.ToList().ForEach(p =>
        {
            p.IsDefault = false;
            _context.Entry(p).Property(x => x.IsDefault).IsModified = true;
        });
    }

    #endregion

    #endregion
}
