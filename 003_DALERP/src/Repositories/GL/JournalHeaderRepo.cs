/*
 * Implements the journal header repository over InventoryContext. It stages inserts, edits and
 * deletes of journal headers and their footer lines, and it builds filtered queries. Add computes
 * both running serials from the stored rows before staging a header. Edit merges an incoming
 * header into the tracked copy, so serials and creation audit stay fixed. Nothing is written until
 * the context is saved elsewhere, and the repository disposes the context it was given.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.GL;
using DAL.ERP.IRepositories.GL;
using DAL.ERP.Model;
using SharedKernel.ERP;
using SST.ExtensionMethods;

namespace DAL.ERP.Repositories.GL;

public class JournalHeaderRepo : IJournalHeaderRepo<JournalHeader>
{
    #region Injections --------------------------------------------
    /// <summary>
    /// Shared by every method; set to null by Dispose, so the repository cannot be used after
    /// disposal.
    /// </summary>
    private InventoryContext _context;
    public JournalHeaderRepo(InventoryContext context)
    {
        // The null-forgiving operator only silences the compiler; a null context is stored as is.
        _context = context!;
    }
    #endregion
    #region Dispose -----------------------------------------------
    //Dispose local
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Follows the standard dispose pattern, and nulling the field makes a second Dispose call
    /// return at the null check.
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
    #region Private implimentation --------------------------------
    // Private serial and numbering
    public int GetJournalTypeFinancialBranchSerial(
        int financialBranchCode, int journalTypeCode, int financialYearCode, int? yearMonth)
        => (_context.JournalHeaders
            .Where(p => p.FinancialBranchCode == financialBranchCode &&
                   p.JournalTypeCode == journalTypeCode &&
                   p.FinancialYearCode == financialYearCode)
            .WhereIf(yearMonth.HasValue, p => p.YearMonth == yearMonth)
            .Select(p => p.JournalTypeFinancialBranchSerial)
            .ToList()
            .GetMaxOfCollection()) + 1;
    /// <summary>
    /// Counts headers across the whole financial year, and across one month only when yearMonth is
    /// given. The result is one more than what GetMaxOfCollection yields for the matching serials,
    /// so a yield of 7 gives 8.
    /// </summary>
    public int GetJournalHeaderSerial(int financialYearCode, int? yearMonth)
        => (_context.JournalHeaders
            .Where(p => p.FinancialYearCode == financialYearCode)
            .WhereIf(yearMonth.HasValue, p => p.YearMonth == yearMonth)
            .Select(p => p.JournalHeaderSerial)
            .ToList()
            .GetMaxOfCollection()) + 1;
    #endregion

    public void Add(JournalHeader entity)
    {
        // A null FinancialYearCode becomes 0 here. YearMonth is used as the caller left it, unlike
        // the batch overload, which derives it from JournalDate.
        entity.JournalHeaderSerial = GetJournalHeaderSerial(entity.FinancialYearCode.GetValueOrDefault(), entity.YearMonth);
        entity.JournalTypeFinancialBranchSerial = GetJournalTypeFinancialBranchSerial(
                                              entity.FinancialBranchCode, entity.JournalTypeCode,
                                              entity.FinancialYearCode.GetValueOrDefault(),
                                              entity.YearMonth);
        // Footers are staged explicitly alongside the header; JournalFooters must not be null
        // here.
        _context.JournalFooters.AddRange(entity.JournalFooters);
        _context.JournalHeaders.Add(entity);
    }
    public void Add(IEnumerable<JournalHeader> entities)
    {
        // Queries read only saved rows, so headers staged earlier in this loop are invisible to
        // the serial lookups. seek is the entity's position in the batch, and adding it keeps the
        // serials in one batch apart. If the lookup yields 8, three headers get 8, 9 and 10.
        var seek = 0;
        entities.ToList().ForEach(entity =>
        {
            // YearMonth must be set before the serial lookups, because it narrows which rows they
            // scan.
            entity.YearMonth = HelperFunctions.GetYearMonth(entity.JournalDate);
            entity.JournalHeaderSerial = GetJournalHeaderSerial(entity.FinancialYearCode.GetValueOrDefault(), entity.YearMonth) + seek;
            entity.JournalTypeFinancialBranchSerial = GetJournalTypeFinancialBranchSerial(
                                                     entity.FinancialBranchCode, entity.JournalTypeCode,
                                                     entity.FinancialYearCode.GetValueOrDefault(),
                                                     entity.YearMonth) + seek;
            _context.JournalFooters.AddRange(entity.JournalFooters);
            // The three link collections are optional and are staged only when present; footers
            // are always staged.
            if (entity.ExpenseDueJournalHeaders is not null)
                _context.ExpenseDueJournalHeaders.AddRange(entity.ExpenseDueJournalHeaders);
            if (entity.CashTransactionJournalHeaders is not null)
                _context.CashTransactionJournalHeaders.AddRange(entity.CashTransactionJournalHeaders);
            if (entity.OpeningBalancesJournalHeaders is not null)
                _context.OpeningBalancesJournalHeaders.AddRange(entity.OpeningBalancesJournalHeaders);
            _context.JournalHeaders.Add(entity);
            seek++;
        });
    }

    public void Edit(JournalHeader entity)
    {
        #region Update Master - Original ---------------------------
        // Loads the tracked stored header by key; the code after this assumes it exists.
        var dbEntity = _context.JournalHeaders
            .SingleOrDefault(c => c.JournalHeaderCode == entity.JournalHeaderCode);

        _context.Entry(dbEntity!).Collection(p => p.JournalFooters).Load();
        _context.Entry(dbEntity!).Reference(p => p.Audit!).Load();

        // The serials and creation audit are copied from the stored row onto the incoming entity
        // before SetValues. Otherwise SetValues would overwrite them with whatever the caller
        // sent.
        entity.JournalHeaderSerial = dbEntity!.JournalHeaderSerial;
        entity.JournalTypeFinancialBranchSerial = dbEntity!.JournalTypeFinancialBranchSerial;
        // Ties every incoming footer to this header, so footers matched or added below carry the
        // right foreign key.
        entity.JournalFooters.ToList().ForEach(p => p.JournalHeaderCode = entity.JournalHeaderCode);
        entity.Audit!.CreationDate = dbEntity.Audit!.CreationDate;
        entity.Audit.CreatedBy = dbEntity.Audit.CreatedBy;
       
        // SetValues copies only scalar properties onto the tracked row, so footers and audit are
        // handled separately below.
        _context.Entry(dbEntity!).CurrentValues.SetValues(entity);
        _context.Entry(dbEntity.Audit!).CurrentValues.SetValues(entity.Audit);
        // A stored footer whose code is absent from the incoming list is treated as deleted.
        var deletedChilds = dbEntity!.JournalFooters
                .Where(p => !entity.JournalFooters.Select(x => x.JournalFooterCode)
                .Contains(p.JournalFooterCode)).ToList();
        // A footer code of 0 marks a footer not yet saved, which becomes an insert.
        var newChilds = entity.JournalFooters
                .Where(x => x.JournalFooterCode == 0).ToList();
        // Footers present on both sides, joined by code, have their values copied onto the
        // matching tracked footer. Code 0 matches no stored footer, so new lines are not touched
        // here.
        entity.JournalFooters
                .Join(dbEntity.JournalFooters, e => e.JournalFooterCode, 
                                               dbE => dbE.JournalFooterCode,
                    (e, dbE) => e)
                .ToList()
                .ForEach(e => _context.Entry(dbEntity.JournalFooters
                .SingleOrDefault(x => x.JournalFooterCode == e.JournalFooterCode)!).CurrentValues.SetValues(e));

        _context.JournalFooters.RemoveRange(deletedChilds);
        _context.JournalFooters.AddRange(newChilds);
        #endregion
    }


    /// <summary>
    /// Loads every header without footers or audit.
    /// </summary>
    public List<JournalHeader> GetAll() => (_context.JournalHeaders).ToList();
    public List<JournalHeader> GetAllByFinancialYearCode(int financialYearCode)
    {
        return _context.JournalHeaders.Where(p => p.FinancialYearCode == financialYearCode).ToList();
    }
    /// <summary>
    /// The Contains over the codes is translated by EF Core into an IN list; an empty list returns
    /// no rows.
    /// </summary>
    public List<JournalHeader> GetByCodes(IEnumerable<int> journalHeaderCodes)
        => _context.JournalHeaders.Where(p => journalHeaderCodes.Contains(p.JournalHeaderCode)).ToList();
    /// <summary>
    /// Returns a deferred query, and nothing runs until the caller enumerates it. In normal mode
    /// each filter is applied only when its criterion is set. In quick mode with empty text, the
    /// query comes back unfiltered.
    /// </summary>
    public IQueryable<JournalHeader> SearchJournalHeaders(SearchJournalHeaderModel search)
    {
        var queryableEntities = _context.JournalHeaders.AsQueryable();
        #region Normal Search
        if (!search.IsQuickSearch)
            queryableEntities = queryableEntities.AsQueryable()
                .WhereIf(search.SrchFinancialYearCode is not null,
                    p => p.FinancialYearCode == search.SrchFinancialYearCode)
                .WhereIf(search.SrchFinancialBranchCode is not null,
                    p => p.FinancialBranchCode == search.SrchFinancialBranchCode)
                .WhereIf(search.SrchJournalHeaderSerial is not null,
                    p => p.JournalHeaderSerial == search.SrchJournalHeaderSerial)
                .WhereIf(search.SrchJournalTypeFinancialBranchSerial is not null,
                    p => p.JournalTypeFinancialBranchSerial == search.SrchJournalTypeFinancialBranchSerial)
                .WhereIf(search.SrchJournalTypeCode is not null,
                    p => p.JournalTypeCode == search.SrchJournalTypeCode)
                .WhereIf(search.SrchDateFrom is not null,
                    p => p.JournalDate >= search.SrchDateFrom)
                .WhereIf(search.SrchDateTo is not null,
                    p => p.JournalDate <= search.SrchDateTo)
                .WhereIf(search.SrchAmountFrom is not null,
                    p => p.EqTotalCredit >= search.SrchAmountFrom ||
                         p.JournalFooters.Any(x => x.EqCredit >= search.SrchAmountFrom) ||
                         p.JournalFooters.Any(x => x.Credit >= search.SrchAmountFrom) ||
                         p.JournalFooters.Any(x => x.EqDebit >= search.SrchAmountFrom) ||
                         p.JournalFooters.Any(x => x.Debit >= search.SrchAmountFrom))
                .WhereIf(search.SrchAmountTo is not null,
                    p => p.EqTotalCredit <= search.SrchAmountTo ||
                         p.JournalFooters.Any(x => x.EqCredit <= search.SrchAmountTo) ||
                         p.JournalFooters.Any(x => x.Credit <= search.SrchAmountTo) ||
                         p.JournalFooters.Any(x => x.EqDebit <= search.SrchAmountTo) ||
                         p.JournalFooters.Any(x => x.Debit <= search.SrchAmountTo))
                .WhereIf(search.SrchJournalStatus is not null,
                    p => p.JournalStatus == search.SrchJournalStatus)
                .WhereIf(search.SrchYearMonth is not null,
                    p => p.YearMonth == search.SrchYearMonth)
                .WhereIf(search.SrchCurrencyCode is not null,
                    p => p.JournalFooters.Any(x => x.CurrencyCode == search.SrchCurrencyCode))
                .WhereIf(!string.IsNullOrEmpty(search.SrchActualNumber),
                    p => p.ActualNumber == search.SrchActualNumber)
                ;
        #endregion
        #region quick search
        else if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            queryableEntities = ApplayQuickSearch(search, queryableEntities);
        #endregion

        return queryableEntities;
    }
    /// <summary>
    /// Matches the quick-search text as a substring of the actual number, the branch and journal
    /// type names in both languages, and the descriptions. The two serials must equal the text
    /// exactly, so "12" finds serial 12 but not 112.
    /// </summary>
    private static IQueryable<JournalHeader> ApplayQuickSearch(SearchJournalHeaderModel search,
                                                            IQueryable<JournalHeader> queryableEntities)
    {
        DateTime temp;
        DateTime.TryParseExact(search.SrchQuickSearch, "yyyy-MM-dd", System.Globalization.DateTimeFormatInfo.InvariantInfo,
                             System.Globalization.DateTimeStyles.AdjustToUniversal, out temp);
        // The navigation properties are used inside the expression tree, so EF Core turns them
        // into joins instead of loading them.
        queryableEntities = queryableEntities.Where(p =>
                p.ActualNumber.Contains(search.SrchQuickSearch!) ||
                p.JournalHeaderSerial.ToString() == search.SrchQuickSearch ||
                p.JournalTypeFinancialBranchSerial.ToString() == search.SrchQuickSearch ||

                p.FinancialBranch!.Name.Contains(search.SrchQuickSearch!) ||
                p.FinancialBranch.Arabic_Name.Contains(search.SrchQuickSearch!) ||
                p.JournalType!.Name.Contains(search.SrchQuickSearch!) ||
                p.JournalType.Arabic_Name.Contains(search.SrchQuickSearch!) ||

                p.JournalDescription!.Contains(search.SrchQuickSearch!) ||
                p.JournalArabicDescription!.Contains(search.SrchQuickSearch!)
                ).AsQueryable();

        return queryableEntities;
    }

    /// <summary>
    /// Footers and audit are loaded explicitly, since the first query brings back only the header
    /// row.
    /// </summary>
    public JournalHeader GetById(int journalHeaderCode)
    {
        var entity = _context.JournalHeaders.FirstOrDefault(x => x.JournalHeaderCode == journalHeaderCode);
        #region Load Navigation
        _context.Entry(entity!).Collection(p => p.JournalFooters).Load();
        _context.Entry(entity!).Reference(p => p.Audit!).Load();
        #endregion

        return entity!;
    }

    public void Remove(JournalHeader entity)
    {
        #region Remove Details
        // Footers are removed along with the header, but only those already in
        // entity.JournalFooters, so the caller must have loaded them.
        _context.JournalFooters.RemoveRange(entity.JournalFooters);
        #endregion
        #region Remove Master - Actuall Method ---------------------------

        _context.JournalHeaders.Remove(entity!);
        #endregion
    }

    /// <summary>
    /// Updates only the status and the modification audit. It loads the tracked header and its
    /// audit, sets the values and flags just those three properties as modified.
    /// </summary>
    public void SetStatus(int journalHeaderCode, JournalStatusEnum journalStatusEnum, int userCode, DateTime actionDate)
    {
        var entity = _context.JournalHeaders
                    .Where(x => x.JournalHeaderCode == journalHeaderCode).FirstOrDefault();
        _context.Entry(entity!).Reference(p => p.Audit!).Load();
        entity!.JournalStatus = (int)journalStatusEnum;
        entity.Audit!.ModifiedBy = userCode;
        entity.Audit.ModificationDate = actionDate;
        _context.Entry(entity!).Property(x => x.JournalStatus).IsModified = true;
        _context.Entry(entity.Audit).Property(x => x.ModifiedBy).IsModified = true;
        _context.Entry(entity.Audit).Property(x => x.ModificationDate).IsModified = true;
    }
    /// <summary>
    /// Flags the same three properties on an entity the caller supplies; the caller must already
    /// have set the new values.
    /// </summary>
    public void SetStatus(JournalHeader entity)
    {
        _context.Entry(entity).Property(x => x.JournalStatus).IsModified = true;
        _context.Entry(entity.Audit!).Property(x => x.ModifiedBy).IsModified = true;
        _context.Entry(entity.Audit!).Property(x => x.ModificationDate).IsModified = true;
    }
}
