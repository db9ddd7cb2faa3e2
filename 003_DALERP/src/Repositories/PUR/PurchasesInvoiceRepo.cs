/*
 * Manages purchases invoices through an EF Core InventoryContext. It stages inserts, edits,
 * removals and status changes on the context's sets, and the caller saves them, because no method
 * here calls SaveChanges. Reads are search, paging, lookup and serial queries on the
 * PurchasesInvoices set, mostly with the supplier and detail lines included. Writes treat each
 * invoice together with its detail lines, purchases-cost rows and journal headers, so child rows
 * are added or removed along with the header. Edit uses GetPurchasesInvoiceDetails to find the
 * lines it replaces, and the context is disposed together with the repository.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities;
using DAL.ERP.Entities.INV;
using DAL.ERP.Entities.PUR;
using DAL.ERP.IRepositories.PUR;
using DAL.ERP.Model.PUR;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;
using Microsoft.EntityFrameworkCore;
using SharedKernel.ERP;
using SharedKernel.Global.Entities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;

namespace DAL.ERP.Repositories.PUR
{
    public class PurchasesInvoiceRepo : IPurchasesInvoiceRepo<PurchasesInvoice>
    {
        /// <summary>
        /// Set to null by Dispose, so the repository cannot be used again after disposal.
        /// </summary>
        private InventoryContext _context;

        public PurchasesInvoiceRepo(InventoryContext context)
        {
            _context = context;
        }

        #region Disposable
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Cleanup runs only on the explicit Dispose path; a call with false does nothing.
            if (!disposing)
                return;
            // The null check makes a second Dispose call a no-op.
            if (_context == null)
                return;
            _context.Dispose();
            _context = null;
        }
        #endregion Disposable

        public int GetPurchasesInvoiceSerial()
        {
            // Loads every serial into memory and adds one to the largest, so serials 3, 7 and 5
            // give 8.
            return _context.PurchasesInvoices.Select(p => p.PurchasesInvoiceSerial).ToList().GetMaxOfCollection() + 1;
        }

        public void Add(PurchasesInvoice entity)
        {
            // Details and purchases costs are staged without a null check, so the caller must
            // supply both collections; only journal headers may be null or empty.
            _context.PurchasesInvoiceDetails.AddRange(entity.PurchasesInvoiceDetails);
            _context.PurchasesInvoicePurchasesCosts.AddRange(entity.PurchasesInvoicePurchasesCosts);
            _context.PurchasesInvoices.Add(entity);
            if (entity.PurchasesInvoiceJournalHeaders != null && entity.PurchasesInvoiceJournalHeaders.Count > 0)
                _context.PurchasesInvoiceJournalHeaders.AddRange(entity.PurchasesInvoiceJournalHeaders);
        }

        public void Add(List<PurchasesInvoice> entities)
        {
            entities.ForEach(entity =>
            {
                _context.PurchasesInvoiceDetails.AddRange(entity.PurchasesInvoiceDetails);
                _context.PurchasesInvoices.Add(entity);
            });
        }

        public void Edit(PurchasesInvoice entity)
        {
            // Single throws unless exactly one invoice has this code. Audit is included so the
            // original creation fields can be read.
            PurchasesInvoice currentPurchasesInvoice = _context.PurchasesInvoices.Include(x => x.Audit).Single(c => c.PurchasesInvoiceCode == entity.PurchasesInvoiceCode);
            //  Maintaining Change Control Section
            entity.Audit.CreationDate = currentPurchasesInvoice.Audit.CreationDate;
            // The stored creation date and creator are copied onto the incoming audit, so the
            // SetValues call below keeps them.
            entity.Audit.CreatedBy = currentPurchasesInvoice.Audit.CreatedBy;

            // Detail lines are replaced wholesale: the rows now stored under this code are removed
            // and the incoming lines are added in their place.
            _context.PurchasesInvoiceDetails.RemoveRange(GetPurchasesInvoiceDetails(entity.PurchasesInvoiceCode));
            _context.PurchasesInvoiceDetails.AddRange(entity.PurchasesInvoiceDetails);
            // Purchases costs and journal headers get the same remove-then-add replacement, taken
            // from the tracked current invoice.
            _context.PurchasesInvoicePurchasesCosts.RemoveRange(currentPurchasesInvoice.PurchasesInvoicePurchasesCosts);
            _context.PurchasesInvoicePurchasesCosts.AddRange(entity.PurchasesInvoicePurchasesCosts);
            _context.PurchasesInvoiceJournalHeaders.RemoveRange(currentPurchasesInvoice.PurchasesInvoiceJournalHeaders);
            _context.PurchasesInvoiceJournalHeaders.AddRange(entity.PurchasesInvoiceJournalHeaders);

            // SetValues copies only scalar values onto the tracked invoice, which is why the child
            // collections are handled separately above.
            _context.Entry(currentPurchasesInvoice).CurrentValues.SetValues(entity);
            // Audit is a separate reference, so its values are copied in their own step.
            _context.Entry(currentPurchasesInvoice.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public IQueryable<PurchasesInvoice> GetAsQueryable()
        {
            return _context.PurchasesInvoices.AsQueryable();
        }

        public IEnumerable<PurchasesInvoice> SearchPurchasesInvoices(SearchPurchasesInvoiceModel search)
        {
            // Each filter is gated by its HasValue check and every range bound is inclusive. With
            // no criteria set, it returns all invoices with their supplier and details,
            // materialized by ToList.
            return _context.PurchasesInvoices.Include(p => p.Supplier).Include(p => p.PurchasesInvoiceDetails)
                        .WhereIf(search.SrchSupplierCode.HasValue, p => p.SupplierCode == search.SrchSupplierCode)
                        .WhereIf(search.SrchPaymentTermCode.HasValue, p => p.PaymentTermCode == search.SrchPaymentTermCode)
                        .WhereIf(search.SrchFromDate.HasValue, p => p.PurchasesInvoiceDate >= search.SrchFromDate)
                        .WhereIf(search.SrchToDate.HasValue, p => p.PurchasesInvoiceDate <= search.SrchToDate)
                        .WhereIf(search.SrchFromSerial.HasValue, p => p.PurchasesInvoiceSerial >= search.SrchFromSerial)
                        .WhereIf(search.SrchToSerial.HasValue, p => p.PurchasesInvoiceSerial <= search.SrchToSerial)
                        .WhereIf(search.SrchFromAmount.HasValue, p => p.TotalPrice >= search.SrchFromAmount)
                        .WhereIf(search.SrchToAmount.HasValue, p => p.TotalPrice <= search.SrchToAmount).ToList();
        }




        public PagingResult<PurchasesInvoice> SearchPurchasesInvoicesPaged(SearchPurchasesInvoiceModel search)
        {
            IQueryable<PurchasesInvoice> queryableEntities = _context.PurchasesInvoices.Include(p => p.Supplier).Include(p => p.PurchasesInvoiceDetails).AsQueryable();

            // Advanced search applies the same optional filters as SearchPurchasesInvoices. A
            // quick search with empty text leaves the query unfiltered.
            if (!search.IsQuickSearch)
            {
                queryableEntities = queryableEntities
                                .WhereIf(search.SrchSupplierCode.HasValue, p => p.SupplierCode == search.SrchSupplierCode)
                                .WhereIf(search.SrchPaymentTermCode.HasValue, p => p.PaymentTermCode == search.SrchPaymentTermCode)
                                .WhereIf(search.SrchFromDate.HasValue, p => p.PurchasesInvoiceDate >= search.SrchFromDate)
                                .WhereIf(search.SrchToDate.HasValue, p => p.PurchasesInvoiceDate <= search.SrchToDate)
                                .WhereIf(search.SrchFromSerial.HasValue, p => p.PurchasesInvoiceSerial >= search.SrchFromSerial)
                                .WhereIf(search.SrchToSerial.HasValue, p => p.PurchasesInvoiceSerial <= search.SrchToSerial)
                                .WhereIf(search.SrchFromAmount.HasValue, p => p.TotalPrice >= search.SrchFromAmount)
                                .WhereIf(search.SrchToAmount.HasValue, p => p.TotalPrice <= search.SrchToAmount);
            }
            else if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                queryableEntities = ApplayQuickSearch(search, queryableEntities);
            }

            // Paging is applied last, so the page is cut from the filtered set.
            return queryableEntities.ToPagingResult(search.PagingRequest);
        }

        private static IQueryable<PurchasesInvoice> ApplayQuickSearch(SearchPurchasesInvoiceModel search, IQueryable<PurchasesInvoice> queryableEntities)
        {
            DateTime? dateNewFromat = null;
            // Only text in exact yyyy-MM-dd form under invariant culture counts as a date; any
            // other text leaves the date null.
            if (DateTime.TryParseExact(search.SrchQuickSearch, "yyyy-MM-dd", DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AdjustToUniversal, out DateTime dateTime))
            {
                dateNewFromat = dateTime;
            }

            // Serial is matched by exact string equality, while names and descriptions match by
            // substring. For example, "12" finds serial 12 but not 120, and it also finds any
            // supplier name containing "12".
            queryableEntities = queryableEntities.Where(p => p.Supplier.Arabic_Name.Contains(search.SrchQuickSearch)
                                                         || p.Supplier.Name.Contains(search.SrchQuickSearch)
                                                         || p.PurchasesInvoiceSerial.ToString() == search.SrchQuickSearch
                                                         || p.PurchasesInvoiceDate == dateNewFromat
                                                         || p.DescriptionAr.Contains(search.SrchQuickSearch)
                                                         || p.DescriptionEn.Contains(search.SrchQuickSearch)).AsQueryable();
            return queryableEntities;
        }

        /// <summary>
        /// Loads the supplier and, for each detail line, its item card and unit. It returns null
        /// when no invoice has the code.
        /// </summary>
        public PurchasesInvoice? GetById(int id)
        {
            return _context.PurchasesInvoices.Include(p => p.Supplier).Include(p => p.PurchasesInvoiceDetails).ThenInclude(p => p.ItemCard)
                                                                         .Include(p => p.PurchasesInvoiceDetails).ThenInclude(p => p.ItemUnit)
                                                                         .FirstOrDefault(p => p.PurchasesInvoiceCode == id);
        }

        public void Remove(PurchasesInvoice entity)
        {
            // Children are staged for removal before the header, so the entity passed in must
            // already have these collections.
            _context.PurchasesInvoiceJournalHeaders.RemoveRange(entity.PurchasesInvoiceJournalHeaders);
            _context.PurchasesInvoicePurchasesCosts.RemoveRange(entity.PurchasesInvoicePurchasesCosts);
            _context.PurchasesInvoiceDetails.RemoveRange(entity.PurchasesInvoiceDetails);
            _context.PurchasesInvoices.Remove(entity);
        }

        public List<PurchasesInvoiceDetail> GetPurchasesInvoiceDetails(int purchasesInvoiceCode)
        {
            // Includes item card and unit. Edit also calls it to find the existing lines to
            // delete.
            return _context.PurchasesInvoiceDetails.Include(p => p.ItemCard).Include(p => p.ItemUnit).Where(p => p.PurchasesInvoiceCode == purchasesInvoiceCode).ToList();
        }

        /// <summary>
        /// Only the three status fields are taken from newEntity. The entity is attached and just
        /// those properties are marked modified, so the update writes no other column.
        /// </summary>
        public void SavePurchasesInvoiceSignature(PurchasesInvoice entity, PurchasesInvoice newEntity)
        {
            entity.Status = newEntity.Status;
            entity.StatusDate = newEntity.StatusDate;
            entity.StatusBy = newEntity.StatusBy;

            _context.PurchasesInvoices.Attach(entity);
            _context.Entry(entity).Property(x => x.Status).IsModified = true;
            _context.Entry(entity).Property(x => x.StatusDate).IsModified = true;
            _context.Entry(entity).Property(x => x.StatusBy).IsModified = true;
        }

        public bool IsPurchasesInvoiceHasStoreTransactions(int purchasesInvoiceCode)
        {
            // True when any store transaction master references the invoice code.
            return _context.StoreTransactionMasters.Any(p => p.PurchasesInvoiceCode == purchasesInvoiceCode);
        }

        public IQueryable<PurchasesInvoice> FindBy(Expression<Func<PurchasesInvoice, bool>> predicate)
        {
            // Returns a deferred query with no includes, so the caller composes it further before
            // it runs.
            return _context.PurchasesInvoices.Where(predicate);
        }

        public IEnumerable<PurchasesInvoice> GetPurchasesInvoices(int supplierCode)
        {
            // Deferred and without includes, like FindBy, but filtered by supplier code.
            return _context.PurchasesInvoices.Where(p => p.SupplierCode == supplierCode);
        }

        public void SaveInvoiceJournalHeader(ICollection<PurchasesInvoiceJournalHeader> purchasesInvoiceJournalHeaders)
        {
            // An empty collection is a no-op.
            if (purchasesInvoiceJournalHeaders.Count > 0)
                _context.PurchasesInvoiceJournalHeaders.AddRange(purchasesInvoiceJournalHeaders);
        }

        public void SetStatus(int purchasesInvoiceCode, int userCode, DateTime actionDate)
        {
            // The invoice is loaded without Audit, which is then loaded explicitly on the next
            // line so its fields can be set.
            PurchasesInvoice entity = _context.PurchasesInvoices.Where(x => x.PurchasesInvoiceCode == purchasesInvoiceCode).FirstOrDefault();
            _context.Entry(entity).Reference(p => p.Audit).Load();
            // Toggles the status: 1 becomes 0, and any other value becomes 1, so 0 gives 1 and 2
            // also gives 1.
            entity.Status = (byte)(entity.Status == 1 ? 0 : 1);
            entity.StatusBy = userCode;
            entity.StatusDate = actionDate;
            entity.Audit.ModifiedBy = userCode;
            entity.Audit.ModificationDate = actionDate;
            // Marks only the changed invoice and audit columns, so the update touches nothing
            // else.
            _context.Entry(entity).Property(x => x.Status).IsModified = true;
            _context.Entry(entity).Property(x => x.StatusBy).IsModified = true;
            _context.Entry(entity).Property(x => x.StatusDate).IsModified = true;
            _context.Entry(entity.Audit).Property(x => x.ModifiedBy).IsModified = true;
            _context.Entry(entity.Audit).Property(x => x.ModificationDate).IsModified = true;
        }
    }
}
