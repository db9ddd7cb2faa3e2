/*
 * Stores and reads banks and their bank accounts through an EF Core context. Add, Edit and Remove
 * only stage changes on the context, and no method here saves them. Single-bank reads explicitly
 * load the bank's accounts and audit record. The query methods return IQueryables that stay tied
 * to the context. Disposing the repository disposes that context.
 */
using Microsoft.EntityFrameworkCore;
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.GL;
using DAL.ERP.IRepositories.GL;
using SharedKernel.Global.Dto;

namespace DAL.ERP.Repositories.GL;

public class BankRepo : IBankRepo<Bank>
{
    private InventoryContext _context;

    public BankRepo(InventoryContext context)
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
        if (!disposing) return;
        // The context is nulled after disposal, so a second Dispose call returns here without
        // disposing again.
        if (_context == null) return;
        _context.Dispose();
        _context = null;
    }

    public void Add(Bank entity)
    {
        _context.Banks.Add(entity);
        // The bank's accounts are staged explicitly alongside the bank.
        _context.BanksAccounts.AddRange(entity.BankAccounts);
    }

    public void Edit(Bank entity)
    {
        var dbEntity = _context.Banks
            .SingleOrDefault(c =>
                c.BankCode == entity.BankCode);
        // The stored accounts and audit are loaded so they can be compared with and overwritten by
        // the incoming values below.
        _context.Entry(dbEntity).Collection(p => p.BankAccounts).Load();
        _context.Entry(dbEntity).Reference(p => p.Audit).Load();
        // The creation fields are taken from the stored audit so that the SetValues call below
        // does not replace them with whatever the caller sent.
        entity.Audit.CreationDate = dbEntity.Audit.CreationDate;
        entity.Audit.CreatedBy = dbEntity.Audit.CreatedBy;
        // SetValues copies scalar values only, so the accounts collection is reconciled by code in
        // the steps that follow.
        _context.Entry(dbEntity).CurrentValues.SetValues(entity);
        _context.Entry(dbEntity.Audit).CurrentValues.SetValues(entity.Audit);

        //deleted Accounts
        var toRemove = dbEntity.BankAccounts.Where(p => !entity.BankAccounts.Select(x => x.BanksAccountCode).Contains(p.BanksAccountCode)).ToList();

        //new Accounts
        var addEntity = entity.BankAccounts.Where(x => x.BanksAccountCode == 0).ToList();

        //update Accounts
        var toUpdate = entity.BankAccounts.Join(dbEntity.BankAccounts,
            e => e.BanksAccountCode,
            dbE => dbE.BanksAccountCode,
            (e, dbE) => e).ToList();
        // Accounts present on both sides get the incoming values. For example, with stored codes
        // {1,2} and incoming codes {2,0}, account 1 is removed, account 2 is updated and the
        // code-0 account is added.
        toUpdate.ForEach(e =>
        {
            var old = dbEntity.BankAccounts.SingleOrDefault(x => x.BanksAccountCode == e.BanksAccountCode);
            _context.Entry(old).CurrentValues.SetValues(e);
        });

        _context.BanksAccounts.AddRange(addEntity);
        _context.BanksAccounts.RemoveRange(toRemove);
    }

    public PagingResult<Bank> GetPaged(QuickSearchDto search)
    {
        // The filter applies only when quick search is on and text is given. It then matches banks
        // whose Arabic_Name or Name contains that text.
        return _context.Banks.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch)
                ,p => p.Arabic_Name.Contains(search.SrchQuickSearch) || p.Name.Contains(search.SrchQuickSearch))
            .ToPagingResult(search.PagingRequest);
    }

    public IEnumerable<Bank> GetAll()
    {
        return _context.Banks.ToList();
    }

    public IQueryable<Bank> GetAsQueryable()
    {
        // The query runs only when the caller enumerates it.
        return _context.Banks.AsQueryable();
    }

    public IQueryable<Bank> FindBy(System.Linq.Expressions.Expression<Func<Bank, bool>> predicate)
    {
        return _context.Banks.Where(predicate);
    }

    public IQueryable<BanksAccount> GetBanksAccountAsQuerable()
    {
        return _context.BanksAccounts.AsQueryable();
    }

    public IQueryable<BanksAccount> FindBanksAccountBy(System.Linq.Expressions.Expression<Func<BanksAccount, bool>> predicate)
    {
        return _context.BanksAccounts.Where(predicate);
    }

    public Bank GetById(int bankCode)
    {
        var entity = _context.Banks.FirstOrDefault(x => x.BankCode == bankCode);
        if (entity == null) return null;
        _context.Entry(entity).Collection(p => p.BankAccounts).Load();
        _context.Entry(entity).Reference(p => p.Audit).Load();
        return entity;
    }

    public Bank GetByBankAccountCode(int banksAccountCode)
    {
        // The bank is reached through the account's Bank navigation before its accounts and audit
        // are loaded.
        var entity = _context.BanksAccounts.FirstOrDefault(x => x.BanksAccountCode == banksAccountCode).Bank;
        _context.Entry(entity).Collection(p => p.BankAccounts).Load();
        _context.Entry(entity).Reference(p => p.Audit).Load();
        return entity;
    }

    public BanksAccount GetBankAccountByCode(int banksAccountCode)
    {
        return _context.BanksAccounts.FirstOrDefault(x => x.BanksAccountCode == banksAccountCode);
    }

    public void Remove(Bank entity)
    {
        _context.BanksAccounts.RemoveRange(entity.BankAccounts);
        _context.Banks.Remove(entity);
    }
    
    public List<BanksAccount> GetByAccountsChartCode(int accountsChartCode)
    {
        return _context.BanksAccounts.Where(p => p.AccountsChartCode == accountsChartCode).ToList();

    }

    public double GetBalance(int bankAccountCode)
    {
        // The balance is money moved into the account minus money moved out. Transfers of 500 in
        // and 200 out give 300.
        return _context.CashTransactions.Where(p => p.ToBanksAccountCode == bankAccountCode).Sum(p => p.Amount) -
               _context.CashTransactions.Where(p => p.FromBanksAccountCode == bankAccountCode).Sum(p => p.Amount);
    }


}
