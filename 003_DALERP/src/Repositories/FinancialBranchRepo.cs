/*
 * Wraps an EF Core InventoryContext to add, edit, remove and query financial branches. Add, Edit
 * and Remove only change tracked state, so nothing reaches the database until the context is
 * saved. Dispose also disposes the injected context.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.INV;
using DAL.ERP.IRepositories;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;

namespace DAL.ERP.Repositories;

public class FinancialBranchRepo : IFinancialBranchRepo<FinancialBranch>
{
    private InventoryContext _context;

    public FinancialBranchRepo(InventoryContext context)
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
        // Once _context is set to null, a repeated Dispose returns early here.
        if (!disposing)
        {
            return;
        }

        if (_context == null)
        {
            return;
        }

        _context.Dispose();
        _context = null;
    }

    public void Add(FinancialBranch entity)
    {
        _context.FinancialBranches.Add(entity!);
    }

    public void Edit(FinancialBranch entity)
    {
        // Single throws unless exactly one stored row has this code.
        var val = _context.FinancialBranches
            .Include(x => x.Audit)
            .Single(c => c.FinancialBranchCode == entity.FinancialBranchCode);
        // The stored creation fields are copied into the incoming entity, so the SetValues calls
        // below keep them.
        entity.Audit.CreationDate = val.Audit.CreationDate;
        entity.Audit.CreatedBy = val.Audit.CreatedBy;
        _context.Entry(val).CurrentValues.SetValues(entity);
        _context.Entry(val.Audit).CurrentValues.SetValues(entity.Audit);
    }

    /// <summary>
    /// The filter applies only when quick search is on and the text is non-empty. It matches a
    /// substring of either name, or the exact serial, before paging.
    /// </summary>
    public PagingResult<FinancialBranch> GetAll_Read(QuickSearchDto search) =>
        _context.FinancialBranches
            .WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                p => p.Arabic_Name.Contains(search.SrchQuickSearch)
                     || p.Name.Contains(search.SrchQuickSearch)
                     || p.BranchSerial == search.SrchQuickSearch)
            .ToPagingResult(search.PagingRequest);

    public IEnumerable<FinancialBranch> GetAll()
        => _context.FinancialBranches.ToList();

    /// <summary>
    /// With code 5, a branch with serial "B1" is returned only if its code is not 5.
    /// </summary>
    public FinancialBranch? GetByBranchSerial(string branchSerial, int? code = null) =>
        _context.FinancialBranches.WhereIf(code != null, p => p.FinancialBranchCode != code)
            .FirstOrDefault(p => p.BranchSerial == branchSerial);


    public FinancialBranch? GetById(int id)
    {
        return _context.FinancialBranches.FirstOrDefault(p => p.FinancialBranchCode == id);
    }

    public void Remove(FinancialBranch entity)
    {
        _context.FinancialBranches.Remove(entity!);
    }
}
