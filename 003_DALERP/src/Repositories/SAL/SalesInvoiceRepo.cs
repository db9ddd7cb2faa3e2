/*
 * Stages reads and changes for sales invoices on an injected InventoryContext, together with their
 * detail lines and journal headers, and never calls SaveChanges, so the caller must save for any
 * change to reach the database. Add, Edit and Remove work on the invoice and its child rows
 * together, while SaveSalesInvoiceSignature and SetStatus mark only the status and audit columns
 * as modified. The two search methods apply the same optional filters, and the paged one can
 * instead run a free-text quick search before ToPagingResult pages it. The context is shared by
 * every method and is disposed with the repository.
 */
using System.Globalization;
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.SAL;
using DAL.ERP.IRepositories.SAL;
using DAL.ERP.Model.SAL;
using Microsoft.EntityFrameworkCore;
using SharedKernel.ERP;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;

namespace DAL.ERP.Repositories.SAL
{
    public class SalesInvoiceRepo : ISalesInvoiceRepo<SalesInvoice>, IDisposable
    {
        private InventoryContext _context;
        public SalesInvoiceRepo(InventoryContext context)
        {
            _context = context;
        }

        #region IDisposable Support
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only an explicit Dispose call releases the context; clearing the field makes any later
        /// call return early, so disposing twice is harmless. After disposal every other method
        /// would fail on the null field.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;

            if (_context is null)
                return;

            _context.Dispose();
            _context = null;
        }
        #endregion

        /// <summary>
        /// The next serial is one above whatever GetMaxOfCollection returns over every stored
        /// serial, so if the highest is 41 this returns 42. All serials are pulled into memory
        /// first.
        /// </summary>
        public int GetSalesInvoiceSerial()
        {
            List<int> ordersList = _context.SalesInvoices.Select(p => p.SalesInvoiceSerial).ToList();
            int serial = ordersList.GetMaxOfCollection();
            return serial + 1;
        }

        /// <summary>
        /// Detail lines are staged explicitly alongside the invoice; journal headers are staged
        /// only when the collection is non-null and non-empty.
        /// </summary>
        public void Add(SalesInvoice entity)
        {
            _context.SalesInvoiceDetails.AddRange(entity.SalesInvoiceDetails);

            if (entity.SalesInvoiceJournalHeaders != null && entity.SalesInvoiceJournalHeaders.Count > 0)
            {
                _context.SalesInvoiceJournalHeaders.AddRange(entity.SalesInvoiceJournalHeaders);
            }

            _context.SalesInvoices.Add(entity);
        }

        /// <summary>
        /// Only details and the invoice are added explicitly here; journal headers are not staged
        /// the way the single-entity overload stages them.
        /// </summary>
        public void Add(List<SalesInvoice> entities)
        {
            entities.ForEach(entity =>
            {
                _context.SalesInvoiceDetails.AddRange(entity.SalesInvoiceDetails);
                _context.SalesInvoices.Add(entity);
            });
        }

