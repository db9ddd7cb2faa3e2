/*
 * Repository for purchase orders and their detail lines, working over an EF Core InventoryContext.
 * Add, Edit, Remove and SavePurchasesOrderSignature only stage changes on the context and never
 * call SaveChanges, so the caller must save for anything to reach the database. Detail lines
 * follow their header: they are added with it, replaced as a whole on edit, and removed with it on
 * delete. The search methods build filtered queries with WhereIf, and the paged search chooses
 * between field filters and a free-text quick search. Dispose releases the context the repository
 * was given.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities;
using DAL.ERP.Entities.INV;
using DAL.ERP.Entities.PUR;
using DAL.ERP.IRepositories.PUR;
using DAL.ERP.Model.PUR;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;
using SST.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DAL.ERP.Repositories.PUR
{
    public class PurchasesOrderRepo : IPurchasesOrderRepo<PurchasesOrder>
    {
        /// <summary>
        /// After construction the repository owns this context: Dispose disposes it and sets the
        /// field to null, so the repository can't be used after Dispose.
        /// </summary>
        private InventoryContext _context;
        
        /// <summary>
        ///     Initializes a new instance of the <see cref="PurchasesOrderRepo" /> class.
        /// </summary>
        /// <param name="context">
        ///     The context.
        /// </param>
        public PurchasesOrderRepo(InventoryContext context)
        {
            _context = context;
        }
        
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Only the explicit path (disposing true) releases the context, and nulling the field
        /// makes a second Dispose call do nothing.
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
        
        /// <summary>
        /// The details are added to their own set before the header, and both are only tracked as
        /// Added until the caller saves.
        /// </summary>
        public void Add(PurchasesOrder entity)
        {
            _context.PurchasesOrderDetails.AddRange(entity.PurchasesOrderDetails);
            _context.PurchasesOrders.Add(entity);
        }

        /// <summary>
        /// Each order is staged the same way as in the single-entity Add, and a null list throws
        /// before anything is tracked.
        /// </summary>
        public void Add(List<PurchasesOrder> entities)
        {
            entities.ForEach(entity =>
            {
                _context.PurchasesOrderDetails.AddRange(entity.PurchasesOrderDetails);
                _context.PurchasesOrders.Add(entity);
            });
        }
        
        public void Edit(PurchasesOrder entity)
        {
            // Single throws when no order has this code, so Edit requires a stored order. Audit is
            // included because its values are copied below.
            PurchasesOrder existing = _context.PurchasesOrders.Include(x => x.Audit).Single(c => c.PurchasesOrderCode == entity.PurchasesOrderCode);

            // The creation fields are carried over from the stored record so that the incoming
            // entity can't change them, while its other audit values are written.
            entity.Audit.CreationDate = existing.Audit.CreationDate;
            entity.Audit.CreatedBy = existing.Audit.CreatedBy;

            // Detail lines are replaced rather than merged: every stored line for this order is
            // marked deleted, and the incoming lines are added as new rows.
            _context.PurchasesOrderDetails.RemoveRange(GetPurchasesOrderDetails(entity.PurchasesOrderCode));
            _context.PurchasesOrderDetails.AddRange(entity.PurchasesOrderDetails);

            // SetValues copies only scalar values onto the tracked record, and navigation
            // collections aren't copied, which is why the details are handled separately above.
            _context.Entry(existing).CurrentValues.SetValues(entity);
            _context.Entry(existing.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public IQueryable<PurchasesOrder> GetAsQueryable()
        {
            return _context.PurchasesOrders.AsQueryable();
        }
        
        /// <summary>
        /// Each WhereIf adds its filter only when the matching search field has a value, so an
        /// empty model returns every order, and the date bounds are inclusive. For example, with
        /// FromShipmentDate set and ToShipmentDate null, the result is every order shipped on or
        /// after that date, with supplier and details loaded.
        /// </summary>
        public IEnumerable<PurchasesOrder> SearchPurchasesOrders(SearchPurchasesOrderModel search)
        {
            return _context.PurchasesOrders
                           .Include(p => p.Supplier)
                           .Include(p => p.PurchasesOrderDetails)
                           .WhereIf(search.SupplierCode.HasValue, p => p.SupplierCode == search.SupplierCode)
                           .WhereIf(search.ConslidatedPurchasesRequestCode.HasValue, p => p.ConslidatedPurchasesRequestCode == search.ConslidatedPurchasesRequestCode)
                           .WhereIf(search.FromPurchasesOrderDate.HasValue, p => p.PurchasesOrderDate >= search.FromPurchasesOrderDate)
                           .WhereIf(search.ToPurchasesOrderDate.HasValue, p => p.PurchasesOrderDate <= search.ToPurchasesOrderDate)
                           .WhereIf(search.FromShipmentDate.HasValue, p => p.ShipmentDate >= search.FromShipmentDate)
                           .WhereIf(search.ToShipmentDate.HasValue, p => p.ShipmentDate <= search.ToShipmentDate).ToList();
        }

        public SST.ExtensionMethods.Paging.PagingResult<PurchasesOrder> SearchPurchasesOrdersPaged(SearchPurchasesOrderModel search)
        {
            IQueryable<PurchasesOrder> queryableEntities = _context.PurchasesOrders.Include(p => p.Supplier)
                                                                                    .Include(p => p.PurchasesOrderDetails)
                                                                                    .AsQueryable();

            // Field filters and quick search exclude each other. A quick search with empty text
            // applies no filter at all, so paging then runs over every order.
            if (!search.IsQuickSearch)
            {
                queryableEntities = queryableEntities.WhereIf(search.SupplierCode.HasValue, p => p.SupplierCode == search.SupplierCode)
                                                     .WhereIf(search.ConslidatedPurchasesRequestCode.HasValue, p => p.ConslidatedPurchasesRequestCode == search.ConslidatedPurchasesRequestCode)
                                                     .WhereIf(search.FromPurchasesOrderDate.HasValue, p => p.PurchasesOrderDate >= search.FromPurchasesOrderDate)
                                                     .WhereIf(search.ToPurchasesOrderDate.HasValue, p => p.PurchasesOrderDate <= search.ToPurchasesOrderDate)
                                                     .WhereIf(search.FromShipmentDate.HasValue, p => p.ShipmentDate >= search.FromShipmentDate)
                                                     .WhereIf(search.ToShipmentDate.HasValue, p => p.ShipmentDate <= search.ToShipmentDate);
            }
            else if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                queryableEntities = ApplayQuickSearch(search, queryableEntities);
            }
            // Paging is applied to whichever query was built above, so the filtering runs before
            // the page is taken.
            return queryableEntities.ToPagingResult(search.PagingRequest);
        }

        private static IQueryable<PurchasesOrder> ApplayQuickSearch(SearchPurchasesOrderModel search, IQueryable<PurchasesOrder> queryableEntities)
        {
            DateTime? dateNewFromat = null;

            // The text counts as a date only in the exact yyyy-MM-dd form with invariant culture,
            // so a value such as 5/3 is not parsed and dateNewFromat stays null.
            if (DateTime.TryParseExact(search.SrchQuickSearch, "yyyy-MM-dd", DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AdjustToUniversal, out DateTime parsedDate))
            {
                dateNewFromat = parsedDate;
            }
            // An order matches when the text appears in either supplier name or in the notes,
            // equals the quotation code as text, or equals either date. For example, "42" matches
            // quotation code 42 but "4" does not, although "4" still matches any supplier name
            // containing it.
            queryableEntities = queryableEntities
                                       .Where(p => p.Supplier.Arabic_Name.Contains(search.SrchQuickSearch) ||
                                                   p.Supplier.Name.Contains(search.SrchQuickSearch) ||
                                                   p.PurchasesQuotationCode.ToString() == search.SrchQuickSearch ||
                                                   p.Notes.Contains(search.SrchQuickSearch) ||
                                                   p.PurchasesOrderDate == dateNewFromat ||
                                                   p.ShipmentDate == dateNewFromat);
            return queryableEntities;
        }

        /// <summary>
        /// PurchasesOrderDetails is included twice because each ThenInclude follows a single path,
        /// and this loads both ItemCard and ItemUnit. The method returns null when no order has
        /// this code.
        /// </summary>
        public PurchasesOrder GetById(int id)
        {
            return _context.PurchasesOrders
                           .Include(p => p.Supplier)
                           .Include(p => p.PurchasesOrderDetails)
                               .ThenInclude(p => p.ItemCard)
                           .Include(p => p.PurchasesOrderDetails)

                               .ThenInclude(p => p.ItemUnit)
                           .FirstOrDefault(p => p.PurchasesOrderCode == id);
        }

        public void Remove(PurchasesOrder entity)
        {
            // The detail lines are loaded and marked deleted before the header, so both go out in
            // the same save.
            _context.PurchasesOrderDetails.RemoveRange(GetPurchasesOrderDetails(entity.PurchasesOrderCode));
            _context.PurchasesOrders.Remove(entity);
        }   

        public List<PurchasesOrderDetail> GetPurchasesOrderDetails(int purchasesOrderCode)
        {
            return _context.PurchasesOrderDetails
                            .Include(p => p.ItemCard)
                            .Include(p => p.ItemUnit)
                            .Where(p => p.PurchasesOrderCode == purchasesOrderCode).ToList();
        }

        /// <summary>
        /// The flag is read from ConfigParameter, and a missing row gives false. A value that
        /// bool.Parse can't read, anything other than true or false ignoring case, throws.
        /// </summary>
        public bool GetIsPurchasesOrderNeedApprove()
        {
            dynamic config = _context.GetDynamicResult(@"SELECT ConfigValue FROM ConfigParameter WHERE ConfigKey=N'PurIsPurchasesOrderNeedApprove'").FirstOrDefault();
            var result = config != null && bool.Parse(config.ConfigValue);
            return result;
        }

        /// <summary>
        /// Only the four status fields are copied from newEntity onto entity and its lines. Attach
        /// tracks them as Unchanged, so each property is flagged modified explicitly, and saving
        /// writes just these columns without loading the rest.
        /// </summary>
        public void SavePurchasesOrderSignature(PurchasesOrder entity, PurchasesOrder newEntity)
        {
            entity.Status = newEntity.Status;
            entity.StatusDate = newEntity.StatusDate;
            entity.StatusBy = newEntity.StatusBy;
            entity.StatusComment = newEntity.StatusComment;

            this._context.PurchasesOrders.Attach(entity);
            this._context.Entry(entity).Property(x => x.Status).IsModified = true;
            this._context.Entry(entity).Property(x => x.StatusDate).IsModified = true;
            this._context.Entry(entity).Property(x => x.StatusBy).IsModified = true;
            this._context.Entry(entity).Property(x => x.StatusComment).IsModified = true;

            // Every detail line takes the header's new status, which keeps the header and its
            // lines in the same state.
            foreach (PurchasesOrderDetail detail in entity.PurchasesOrderDetails)
            {
                detail.Status = newEntity.Status;
                detail.StatusDate = newEntity.StatusDate;
                detail.StatusBy = newEntity.StatusBy;
                detail.StatusComment = newEntity.StatusComment;

                this._context.PurchasesOrderDetails.Attach(detail);
                this._context.Entry(detail).Property(x => x.Status).IsModified = true;
                this._context.Entry(detail).Property(x => x.StatusDate).IsModified = true;
                this._context.Entry(detail).Property(x => x.StatusBy).IsModified = true;
                this._context.Entry(detail).Property(x => x.StatusComment).IsModified = true;
            }
        }

        /// <summary>
        /// The result is true as soon as any store transaction refers to this order code.
        /// </summary>
        public bool IsPurchasesOrderHasStoreTransactions(int purchasesOrderCode)
        {
            return _context.StoreTransactionMasters.Any(p => p.PurchasesOrderCode == purchasesOrderCode);
        }

        /// <summary>
        /// The query has no includes and is deferred: it runs only when the caller enumerates it.
        /// </summary>
        public IQueryable<PurchasesOrder> FindBy(System.Linq.Expressions.Expression<Func<PurchasesOrder, bool>> predicate)
        {
            return this._context.PurchasesOrders.Where(predicate);
        }
    }
}
