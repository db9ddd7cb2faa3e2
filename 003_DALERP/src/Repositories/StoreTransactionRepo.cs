/*
 * Stages and reads inventory store transactions in an Entity Framework Core InventoryContext:
 * master rows, their detail lines and their sync journal rows. Add, Edit, Remove,
 * SaveStoreTransactionSignature and SaveSyncJournal only change the context's tracked state and
 * never call SaveChanges, so the caller must save afterwards. Edit, Remove and
 * SaveStoreTransactionSignature change sync journals only while none of the master's stored
 * journals is marked synced. GetPaged and GetSearch build the same filter chain, and quick-search
 * text goes through ApplayQuickSearch. GetItemTransactions creates or redefines a SQL Server view
 * before querying it through the context.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.INV;
using DAL.ERP.IRepositories;
using DAL.ERP.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SharedKernel.Global;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;
using System.Globalization;
using System.Linq.Expressions;

namespace DAL.ERP.Repositories;

/// <summary>
/// Owns one context for its lifetime; disposing the repository disposes that context.
/// </summary>
public class StoreTransactionRepo : IStoreTransactionRepo<StoreTransactionMaster>
{
    private InventoryContext _context;

    public StoreTransactionRepo(InventoryContext context)
    {
        _context = context;
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only releases the context when called with disposing true; clearing the reference afterwards
    /// makes a repeated Dispose return early instead of disposing twice.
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
        _context = null!;
    }
    public IQueryable<StoreTransactionMaster> GetAsQueryable()
    {
        return _context.StoreTransactionMasters.AsQueryable();
    }
    public void Add(StoreTransactionMaster entity)
    {
        // The serial is the highest saved serial for the same store and transaction type plus one.
        // It is read from the database, so masters added to this context but not yet saved are not
        // counted.
        var storeTransactionSerial = GetSerialNo(entity.TransactionStoreCode, entity.TransactionTypeCode);
        entity.StoreTransactionMasterSerial = storeTransactionSerial;
        _context.StoreTransactionDetails.AddRange(entity.StoreTransactionDetails);
        // SyncJournals is optional here. StoreTransactionDetails is passed to AddRange without a
        // check, so it must not be null.
        if (entity.SyncJournals != null)
        {
            _context.SyncJournals.AddRange(entity.SyncJournals);
        }

        _context.StoreTransactionMasters.Add(entity);
    }
    public void Edit(StoreTransactionMaster entity)
    {
        // Loads the stored master with Audit and details and tracks it, so the incoming values can
        // be compared with it and copied onto it. An unknown code returns without staging
        // anything.
        var dbStoreTransaction = _context.StoreTransactionMasters
            .Include(p => p.Audit)
            .Include(p => p.StoreTransactionDetails)
            .FirstOrDefault(p => p.StoreTransactionMasterCode == entity.StoreTransactionMasterCode);
        if (dbStoreTransaction == null)
        {
            return;
        }
        // Keeps the stored serial, creation audit fields and status fields, so the SetValues calls
        // below do not overwrite them with the caller's values; status is set through
        // SaveStoreTransactionSignature.
        entity.StoreTransactionMasterSerial = dbStoreTransaction.StoreTransactionMasterSerial;
        entity.Audit.CreationDate = dbStoreTransaction.Audit.CreationDate;
        entity.Audit.CreatedBy = dbStoreTransaction.Audit.CreatedBy;

        entity.TransactionStatusDate = dbStoreTransaction.TransactionStatusDate;
        entity.TransactionStatusBy = dbStoreTransaction.TransactionStatusBy;
        entity.TransactionStatusComment = dbStoreTransaction.TransactionStatusComment;

        // SetValues copies only scalar properties onto the tracked master. Audit is a separate
        // entry, so it is copied on its own line.
        _context.Entry(dbStoreTransaction).State = EntityState.Modified;
        _context.Entry(dbStoreTransaction).CurrentValues.SetValues(entity);
        _context.Entry(dbStoreTransaction.Audit).CurrentValues.SetValues(entity.Audit);

        // Lines are diffed by detail code. Example: stored codes 5, 6, 7 and incoming codes 6, 0
        // give deleted 5 and 7, updated 6, and the incoming line with code 0 as new.
        var deletedDetails = dbStoreTransaction.StoreTransactionDetails
            .Where(x => !entity.StoreTransactionDetails.Select(p => p.StoreTransactionDetailCode)
            .Contains(x.StoreTransactionDetailCode))
            .ToList();
        var deletedDetailsCodes = deletedDetails.Select(x => x.StoreTransactionDetailCode);
        var addedDetails = entity.StoreTransactionDetails
                .Where(x => x.StoreTransactionDetailCode == 0);

        // Copies each incoming line's status fields from the stored line with the same code, so
        // the per-line SetValues below leaves stored status unchanged. A new line with code 0 has
        // no stored match and gets nulls.
        entity.StoreTransactionDetails
               .Where(x => !deletedDetailsCodes.Contains(x.StoreTransactionDetailCode))
               .ToList()
               .ForEach(p =>
               {
                   p.TransactionStatusDate = dbStoreTransaction.StoreTransactionDetails?.FirstOrDefault(x => x.StoreTransactionDetailCode == p.StoreTransactionDetailCode)?.TransactionStatusDate;
                   p.TransactionStatusBy = dbStoreTransaction.StoreTransactionDetails?.FirstOrDefault(x => x.StoreTransactionDetailCode == p.StoreTransactionDetailCode)?.TransactionStatusBy;
                   p.TransactionStatusComment = dbStoreTransaction.StoreTransactionDetails?.FirstOrDefault(x => x.StoreTransactionDetailCode == p.StoreTransactionDetailCode)?.TransactionStatusComment;
               });

        // Each stored line that survives takes the values of the incoming line with the same code.
        dbStoreTransaction.StoreTransactionDetails
          .Where(x => !deletedDetailsCodes.Contains(x.StoreTransactionDetailCode))
          .ToList()
          .ForEach(p =>
          {
              _context.Entry(p).State = EntityState.Modified;
              _context.Entry(p).CurrentValues.SetValues(
                              entity.StoreTransactionDetails.FirstOrDefault(x => x.StoreTransactionDetailCode == p.StoreTransactionDetailCode));
          });
        // All over an empty set is true, so a master with no journals counts as unsynced. Stored
        // journals are replaced only when the incoming entity brings at least one journal.
        var check = _context.SyncJournals
                .Where(p => p.StoreTransactionMasterCode == entity.StoreTransactionMasterCode)
                .All(p => !p.IsSynced);
        if (check)
        {
            if (entity.SyncJournals?.Any() == true)
            {
                _context.SyncJournals.RemoveRange(dbStoreTransaction.SyncJournals);
                _context.SyncJournals.AddRange(entity.SyncJournals);
            }
        }
        // Deletions and additions are staged after the updates, and the added lines are those
        // whose code is 0.
        _context.StoreTransactionDetails.RemoveRange(deletedDetails);
        _context.StoreTransactionDetails.AddRange(addedDetails);

    }
    /// <summary>
    /// The entity is attached, and only the four status properties are marked modified, so the
    /// resulting update writes only those columns on the master and on each detail. SyncJournals
    /// and StoreTransactionDetails are used without a null check, so the entity should be loaded
    /// with both, as GetById does.
    /// </summary>
    public void SaveStoreTransactionSignature(StoreTransactionMaster entity, StoreTransactionMaster newEntity)
    {
        entity.TransactionStatus = newEntity.TransactionStatus;
        entity.TransactionStatusDate = newEntity.TransactionStatusDate;
        entity.TransactionStatusBy = newEntity.TransactionStatusBy;
        entity.TransactionStatusComment = newEntity.TransactionStatusComment;
        _context.StoreTransactionMasters.Attach(entity);
        _context.Entry(entity).Property(x => x.TransactionStatus).IsModified = true;
        _context.Entry(entity).Property(x => x.TransactionStatusDate).IsModified = true;
        _context.Entry(entity).Property(x => x.TransactionStatusBy).IsModified = true;
        _context.Entry(entity).Property(x => x.TransactionStatusComment).IsModified = true;
        foreach (var detail in entity.StoreTransactionDetails)
        {
            detail.TransactionStatus = newEntity.TransactionStatus;
            detail.TransactionStatusDate = newEntity.TransactionStatusDate;
            detail.TransactionStatusBy = newEntity.TransactionStatusBy;
            detail.TransactionStatusComment = newEntity.TransactionStatusComment;
            _context.StoreTransactionDetails.Attach(detail);
            _context.Entry(detail).Property(x => x.TransactionStatus).IsModified = true;
            _context.Entry(detail).Property(x => x.TransactionStatusDate).IsModified = true;
            _context.Entry(detail).Property(x => x.TransactionStatusBy).IsModified = true;
            _context.Entry(detail).Property(x => x.TransactionStatusComment).IsModified = true;

        }
        // When no stored journal is synced, the loaded journals are removed and any journals on
        // newEntity are added in their place. Otherwise both sets are left as they are.
        var check = _context.SyncJournals
                .Where(p => p.StoreTransactionMasterCode == entity.StoreTransactionMasterCode)
                .All(p => !p.IsSynced);
        if (check)
        {
            if (entity.SyncJournals.Count > 0)
            {
                _context.SyncJournals.RemoveRange(entity.SyncJournals);
            }
            if (newEntity.SyncJournals != null && newEntity.SyncJournals.Count > 0)
            {
                _context.SyncJournals.AddRange(newEntity.SyncJournals);
            }
        }
    }
    /// <summary>
    /// Example: saved serials 1, 2 and 5 for store 3 and type 1 give 6. Gaps are never refilled,
    /// and a store and type with no rows start at 1.
    /// </summary>
    public int GetSerialNo(int storeCode, int transactionTypeCode)
    {

        var query = _context.StoreTransactionMasters
            .Where(p => p.TransactionStoreCode == storeCode && p.TransactionTypeCode == transactionTypeCode);
        var result = 0;
        if (query.Any())
        {
            result = query.Max(p => p.StoreTransactionMasterSerial);
        }
        return result + 1;


    }

    /// <summary>
    /// Loads every master with its TransactionType, but not its details.
    /// </summary>
    public IEnumerable<StoreTransactionMaster> GetAll()
    {
        return _context.StoreTransactionMasters
            .Include(p => p.TransactionType)
            .ToList();
    }
    /// <summary>
    /// Keeps only masters that are not linked to a master request.
    /// </summary>
    public IEnumerable<StoreTransactionMaster> GetAllTransactionWithOutRequest()
    {
        return _context.StoreTransactionMasters
            .Include(p => p.TransactionType)
            .Where(p => p.MasterRequestCode == null)
            .ToList();
    }
    /// <summary>
    /// Returns whole masters with all their lines when at least one line uses the item.
    /// </summary>
    public IEnumerable<StoreTransactionMaster> GetStoreTransByItemCode(int itemCardCode)
    {
        return _context.StoreTransactionMasters
            .Include(p => p.StoreTransactionDetails)
            .Where(p => p.StoreTransactionDetails.Any(x => x.ItemCode == itemCardCode))
            .ToList();
    }
    /// <summary>
    /// Builds the same query as GetSearch and pages it through the search's PagingRequest, so a
    /// filter change must be made in both methods.
    /// </summary>
    public PagingResult<StoreTransactionMaster> GetPaged(SearchStoreTransactionModel search)
    {
        var resultQueryable = _context.StoreTransactionMasters
            .Include(p => p.StoreTransactionDetails)
            .Include(p => p.TransactionType)
            .AsQueryable();
        // In detailed search the status filter is always applied: the three flags are ORed, so if
        // none of SrchPending, SrchAccepted or SrchRefused is set, no row matches. A null
        // MasterRequestCode also restricts results to masters without a request.
        if (!search.IsQuickSearch)
        {
            resultQueryable = resultQueryable
            .Where(p => ((search.SrchPending && p.TransactionStatus == (byte)OperationStatusTypes.Pending) ||
                        (search.SrchAccepted && p.TransactionStatus == (byte)OperationStatusTypes.Approved) ||
                        (search.SrchRefused && p.TransactionStatus == (byte)OperationStatusTypes.Rejected)))
            .WhereIf(search.MasterRequestCode != null, p => p.MasterRequestCode == search.MasterRequestCode)
            .WhereIf(search.MasterRequestCode == null, p => p.MasterRequestCode == null)
            .WhereIf(search.SrchTransactionDateFrom != null, p => p.TransactionDate >= search.SrchTransactionDateFrom)
            .WhereIf(search.SrchTransactionDateTo != null, p => p.TransactionDate <= search.SrchTransactionDateTo)
            .WhereIf(search.SrchTransactionTypeCode != null, p => p.TransactionTypeCode == search.SrchTransactionTypeCode)
            .WhereIf(search.SrchSerialNo != null, p => p.StoreTransactionMasterSerial == search.SrchSerialNo)
            .WhereIf(search.SrchStoreCode != null, p => p.StoreTransactionDetails.Any(x => x.StoreCode == search.SrchStoreCode))
            .WhereIf(search.SrchItemCode != null, p => p.StoreTransactionDetails.Any(x => x.ItemCode == search.SrchItemCode))
            .WhereIf(!string.IsNullOrEmpty(search.SrchItemUnitBarcode), p => p.StoreTransactionDetails
                       .Any(x => x.Item.ItemCardUnitBarCode.Any(y => y.BarCode == search.SrchItemUnitBarcode)));
        }
        else if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
        {
            resultQueryable = ApplayQuickSearch(search, resultQueryable); ;
        }

        return resultQueryable.ToPagingResult(search.PagingRequest);
    }
    /// <summary>
    /// Same filters as GetPaged, but every match is materialised without paging.
    /// </summary>
    public IList<StoreTransactionMaster> GetSearch(SearchStoreTransactionModel search)
    {
        var resultQueryable = _context.StoreTransactionMasters
            .Include(p => p.StoreTransactionDetails)
            .Include(p => p.TransactionType)
            .AsQueryable();
        if (!search.IsQuickSearch)
        {
            resultQueryable = resultQueryable
            .Where(p => ((search.SrchPending && p.TransactionStatus == (byte)OperationStatusTypes.Pending) ||
                        (search.SrchAccepted && p.TransactionStatus == (byte)OperationStatusTypes.Approved) ||
                        (search.SrchRefused && p.TransactionStatus == (byte)OperationStatusTypes.Rejected)))
            .WhereIf(search.MasterRequestCode != null, p => p.MasterRequestCode == search.MasterRequestCode)
            .WhereIf(search.MasterRequestCode == null, p => p.MasterRequestCode == null)
            .WhereIf(search.SrchTransactionDateFrom != null, p => p.TransactionDate >= search.SrchTransactionDateFrom)
            .WhereIf(search.SrchTransactionDateTo != null, p => p.TransactionDate <= search.SrchTransactionDateTo)
            .WhereIf(search.SrchTransactionTypeCode != null, p => p.TransactionTypeCode == search.SrchTransactionTypeCode)
            .WhereIf(search.SrchSerialNo != null, p => p.StoreTransactionMasterSerial == search.SrchSerialNo)
            .WhereIf(search.SrchStoreCode != null, p => p.StoreTransactionDetails.Any(x => x.StoreCode == search.SrchStoreCode))
            .WhereIf(search.SrchItemCode != null, p => p.StoreTransactionDetails.Any(x => x.ItemCode == search.SrchItemCode))
            .WhereIf(!string.IsNullOrEmpty(search.SrchItemUnitBarcode), p => p.StoreTransactionDetails
                       .Any(x => x.Item.ItemCardUnitBarCode.Any(y => y.BarCode == search.SrchItemUnitBarcode)));
        }
        else if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
        {
            resultQueryable = ApplayQuickSearch(search, resultQueryable); ;
        }

        return resultQueryable.ToList();
    }
    /// <summary>
    /// Text matches when it equals the serial as a string or appears in a type or store name in
    /// either language. Example: "12" matches serial 12 and any name containing "12".
    /// </summary>
    private static IQueryable<StoreTransactionMaster> ApplayQuickSearch(SearchStoreTransactionModel search, IQueryable<StoreTransactionMaster> resultQueryable)
    {
        DateTime? dateNewFromat = null;
        // Only an exact yyyy-MM-dd string, parsed with invariant culture, becomes a date. Any
        // other text leaves the value null, so the date term compares with null.
        if (DateTime.TryParseExact(search.SrchQuickSearch,
        "yyyy-MM-dd", CultureInfo.InvariantCulture,
        DateTimeStyles.AdjustToUniversal, out var dateResult))
        {
            dateNewFromat = dateResult;
        }
        // The date term is an exact equality, so a stored TransactionDate that has a time of day
        // does not match the parsed date.
        resultQueryable = resultQueryable
                    .Where(p =>
                    p.StoreTransactionMasterSerial.ToString() == search.SrchQuickSearch ||
                    p.TransactionType.Name.Contains(search.SrchQuickSearch) ||
                    p.TransactionType.Arabic_Name.Contains(search.SrchQuickSearch) ||
                    p.TransactionStore.Name.Contains(search.SrchQuickSearch) ||
                    p.TransactionStore.Arabic_Name.Contains(search.SrchQuickSearch) ||
                    p.TransactionDate == dateNewFromat)
                    .AsQueryable();
        return resultQueryable;
    }
    /// <summary>
    /// Loads the full graph that Remove and SaveStoreTransactionSignature use: lines with Item and
    /// Unit, sync journals and transaction type. Returns null for an unknown code.
    /// </summary>
    public StoreTransactionMaster? GetById(int id)
    {
        return _context.StoreTransactionMasters
            .Include(p => p.StoreTransactionDetails)
            .ThenInclude(p => p.Item)
            .Include(p => p.StoreTransactionDetails)
            .ThenInclude(p => p.Unit)
            .Include(p => p.SyncJournals)
            .Include(p => p.TransactionType)
            .FirstOrDefault(p => p.StoreTransactionMasterCode == id);
    }

    /// <summary>
    /// Expects an entity loaded with its lines and journals, such as one from GetById. Journals are
    /// removed only when none is synced, but the lines and the master are always removed.
    /// </summary>
    public void Remove(StoreTransactionMaster entity)
    {
        var check = _context.SyncJournals
            .Where(p => p.StoreTransactionMasterCode == entity.StoreTransactionMasterCode)
            .All(p => !p.IsSynced);
        if (check)
        {
            _context.SyncJournals.RemoveRange(entity.SyncJournals);
        }
        _context.StoreTransactionDetails.RemoveRange(entity.StoreTransactionDetails);
        _context.StoreTransactionMasters.Remove(entity);
    }
    public List<StoreTransaction> GetItemTransactions(DateTime? startDate, DateTime? endDate,
        DateTime? expireDate, int itemCode, int storeCode)
    {
        // Runs on every call: it creates view Inv.StoreTransactions if it is missing and otherwise
        // alters it to the same definition. The view has one row per detail line, joined to its
        // master. The statement is SQL Server specific (sys.views, sp_executesql) and needs rights
        // to create and alter views.
        _context.Database.ExecuteSqlRaw(@"IF NOT EXISTS (SELECT * FROM sys.views WHERE object_id = OBJECT_ID(N'[Inv].[StoreTransactions]'))
                    EXEC dbo.sp_executesql @statement = N'CREATE VIEW [Inv].[StoreTransactions]
                    AS
                    SELECT D.StoreTransactionDetailCode, M.StoreTransactionMasterCode,
                    M.StoreTransactionMasterSerial, M.TransactionDate, M.TransactionStoreCode, M.TransactionTypeCode, M.SupplierCode, M.CustomerCode, M.AccountsChartCode, M.CostCenterChartCode, M.TransactionStatus AS MasterTransactionStatus, M.TransactionStatusDate AS MasterTransactionStatusDate, M.TransactionStatusBy AS MasterTransactionStatusBy,
                    D.StoreCode, D.ItemCode, D.UnitCode, D.Quantity, D.Indicator, D.UnitPrice, D.ExpireDate, D.TransactionStatus AS DetailTransactionStatus, D.TransactionStatusDate AS DetailTransactionStatusDate, D.TransactionStatusBy AS DetailTransactionStatusBy
                    FROM Inv.StoreTransactionMaster AS M
                    INNER JOIN Inv.StoreTransactionDetail AS D ON M.StoreTransactionMasterCode = D.StoreTransactionMasterCode'
                  ELSE
                    EXEC dbo.sp_executesql @statement = N'ALTER VIEW [Inv].[StoreTransactions]
                    AS
                    SELECT D.StoreTransactionDetailCode, M.StoreTransactionMasterCode,
                    M.StoreTransactionMasterSerial, M.TransactionDate, M.TransactionStoreCode, M.TransactionTypeCode, M.SupplierCode, M.CustomerCode, M.AccountsChartCode, M.CostCenterChartCode, M.TransactionStatus AS MasterTransactionStatus, M.TransactionStatusDate AS MasterTransactionStatusDate, M.TransactionStatusBy AS MasterTransactionStatusBy,
                    D.StoreCode, D.ItemCode, D.UnitCode, D.Quantity, D.Indicator, D.UnitPrice, D.ExpireDate, D.TransactionStatus AS DetailTransactionStatus, D.TransactionStatusDate AS DetailTransactionStatusDate, D.TransactionStatusBy AS DetailTransactionStatusBy
                    FROM Inv.StoreTransactionMaster AS M
                    INNER JOIN Inv.StoreTransactionDetail AS D ON M.StoreTransactionMasterCode = D.StoreTransactionMasterCode'");
        // A storeCode of zero or less means any store. The expire date must match exactly, and the
        // date range includes both ends. AsNoTracking returns rows that the context does not
        // track.
        var result = _context.StoreTransactions.AsNoTracking()
            .Where(x => x.ItemCode == itemCode)
            .WhereIf(storeCode > 0, x => x.StoreCode == storeCode)
            .WhereIf(expireDate.HasValue, x => x.ExpireDate == expireDate.Value)
            .WhereIf(startDate.HasValue, x => x.TransactionDate >= startDate.Value)
            .WhereIf(endDate.HasValue, x => x.TransactionDate <= endDate.Value)
            .ToList();
        return result;

    }
    public bool GetIsOverdraft()
    {
        // A missing row gives false. bool.Parse accepts only true or false, ignoring case and
        // surrounding whitespace, and throws FormatException for any other text.
        var result = _context.GetDynamicResult(@$"SELECT ConfigValue FROM ConfigParameter WHERE ConfigKey=N'InvOverdraft'").FirstOrDefault();
        return result != null && bool.Parse(result.ConfigValue);
    }

    /// <summary>
    /// Only staged. The journals are written when the caller saves.
    /// </summary>
    public void SaveSyncJournal(List<SyncJournal> syncJournals)
    {
        _context.SyncJournals.AddRange(syncJournals);
    }
    /// <summary>
    /// Returns each master tied to the purchases order, with its lines.
    /// </summary>
    public List<StoreTransactionMaster> GetStoreTransactionsByPurchasesOrderCode(int purchasesOrderCode)
    {
        return _context.StoreTransactionMasters.Include(p => p.StoreTransactionDetails)
                .Where(p => p.PurchasesOrderCode == purchasesOrderCode).ToList();
    }
    public List<StoreTransactionMaster> GetStoreTransactionsBySalesOrderCode(int salesOrderCode)
    {
        return _context.StoreTransactionMasters.Include(p => p.StoreTransactionDetails)
                .Where(p => p.SalesOrderCode == salesOrderCode).ToList();
    }

    /// <summary>
    /// Returns an unexecuted query with no related data included. The predicate is translated by
    /// the database provider.
    /// </summary>
    public IQueryable<StoreTransactionMaster> FindBy(Expression<Func<StoreTransactionMaster, bool>> predicate)
    {
        return _context.StoreTransactionMasters.Where(predicate);
    }
}
