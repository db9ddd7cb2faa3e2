/*
 * Reads and stages changes to purchase invoice returns, their detail lines and their journal
 * headers through one injected InventoryContext that every method shares. No method here calls
 * SaveChanges, so adds, edits, removals and status changes stay tracked in that context until the
 * caller saves it. Searches build EF Core queries with optional filters; the paged search can swap
 * those filters for a single free-text quick search. Edit replaces the stored detail lines
 * wholesale, and the status methods mark only the changed columns as modified.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.PUR;
using SharedKernel.ERP;
using DAL.ERP.Model.PUR;
using DAL.ERP.IRepositories.PUR;
using Microsoft.EntityFrameworkCore;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;

namespace DAL.ERP.Repositories.PUR
{
    public class PurchasesInvoiceReturnRepo : IPurchasesInvoiceReturnRepo<PurchasesInvoiceReturn>
    {
        /// <summary>
        /// Every query and every staged change goes through this context; Dispose sets it to null.
        /// </summary>
        private InventoryContext _context;
        public PurchasesInvoiceReturnRepo(InventoryContext context)
        {
            _context = context;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Releases the context only on an explicit Dispose; because the field is nulled, a second
        /// call returns early.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;
            if (_context == null) return;
            _context.Dispose();
            _context = null;
        }
        public int GetPurchasesInvoiceReturnSerial()
        {
            // Pulls every serial into memory, then returns whatever GetMaxOfCollection gives for
            // that list plus one.
            return (_context.PurchasesInvoiceReturns.Select(p => p.PurchasesInvoiceReturnSerial).ToList().GetMaxOfCollection() + 1);
        }
        /// <summary>
        /// The details and any journal headers are added to their own sets first, then the header,
        /// so all of them are tracked as new for the next save.
        /// </summary>
        public void Add(PurchasesInvoiceReturn entity)
        {
            _context.PurchasesInvoiceReturnDetails.AddRange(entity.PurchasesInvoiceReturnDetails);
            if (entity.PurchasesInvoiceReturnJournalHeaders != null && entity.PurchasesInvoiceReturnJournalHeaders.Count > 0)
            {
                _context.PurchasesInvoiceReturnJournalHeaders.AddRange(entity.PurchasesInvoiceReturnJournalHeaders);
            }
            _context.PurchasesInvoiceReturns.Add(entity);
        }
        /// <summary>
        /// Unlike the single-entity overload, only each entity's details and the entity itself are
        /// added here.
        /// </summary>
        public void Add(List<PurchasesInvoiceReturn> entities)
        {
            entities.ForEach(entity =>
            {
                _context.PurchasesInvoiceReturnDetails.AddRange(entity.PurchasesInvoiceReturnDetails);
                _context.PurchasesInvoiceReturns.Add(entity);
            });
        }
        /// <summary>
        /// Single throws when no stored return, or more than one, has this code, so the code must
        /// already exist.
        /// </summary>
        public void Edit(PurchasesInvoiceReturn entity)
        {
            var Original = _context.PurchasesInvoiceReturns.Include(x => x.Audit).Single(c => c.PurchasesInvoiceReturnCode == entity.PurchasesInvoiceReturnCode);
            // The stored creation date and creator are copied onto the incoming audit, so the
            // SetValues call below keeps them rather than taking the caller's values.
            entity.Audit.CreationDate= Original.Audit.CreationDate;
            entity.Audit.CreatedBy= Original.Audit.CreatedBy;
            // The detail rows are replaced wholesale: current rows are loaded from the database
            // and removed, then the incoming list is added as new rows.
            _context.PurchasesInvoiceReturnDetails.RemoveRange(GetPurchasesInvoiceReturnDetails(entity.PurchasesInvoiceReturnCode));
            _context.PurchasesInvoiceReturnDetails.AddRange(entity.PurchasesInvoiceReturnDetails);
            _context.PurchasesInvoiceReturnJournalHeaders.AddRange(entity.PurchasesInvoiceReturnJournalHeaders);
            // Copies the incoming scalar values onto the tracked original, so only the fields that
            // differ are marked modified.
            _context.Entry(Original).CurrentValues.SetValues(entity);
            _context.Entry(Original.Audit).CurrentValues.SetValues(entity.Audit);
        }
        public IQueryable<PurchasesInvoiceReturn> GetPurchasesInvoiceReturnQueryable()
        {
            return (_context.PurchasesInvoiceReturns.AsQueryable());
        }
        /// <summary>
        /// Each WhereIf applies its condition only when the matching search value is set, and every
        /// range bound is inclusive. With no values set, every return is loaded with its supplier
        /// and details.
        /// </summary>
        public IEnumerable<PurchasesInvoiceReturn> SearchPurchasesInvoiceReturns(SearchPurchasesInvoiceModel search)
        {
            IQueryable<PurchasesInvoiceReturn> queryableEntities = _context.PurchasesInvoiceReturns
                .Include(p => p.PurchasesInvoice.Supplier)
                .Include(p => p.PurchasesInvoiceReturnDetails)
                .WhereIf(search.SrchSupplierCode.HasValue, p => p.PurchasesInvoice.SupplierCode == search.SrchSupplierCode)
                .WhereIf(search.SrchPaymentTermCode.HasValue, p => p.PurchasesInvoice.PaymentTermCode == search.SrchPaymentTermCode)
                .WhereIf(search.SrchFromDate.HasValue, p => p.PurchasesInvoiceReturnDate >= search.SrchFromDate)
                .WhereIf(search.SrchToDate.HasValue, p => p.PurchasesInvoiceReturnDate <= search.SrchToDate)
                .WhereIf(search.SrchFromSerial.HasValue, p => p.PurchasesInvoiceReturnSerial >= search.SrchFromSerial)
                .WhereIf(search.SrchToSerial.HasValue, p => p.PurchasesInvoiceReturnSerial <= search.SrchToSerial)
                .WhereIf(search.SrchFromAmount.HasValue, p => p.TotalPrice >= search.SrchFromAmount)
                .WhereIf(search.SrchToAmount.HasValue, p => p.TotalPrice <= search.SrchToAmount)
                ;
            // ToList runs the query here, so callers get materialized results and not a deferred
            // query.
            return queryableEntities.ToList();
        }

        public PagingResult<PurchasesInvoiceReturn> SearchPurchasesInvoiceReturnsPaged(SearchPurchasesInvoiceModel search)
        {
            IQueryable<PurchasesInvoiceReturn> queryableEntities = _context.PurchasesInvoiceReturns
                .Include(p => p.PurchasesInvoice.Supplier)
                .Include(p => p.PurchasesInvoiceReturnDetails)
                .AsQueryable();
            // The detailed filters and the quick search exclude each other. When quick search is
            // on but its text is null or empty, neither is applied and all returns are paged.
            if (!search.IsQuickSearch)
            {
                queryableEntities = queryableEntities
                    .WhereIf(search.SrchSupplierCode.HasValue, p => p.PurchasesInvoice.SupplierCode == search.SrchSupplierCode)
                    .WhereIf(search.SrchPaymentTermCode.HasValue, p => p.PurchasesInvoice.PaymentTermCode == search.SrchPaymentTermCode)
                    .WhereIf(search.SrchFromDate.HasValue, p => p.PurchasesInvoiceReturnDate >= search.SrchFromDate)
                    .WhereIf(search.SrchToDate.HasValue, p => p.PurchasesInvoiceReturnDate <= search.SrchToDate)
                    .WhereIf(search.SrchFromSerial.HasValue, p => p.PurchasesInvoiceReturnSerial >= search.SrchFromSerial)
                    .WhereIf(search.SrchToSerial.HasValue, p => p.PurchasesInvoiceReturnSerial <= search.SrchToSerial)
                    .WhereIf(search.SrchFromAmount.HasValue, p => p.TotalPrice >= search.SrchFromAmount)
                    .WhereIf(search.SrchToAmount.HasValue, p => p.TotalPrice <= search.SrchToAmount)
                    ;
            }
            else if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                queryableEntities = ApplayQuickSearch(search, queryableEntities);
            }
            return queryableEntities.ToPagingResult(search.PagingRequest);
        }
        /// <summary>
        /// Matches the text against the supplier's Arabic and English names, the Arabic and English
        /// descriptions, the serial, and the return date.
        /// </summary>
        private static IQueryable<PurchasesInvoiceReturn> ApplayQuickSearch
            (SearchPurchasesInvoiceModel search, IQueryable<PurchasesInvoiceReturn> queryableEntities)
        {
            DateTime? dateNewFromat = null;
            // The date test only takes effect when the whole text matches the exact yyyy-MM-dd
            // pattern. For any other text, dateNewFromat stays null.
            if (DateTime.TryParseExact(search.SrchQuickSearch,
                                     "yyyy-MM-dd",
                                    System.Globalization.DateTimeFormatInfo.InvariantInfo,
                                    System.Globalization.DateTimeStyles.AdjustToUniversal,
                                    out DateTime newDate))
            {
                dateNewFromat = newDate;
            }
            queryableEntities = queryableEntities.Where(p => 
                    p.PurchasesInvoice.Supplier.Arabic_Name.Contains(search.SrchQuickSearch)
                    || p.PurchasesInvoice.Supplier.Name.Contains(search.SrchQuickSearch)
                    || p.PurchasesInvoiceReturnSerial.ToString() == search.SrchQuickSearch
                    || p.PurchasesInvoiceReturnDate == dateNewFromat
                    || p.DescriptionAr.Contains(search.SrchQuickSearch)
                    || p.DescriptionEn.Contains(search.SrchQuickSearch)
            )
              ;
            return queryableEntities;
        }
        /// <summary>
        /// Returns null when no return has this code. Details, journal headers and audit are not
        /// included.
        /// </summary>
        public PurchasesInvoiceReturn GetById(int id)
        {
            return _context.PurchasesInvoiceReturns.FirstOrDefault(p => p.PurchasesInvoiceReturnCode == id);
        }
        /// <summary>
        /// Only the details already present in the entity's collection are removed together with
        /// the header.
        /// </summary>
        public void Remove(PurchasesInvoiceReturn entity)
        {
             _context.PurchasesInvoiceReturnDetails.RemoveRange(entity.PurchasesInvoiceReturnDetails);
            _context.PurchasesInvoiceReturns.Remove(entity);
        }
        /// <summary>
        /// Despite the parameter name, this filters on the return code and includes each line's
        /// item card and unit.
        /// </summary>
        public List<PurchasesInvoiceReturnDetail> GetPurchasesInvoiceReturnDetails(int purchasesInvoiceCode)
        {
            return _context.PurchasesInvoiceReturnDetails.Include(p => p.ItemCard).Include(p => p.ItemUnit).Where(p => p.PurchasesInvoiceReturnCode == purchasesInvoiceCode).ToList();
        }
        /// <summary>
        /// Copies the three status fields from newEntity, attaches entity and marks only those
        /// columns modified, so the resulting update writes just them.
        /// </summary>
        public void SavePurchasesInvoiceReturnSignature(PurchasesInvoiceReturn entity, PurchasesInvoiceReturn newEntity)
        {

            entity.Status = newEntity.Status;
            entity.StatusDate = newEntity.StatusDate;
            entity.StatusBy = newEntity.StatusBy;
            _context.PurchasesInvoiceReturns.Attach(entity);
            _context.Entry(entity).Property(x => x.Status).IsModified = true;
            _context.Entry(entity).Property(x => x.StatusDate).IsModified = true;
            _context.Entry(entity).Property(x => x.StatusBy).IsModified = true;
        }
        public IQueryable<PurchasesInvoiceReturn> FindBy(System.Linq.Expressions.Expression<Func<PurchasesInvoiceReturn, bool>> predicate)
        {
            return _context.PurchasesInvoiceReturns.Where(predicate);
        }
        /// <summary>
        /// Only stages the headers when the collection has at least one.
        /// </summary>
        public void SaveInvoiceJournalHeader(ICollection<PurchasesInvoiceReturnJournalHeader> purchasesInvoiceReturnJournalHeaders)
        {
            if (purchasesInvoiceReturnJournalHeaders.Count > 0)
            {
                _context.PurchasesInvoiceReturnJournalHeaders.AddRange(purchasesInvoiceReturnJournalHeaders);
            }
        }

        /// <summary>
        /// Toggles the status: 1 becomes 0, and any other value, such as 0 or 2, becomes 1. The
        /// same user and time are written as both the status stamp and the audit modification
        /// stamp.
        /// </summary>
        public void SetStatus(int purchasesInvoiceReturnCode, int userCode, DateTime actionDate)
        {
            var purchasesInvoiceReturn = _context.PurchasesInvoiceReturns.Where(x => x.PurchasesInvoiceReturnCode == purchasesInvoiceReturnCode).FirstOrDefault();
            // Audit is not loaded by the query above, so it is loaded explicitly before its fields
            // are set.
            _context.Entry(purchasesInvoiceReturn).Reference(p=>p.Audit).Load();
            purchasesInvoiceReturn.Status = (byte)(purchasesInvoiceReturn.Status == 1 ? 0 : 1);
            purchasesInvoiceReturn.StatusBy = userCode;
            purchasesInvoiceReturn.StatusDate = actionDate;
            purchasesInvoiceReturn.Audit.ModifiedBy = userCode;
            purchasesInvoiceReturn.Audit.ModificationDate = actionDate;
            // Marking these properties modified forces them into the update even when the assigned
            // value equals the old one.
            _context.Entry(purchasesInvoiceReturn).Property(x => x.Status).IsModified = true;
            _context.Entry(purchasesInvoiceReturn).Property(x => x.StatusBy).IsModified = true;
            _context.Entry(purchasesInvoiceReturn).Property(x => x.StatusDate).IsModified = true;
            _context.Entry(purchasesInvoiceReturn.Audit).Property(x => x.ModifiedBy).IsModified = true;
            _context.Entry(purchasesInvoiceReturn.Audit).Property(x => x.ModificationDate).IsModified = true;
        }
    }
}