        public void Edit(SalesInvoice entity)
        {
            // Single throws when no invoice or more than one invoice has the code. Audit is
            // included so the original creation fields can be carried over.
            var salesInvoice = _context.SalesInvoices.Include(x => x.Audit).Single(c => c.SalesInvoiceCode == entity.SalesInvoiceCode);
            // Copying creation date and creator onto the incoming audit keeps SetValues from
            // overwriting them with whatever the caller sent.
            entity.Audit.CreationDate = salesInvoice.Audit.CreationDate; 
            entity.Audit.CreatedBy = salesInvoice.Audit.CreatedBy; 
            // Existing detail rows are fetched fresh by invoice code and deleted, then the
            // incoming lines are added, so an edit replaces the detail lines rather than merging
            // them.
            _context.SalesInvoiceDetails.RemoveRange(GetSalesInvoiceDetails(entity.SalesInvoiceCode));
            _context.SalesInvoiceDetails.AddRange(entity.SalesInvoiceDetails);

            _context.SalesInvoiceJournalHeaders.RemoveRange(salesInvoice.SalesInvoiceJournalHeaders);
            _context.SalesInvoiceJournalHeaders.AddRange(entity.SalesInvoiceJournalHeaders);

            // SetValues copies the incoming scalar values onto the tracked invoice and its audit,
            // so only changed columns are written on save.
            _context.Entry(salesInvoice).CurrentValues.SetValues(entity); 
            _context.Entry(salesInvoice.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public IQueryable<SalesInvoice> GetAsQueryable()
        {
            return _context.SalesInvoices.AsQueryable();
        }

        public IEnumerable<SalesInvoice> SearchSalesInvoices(SearchSalesInvoiceModel search)
        {
            return _context.SalesInvoices
                .Include(p => p.Customer)
                .Include(p => p.SalesInvoiceDetails)
                .WhereIf(search.SrchCustomerCode != null, p => p.CustomerCode == search.SrchCustomerCode)
                .WhereIf(search.SrchPaymentTermCode != null, p => p.PaymentTermCode == search.SrchPaymentTermCode)
                .WhereIf(search.SrchFromDate.HasValue, p => p.SalesInvoiceDate >= search.SrchFromDate)
                .WhereIf(search.SrchToDate.HasValue, p => p.SalesInvoiceDate <= search.SrchToDate)
                .WhereIf(search.SrchFromSerial.HasValue, p => p.SalesInvoiceSerial >= search.SrchFromSerial)
                .WhereIf(search.SrchToSerial.HasValue, p => p.SalesInvoiceSerial <= search.SrchToSerial)
                .WhereIf(search.SrchFromAmount.HasValue, p => p.TotalPrice >= search.SrchFromAmount)
                .WhereIf(search.SrchToAmount.HasValue, p => p.TotalPrice <= search.SrchToAmount)
                .ToList();
        }
         
        /// <summary>
        /// Returns one page of matching invoices, with customer and detail lines loaded.
        /// </summary>
        public SST.ExtensionMethods.Paging.PagingResult<SalesInvoice> SearchSalesInvoicesPaged(SearchSalesInvoiceModel search)
        {
            IQueryable<SalesInvoice> queryableEntities = _context.SalesInvoices
                .Include(p => p.Customer)
                .Include(p => p.SalesInvoiceDetails).AsQueryable();

            // Any value other than false goes to the else branch, which filters only when
            // IsQuickSearch is true and the text is non-empty; otherwise every invoice is paged.
            if (search.IsQuickSearch == false)
            {
                // Each filter is paired with a check that its search field was supplied; from/to
                // pairs are inclusive bounds on date, serial and total price.
                queryableEntities = queryableEntities
                    .WhereIf(search.SrchCustomerCode != null, p => p.CustomerCode == search.SrchCustomerCode)
                    .WhereIf(search.SrchPaymentTermCode != null, p => p.PaymentTermCode == search.SrchPaymentTermCode)
                    .WhereIf(search.SrchFromDate.HasValue, p => p.SalesInvoiceDate >= search.SrchFromDate)
                    .WhereIf(search.SrchToDate.HasValue, p => p.SalesInvoiceDate <= search.SrchToDate)
                    .WhereIf(search.SrchFromSerial.HasValue, p => p.SalesInvoiceSerial >= search.SrchFromSerial)
                    .WhereIf(search.SrchToSerial.HasValue, p => p.SalesInvoiceSerial <= search.SrchToSerial)
                    .WhereIf(search.SrchFromAmount.HasValue, p => p.TotalPrice >= search.SrchFromAmount)
                    .WhereIf(search.SrchToAmount.HasValue, p => p.TotalPrice <= search.SrchToAmount)
                    .AsQueryable();
            }
            else
            {
                 if (search.IsQuickSearch == true && string.IsNullOrEmpty(search.SrchQuickSearch) == false)
                {
                    queryableEntities = ApplayQuickSearch(search, queryableEntities);
                }
             
            }
            var result = queryableEntities.ToPagingResult(search.PagingRequest);
            return result;    
        }

        /// <summary>
        /// An invoice matches when the text is contained in either customer name or either
        /// description, equals the serial written as text (text 42 matches serial 42 but not 420),
        /// or parses as an exact date equal to the invoice date.
        /// </summary>
        private static IQueryable<SalesInvoice> ApplayQuickSearch(SearchSalesInvoiceModel search, IQueryable<SalesInvoice> queryableEntities)
        {
            DateTime? dateNewFromat = null;
            // Only text in four-digit year, two-digit month and two-digit day form with dashes
            // parses, using invariant culture; otherwise the date stays null.
            if (DateTime.TryParseExact(search.SrchQuickSearch, "yyyy-MM-dd",
                                         DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AdjustToUniversal, out var date1))
            {
                dateNewFromat = date1;
            }

            queryableEntities = queryableEntities.Where(p =>
                    p.Customer.Arabic_Name.Contains(search.SrchQuickSearch) ||
                    p.Customer.Name.Contains(search.SrchQuickSearch) ||
                    p.SalesInvoiceSerial.ToString() == search.SrchQuickSearch ||
                    p.SalesInvoiceDate == dateNewFromat ||
                    p.DescriptionAr.Contains(search.SrchQuickSearch) ||
                    p.DescriptionEn.Contains(search.SrchQuickSearch)).AsQueryable();
            return queryableEntities;
        }

        /// <summary>
        /// SalesInvoiceDetails is included twice so each include can chain to a different
        /// navigation, item card and item unit. Returns null when no invoice has the code.
        /// </summary>
        public SalesInvoice GetById(int id)
        {
            return _context.SalesInvoices
                .Include(p => p.Customer)
                .Include(p => p.SalesInvoiceDetails)
                .ThenInclude(p => p.ItemCard)
                .Include(p => p.SalesInvoiceDetails)
                .ThenInclude(p => p.ItemUnit)
                .FirstOrDefault(p => p.SalesInvoiceCode == id);
        }

        /// <summary>
        /// Child journal headers and details are removed along with the invoice, so those
        /// collections must be loaded on the entity passed in.
        /// </summary>
        public void Remove(SalesInvoice entity)
        {
            _context.SalesInvoiceJournalHeaders.RemoveRange(entity.SalesInvoiceJournalHeaders);
            _context.SalesInvoiceDetails.RemoveRange(entity.SalesInvoiceDetails);
            _context.SalesInvoices.Remove(entity);
        }

        public List<SalesInvoiceDetail> GetSalesInvoiceDetails(int salesInvoiceCode)
        {
            return _context.SalesInvoiceDetails
                .Include(p => p.ItemCard)
                .Include(p => p.ItemUnit)
                .Where(p => p.SalesInvoiceCode == salesInvoiceCode)
                .ToList();
        }

        /// <summary>
        /// Copies the three status fields, attaches the entity and marks just those properties
        /// modified, so the update writes only those columns.
        /// </summary>
        public void SaveSalesInvoiceSignature(SalesInvoice entity, SalesInvoice newEntity)
        {
            entity.Status = newEntity.Status;
            entity.StatusDate = newEntity.StatusDate;
            entity.StatusBy = newEntity.StatusBy;

            _context.SalesInvoices.Attach(entity);

            _context.Entry(entity).Property(x => x.Status).IsModified = true;
            _context.Entry(entity).Property(x => x.StatusDate).IsModified = true;
            _context.Entry(entity).Property(x => x.StatusBy).IsModified = true;
        }

        /// <summary>
        /// True when any store transaction master refers to the invoice code.
        /// </summary>
        public bool IsSalesInvoiceHasStoreTransactions(int salesInvoiceCode)
        {
            return _context.StoreTransactionMasters.Any(p => p.SalesInvoiceCode == salesInvoiceCode);
        }

        /// <summary>
        /// Returns a deferred query; it runs when enumerated and needs the context to still be
        /// alive.
        /// </summary>
        public IQueryable<SalesInvoice> FindBy(System.Linq.Expressions.Expression<Func<SalesInvoice, bool>> predicate)
        {
            return _context.SalesInvoices.Where(predicate);
        }

        /// <summary>
        /// Filters invoices by customer code using the given parameter; the query is deferred until
        /// enumerated.
        /// </summary>
        public IEnumerable<SalesInvoice> GetSalesInvoices(int supplierCode)
        {
            return _context.SalesInvoices.Where(p => p.CustomerCode == supplierCode);
        }

        /// <summary>
        /// An empty collection stages nothing.
        /// </summary>
        public void SaveInvoiceJournalHeader(ICollection<SalesInvoiceJournalHeader> salesInvoiceJournalHeaders)
        {
            if (salesInvoiceJournalHeaders.Count > 0)
            {
                _context.SalesInvoiceJournalHeaders.AddRange(salesInvoiceJournalHeaders);
            }
        }

        /// <summary>
        /// FirstOrDefault returns null when no invoice has the code. Audit is loaded explicitly
        /// because it is not included in the query.
        /// </summary>
        public void SetStatus(int salesInvoiceCode, int userCode, DateTime actionDate)
        {
            var entity = _context.SalesInvoices.Where(x => x.SalesInvoiceCode == salesInvoiceCode).FirstOrDefault();
            _context.Entry(entity).Reference(p => p.Audit).Load();
            // Toggles the status: an Actived invoice becomes Disabled, and any other value becomes
            // Actived.
            entity.Status = (byte)(entity.Status == (byte)Status.Actived ? Status.Disabled : Status.Actived);
            entity.StatusBy = userCode;
            entity.StatusDate = actionDate;
            entity.Audit.ModifiedBy = userCode;
            entity.Audit.ModificationDate = actionDate;
            // Marks exactly the status and audit-modification properties modified, so saving
            // updates those five columns.
            _context.Entry(entity).Property(x => x.Status).IsModified = true;
            _context.Entry(entity).Property(x => x.StatusBy).IsModified = true;
            _context.Entry(entity).Property(x => x.StatusDate).IsModified = true;
            _context.Entry(entity.Audit).Property(x => x.ModifiedBy).IsModified = true;
            _context.Entry(entity.Audit).Property(x => x.ModificationDate).IsModified = true;
        }
    }
}
