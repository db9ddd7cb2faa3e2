/*
 * Repository for Safe rows in the Saves set over the injected InventoryContext. Adds, edits and
 * removals are tracked, and reads return either lists or deferred queries the caller can still
 * extend. A safe's balance is computed from CashTransactions rather than stored on the safe.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.GL;
using DAL.ERP.IRepositories.GL;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;
using SST.ExtensionMethods;

namespace DAL.ERP.Repositories.GL;

public class SafeRepo : ISafeRepo<Safe>
{
    #region Ctor
    private InventoryContext _context;

    public SafeRepo(InventoryContext context)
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
    public void Add(Safe entity)
    {
        _context.Saves.Add(entity);
    }

    public void Add(List<Safe> entities)
    {
        _context.Saves.AddRange(entities);
    }

    /// <summary>
    /// Same edit pattern as the other repositories: an explicit Audit load, the creation audit kept
    /// from the stored row, then value copies onto the tracked entity and onto its Audit.
    /// </summary>
    public void Edit(Safe entity)
    {
        var oldData = _context.Saves.SingleOrDefault(c => c.SafeCode == entity.SafeCode);
        _context.Entry(oldData).Reference(p => p.Audit).Load();
        entity.Audit.CreationDate = oldData.Audit.CreationDate;
        entity.Audit.CreatedBy = oldData.Audit.CreatedBy;
        _context.Entry(oldData).CurrentValues.SetValues(entity);
        _context.Entry(oldData.Audit).CurrentValues.SetValues(entity.Audit);
    }

    /// <summary>
    /// Hidden safes, where IsVisible is false, are left out here but can still be reached through
    /// FindBy and GetById.
    /// </summary>
    public List<Safe> GetAll()
    {
        return _context.Saves.Where(p=>p.IsVisible).ToList();
    }

    public IQueryable<Safe> FindBy(System.Linq.Expressions.Expression<Func<Safe, bool>> predicate)
    {
        return _context.Saves.Where(predicate);
    }

    /// <summary>
    /// Returns an unordered, unpaged query; the quick-search filter is added only when quick search
    /// is on and the text is non-empty.
    /// </summary>
    public IQueryable<Safe> GetPaged(QuickSearchDto search)
    {
        return _context.Saves.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p => p.Arabic_Name.Contains(search.SrchQuickSearch) || p.Name.Contains(search.SrchQuickSearch))
        ;
    }

    public Safe GetById(int safeCode)
    {
        return _context.Saves.FirstOrDefault(x => x.SafeCode == safeCode);
    }

    public void Remove(Safe entity)
    {
        _context.Saves.Remove(entity);
    }

    public List<Safe> GetByAccountsChartCode(int accountsChartCode)
    {
        return _context.Saves.Where(p=>p.AccountsChartCode== accountsChartCode).ToList();
    }

    /// <summary>
    /// Money moved into the safe minus money moved out: incoming 500 and 200 with outgoing 300
    /// gives 400.
    /// </summary>
    public double GetBalance(int safeCode)
    {
        return (_context.CashTransactions.Where(p => p.ToSafeCode == safeCode).Sum(p => p.Amount)) - (_context.CashTransactions.Where(p => p.FromSafeCode == safeCode).Sum(p => p.Amount));
    }

    /// <summary>
    /// A deferred query, so it returns every safe flagged as the sales default for the currency if
    /// the data holds more than one.
    /// </summary>
    public IQueryable<Safe> GetSalesDefaultSafe(int currencyCode)
    {
        return _context.Saves.Where(p => p.CurrencyCode == currencyCode && p.IsDefaultSales);
    }


    public IQueryable<Safe> GetPurchasesDefaultSafe(int currencyCode)
    {
        return _context.Saves.Where(p => p.CurrencyCode == currencyCode && p.IsDefaultPurchases);
    }

    #endregion
}
