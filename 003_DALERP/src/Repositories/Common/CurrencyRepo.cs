/*
 * Repository for Currency rows over the injected InventoryContext. Adds and removals are only
 * tracked; edits copy new values onto the tracked stored row. Reads return a list, a single match
 * or a paged quick-search result. Dispose disposes the context and clears the field.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.Common;
using DAL.ERP.IRepositories.Common;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;
using SST.ExtensionMethods.Paging;
using SST.ExtensionMethods;

namespace DAL.ERP.Repositories.Common;

public  class CurrencyRepo : ICurrencyRepo<Currency>
{
    #region Ctor
    private InventoryContext _context;

    public CurrencyRepo(InventoryContext context)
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
    public void Add(Currency entity)
    {
         _context.Currencies.Add(entity);
    }

    /// <summary>
    /// Finds the stored row by CurrencyCode and loads its Audit reference explicitly, since the
    /// query does not bring it in. The stored creation values are copied onto the incoming entity's
    /// Audit, so the update keeps who created the row and when.
    /// </summary>
    public void Edit(Currency entity)
    {
         var oldData = _context.Currencies.SingleOrDefault(c => c.CurrencyCode == entity.CurrencyCode);
         _context.Entry(oldData).Reference(p => p.Audit).Load();
         entity.Audit.CreationDate = oldData.Audit.CreationDate;
         entity.Audit.CreatedBy = oldData.Audit.CreatedBy;
         _context.Entry(oldData).CurrentValues.SetValues(entity);
         _context.Entry(oldData.Audit).CurrentValues.SetValues(entity.Audit);
    }

    public IEnumerable<Currency> GetAll()
    {
        return _context.Currencies.ToList();
    }

    /// <summary>
    /// The filter applies only when quick search is on and the text is non-empty, and it matches
    /// any of the four name fields. Ordering by CurrencyCode keeps page contents stable between
    /// requests.
    /// </summary>
    public PagingResult<Currency> GetPaged(QuickSearchDto search)
    {
        return _context.Currencies.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                p => p.Arabic_Name.Contains(search.SrchQuickSearch) || p.Name.Contains(search.SrchQuickSearch)
                    || p.ArabicPiaster.Contains(search.SrchQuickSearch) || p.EnglishAPiaster.Contains(search.SrchQuickSearch))
            .OrderBy(p=>p.CurrencyCode)
            .ToPagingResult(search.PagingRequest);
    }

    public Currency GetById(int currencyCode)
    {
        return _context.Currencies.FirstOrDefault(x => x.CurrencyCode == currencyCode);
    }


    public void Remove(Currency entity)
    {
        _context.Currencies.Remove(entity);
    }

    #endregion
}
