/*
 * Stores and queries chart-of-accounts rows through an EF Core InventoryContext that the
 * repository holds for its lifetime. Add, Edit and Remove only stage changes on the context, and
 * nothing here calls SaveChanges, so the caller must save after them. Edit replaces an account's
 * tax-type links and, when the account is hidden, walks its whole subtree to hide the descendants
 * too. Serial numbers for new accounts come from the last sibling's serial, or from the parent's
 * serial plus a zero-padded suffix whose width grows with depth. Customer and vendor subtrees are
 * found through account codes read from the ConfigParameter table.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.GL;
using DAL.ERP.IRepositories.GL;
using Microsoft.EntityFrameworkCore;
using SST.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.ERP.Repositories.GL;

public class AccountsChartRepo : IAccountsChartRepo<AccountsChart>
{
    #region Fields

    /// <summary>
    /// The repository disposes this context and sets it to null, so no member may be used after
    /// Dispose.
    /// </summary>
    private InventoryContext _context;

    #endregion Fields

    #region Constructor

    /// <summary>
    /// Initialize AccountsChartRepo class.
    /// </summary>
    public AccountsChartRepo(InventoryContext context)
    {
        _context = context;
    }

    #endregion Constructor

    #region Dispose

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only the disposing path releases anything, and the null check makes a second Dispose call a
    /// no-op.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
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

    #endregion

    #region Add/Update/ Delete

    /// <summary>
    /// Add entity.
    /// </summary>
    public void Add(AccountsChart entity)
    {
        // The tax-type link rows are staged along with the account so they are inserted together
        // on save.
        if (entity.AccountChartTaxesTypeNavigation != null)
            _context.AddRange(entity.AccountChartTaxesTypeNavigation);
        _context.AccountsCharts.AddRange(entity);
    }

    /// <summary>
    /// Edit entity.
    /// </summary>
    public void Edit(AccountsChart entity)
    {
        // The stored row is loaded with its tax links and Audit. Its old links are marked deleted
        // and the incoming values are copied onto it, so the tracked entity is updated in place.
        var dbEntity = _context.AccountsCharts.SingleOrDefault(c => c.AccountsChartCode == entity.AccountsChartCode);
        _context.Entry(dbEntity).Collection(p => p.AccountChartTaxesTypeNavigation).Load();
        _context.Entry(dbEntity).Reference(p => p.Audit).Load();
        _context.RemoveRange(dbEntity.AccountChartTaxesTypeNavigation);
        // The stored creation date and creator are copied onto the incoming Audit before it is
        // applied, so an edit never changes who created the account or when.
        entity.Audit.CreationDate = dbEntity.Audit.CreationDate;
        entity.Audit.CreatedBy = dbEntity.Audit.CreatedBy;
        // SetValues copies scalar properties only, so Audit needs its own copy and the links are
        // re-added separately.
        _context.Entry(dbEntity).CurrentValues.SetValues(entity);
        _context.Entry(dbEntity.Audit).CurrentValues.SetValues(entity.Audit);
        if (entity.AccountChartTaxesTypeNavigation != null)
            _context.AddRange(entity.AccountChartTaxesTypeNavigation);
        // Hiding an account hides every descendant. For example, hiding 10 with child 11 and
        // grandchild 12 marks both 11 and 12.
        if (!entity.IsVisible)
            this.SetChildNotActive(entity.AccountsChartCode);
    }

    private void SetChildNotActive(int accountsChartCode)
    {
        // The child codes are read into a list first, so the query has finished before each child
        // is loaded and recursed into.
        var subAccountCodes = _context.AccountsCharts.Where(x => x.ParentId == accountsChartCode).Select(x => x.AccountsChartCode).ToList();
        foreach (var accountCode in subAccountCodes)
        {
            var subAccount = _context.AccountsCharts.SingleOrDefault(x => x.AccountsChartCode == accountCode);
            _context.Entry(subAccount).Reference(p => p.Audit).Load();
            subAccount.IsVisible = false;
            _context.AccountsCharts.Attach(subAccount);
            // Only the IsVisible column is flagged as modified for each descendant.
            _context.Entry(subAccount).Property(x => x.IsVisible).IsModified = true;
            this.SetChildNotActive(subAccount.AccountsChartCode);
        }
    }

    public IEnumerable<AccountsChart> GetAll()
    {
        return _context.AccountsCharts.ToList();
    }

    public IEnumerable<AccountsChart> GetChildren(int parentId)
    {
        return _context.AccountsCharts.Where(x => x.ParentId == parentId).ToList();
    }

    /// <summary>
    /// Returns null when no account has that code.
    /// </summary>
    public AccountsChart GetById(int AccountsChartCode)
    {
        return _context.AccountsCharts.FirstOrDefault(x => x.AccountsChartCode == AccountsChartCode);
    }

    public void Remove(AccountsChart entity)
    {
        // The entity's tax-link collection must already be loaded and non-null when Remove is
        // called.
        _context.RemoveRange(entity.AccountChartTaxesTypeNavigation);
        _context.AccountsCharts.Remove(entity);
    }

    public IEnumerable<FollowList> GetFollowList()
    {
        return _context.FollowLists.ToList();
    }

    public IEnumerable<CostCenterStatus> GetCostCenterStatus()
    {
        return _context.CostCenterStatus.ToList();
    }
    #endregion
    /// <summary>
    /// GetNextAccountsChartSerialNo
    /// </summary>
    public string GetNextAccountsChartSerialNo(int? parentId)
    {
        if (parentId.HasValue)
        {
            // Children are ordered by the SerialNo string alone, while the root branch below
            // orders by length first.
            var accountancyChartLast = _context.AccountsCharts.Where(p => p.ParentId == parentId).OrderBy(x => x.SerialNo).LastOrDefault();
            var currentparentSerialNo = GetById(parentId.Value).SerialNo;
            if (accountancyChartLast == null)
            {
                var AccountsChartLevelFormat = GetLevelFormat(parentId);
                // 1.ToString(format) runs before the concatenation. For a parent serial of "101"
                // and a format of "00", the first child gets "10101".
                return currentparentSerialNo + 1.ToString(AccountsChartLevelFormat);
            }
            else
            {
                try
                {
                    // A numeric serial is incremented, for example "10103" becomes "10104". A
                    // non-numeric or out-of-range serial makes Convert throw, and the catch
                    // appends "1" instead, for example "A1" becomes "A11".
                    return (System.Convert.ToInt64(accountancyChartLast.SerialNo) + 1).ToString();
                }
                catch (Exception)
                {
                    return (accountancyChartLast.SerialNo + 1.ToString()).ToString();
                }
            }
        }
        else
        {
            // Ordering by length and then by text keeps "10" after "9", so with roots "1" to "10"
            // the next root serial is "11".
            var accountancyChartLast = _context.AccountsCharts.Where(p => p.ParentId == null).OrderBy(x => x.SerialNo.Length).ThenBy(x => x.SerialNo).LastOrDefault();
            // The first root account gets serial "1".
            if (accountancyChartLast == null)
                return "1";
            else
            {
                try
                {
                    return (System.Convert.ToInt64(accountancyChartLast.SerialNo) + 1).ToString();
                }
                catch (Exception)
                {
                    return (accountancyChartLast.SerialNo + 1.ToString()).ToString();
                }
            }
        }
    }

    public AccountsChart GetLastOne(int? parentId)
    {
        // Uses the same length-then-text ordering as the root branch above, for any parent
        // including null.
        var accountancyChartLast = _context.AccountsCharts.Where(p => p.ParentId == parentId).OrderBy(p => p.SerialNo.Length).ThenBy(p => p.SerialNo).LastOrDefault();
        return accountancyChartLast;
    }

    /// <summary>
    /// Builds a format of '0' repeated once per level, for example level 3 gives "000".
    /// </summary>
    private string GetLevelFormat(int? parentId)
    {
        var level = this.GetLevel(parentId.GetValueOrDefault());
        string format = "";
        for (int i = 1; i <= level; i++)
        {
            format += "0";
        }
        return format;
    }

    /// <summary>
    /// Starts at 2 and adds one for each ancestor above the given account, with one query per step.
    /// A root parent gives 2, and a parent whose own parent is a root gives 3.
    /// </summary>
    private int GetLevel(int parentId, int level = 2)
    {
        var parentAccountsCharts = _context.AccountsCharts.Where(x => x.AccountsChartCode == parentId).FirstOrDefault();
        if (parentAccountsCharts.ParentId.HasValue)
        {
            {
                level++;
                level = GetLevel(parentAccountsCharts.ParentId.Value, level);
            }
        }
        return level;
    }

    public bool CheckSerialNoExist(string serialNo, int? accountsChartCode)
    {
        // When a code is given, that account is excluded, so saving an account with its own
        // unchanged serial is not reported as a duplicate.
        return _context.AccountsCharts.Any(p => p.SerialNo == serialNo && (accountsChartCode == null || p.AccountsChartCode != accountsChartCode));
    }

    public bool CheckLevelUsed(int acountlevelChartCode)
    {
        return _context.AccountsCharts.Any(p => p.AccountsChartLevelCode == acountlevelChartCode);
    }

    #region AccountsChartNotMain

    public IEnumerable<AccountsChart> GetAccountsChartNotMain()
    {
        // Returns accounts that are neither main nor hidden.
        return _context.AccountsCharts.Where(p => p.IsMain == false && p.IsVisible == true).ToList();
    }

    private IList<AccountsChart> GetAccountsChartAllLevels(int parentId)
    {
        // The self-join pairs each account with its children and keeps pairs whose parent sits
        // under parentId. The result is the accounts exactly two levels below parentId. For code
        // 5, these are accounts whose parent's parent is 5.
        return _context.AccountsCharts
              .Join(_context.AccountsCharts,
              parentAccountsCharts => parentAccountsCharts.AccountsChartCode,
              accountsCharts => accountsCharts.ParentId,
              (parentAccountsCharts, accountsCharts) => new { parentAccountsCharts, accountsCharts })
              .Where(x => x.parentAccountsCharts.ParentId == parentId)
              .Select(x => x.accountsCharts).ToList();
    }

    private IList<AccountsChart> GetAccountsChartAllLevels(List<int> parentIds, bool isContains)
    {
        return _context.AccountsCharts
              .Join(_context.AccountsCharts,
              parentAccountsCharts => parentAccountsCharts.AccountsChartCode,
              accountsCharts => accountsCharts.ParentId,
              (parentAccountsCharts, accountsCharts) => new { parentAccountsCharts, accountsCharts })
              .Where(x => isContains ? parentIds.Contains(x.parentAccountsCharts.ParentId ?? 0) : !(parentIds.Contains(x.parentAccountsCharts.ParentId ?? 0)))
              .Select(x => x.accountsCharts).ToList();
    }

    public int GetCustomersMainAccountsChartCodeConfigValue()
    {
        // The ConfigParameter row must exist, or config is null when ConfigValue is read.
        var config = _context.GetDynamicResult("SELECT [ConfigValue] FROM [dbo].[ConfigParameter] WHERE [ConfigKey]='ACC_CustomersMainAccountsChartCode'").FirstOrDefault();
        return Convert.ToInt32(config.ConfigValue);
    }

    public int GetVendorsMainAccountsChartCodeConfigValue()
    {
        var config = _context.GetDynamicResult("SELECT [ConfigValue] FROM [dbo].[ConfigParameter] WHERE [ConfigKey]='ACC_VendorsMainAccountsChartCode'").FirstOrDefault();
        return Convert.ToInt32(config.ConfigValue);
    }

    public IEnumerable<AccountsChart> GetCustomersAccountsChartNotMain()
    {
        int accountsChartCode = GetCustomersMainAccountsChartCodeConfigValue();
        return GetAccountsChartAllLevels(accountsChartCode).ToList().Where(p => p.IsMain == false).ToList();
    }

    public IEnumerable<AccountsChart> GetVendorsAccountsChartNotMain()
    {
        int accountsChartCode = GetVendorsMainAccountsChartCodeConfigValue();
        return GetAccountsChartAllLevels(accountsChartCode).Where(p => p.IsMain == false).ToList();
    }

    public IEnumerable<AccountsChart> GetNotCustomersNotVendorsAccountsChartNotMain()
    {
        int customersAccountsChartCode = GetCustomersMainAccountsChartCodeConfigValue();
        int vendorsAccountsChartCode = GetVendorsMainAccountsChartCodeConfigValue();
        var rs = GetAccountsChartAllLevels(new List<int> { customersAccountsChartCode, vendorsAccountsChartCode }, false).ToList();
        return rs.Where(p => p.IsMain == false).ToList();
    }

    public IEnumerable<AccountsChart> GetCustomersAccountNotName()
    {
        // Reads the same customers key through a scalar query, casts it to string and parses it.
        var accountsChart = _context.GetSqlQueryScalar("SELECT[ConfigValue] FROM  [dbo].[ConfigParameter]where ConfigKey='ACC_CustomersMainAccountsChartCode'");
        var configValue = int.Parse((string)accountsChart);
        // Loads every account and filters in memory, so only the direct children of the customers
        // account are returned.
        var result = (this.GetAll().ToList()).Where(c => c.ParentId == configValue).ToList();
        return result;
    }

    public IEnumerable<AccountsChart> GetAccountsChartNotMainByCategoryCode(int? categoryCode)
    {
        return _context.AccountsCharts.Where(p => p.IsMain == false).WhereIf(categoryCode.HasValue,
            p => categoryCode == 0 ? p.CategoryCode != null && (p.FollowListCode == 1 || p.FollowListCode == 2) : p.CategoryCode == categoryCode).ToList();
    }

    public int? GetCategoryCodeByAccountChartCode(int? accountChartCode)
    {
        // Returns null when no non-main account matches.
        return _context.AccountsCharts.Where(p => p.IsMain == false)
            .WhereIf(accountChartCode.HasValue, p => p.AccountsChartCode == accountChartCode)
            .Select(p => p.CategoryCode).FirstOrDefault();
    }
}
#endregion
