/*
 * Provides Entity Framework Core data access for sales orders through one InventoryContext, which
 * the constructor receives and every method uses. Add, Edit and Remove only stage changes on the
 * context. Each of them handles the order header and its detail rows together, and nothing is
 * written until the context saves changes. Queries either return materialized lists or deferred
 * IQueryables. SearchSalesOrdersPaged chooses between the full filter set and a free-text quick
 * search before paging. After Dispose the context field is null, so later calls dereference null.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.SAL;
using DAL.ERP.IRepositories.SAL;
using DAL.ERP.Model.SAL;
using SST.ExtensionMethods;
using Microsoft.EntityFrameworkCore;
using SST.ExtensionMethods.Paging;
using System;
using System.Linq;
using System.Collections.Generic;
using DAL.ERP.Entities.INV;

namespace DAL.ERP.Repositories.SAL
{
    public class SalesOrderRepo : ISalesOrderRepo<SalesOrder>
    {
        /// <summary>
        /// Holds the shared context, set by the constructor and cleared by Dispose(true).
        /// </summary>
        private InventoryContext _context;

        public SalesOrderRepo(InventoryContext context)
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
            // With false nothing is released, so only the path from the public Dispose touches the
            // context.
            if (!disposing)
            {
                return;
            }
            // Because the field is nulled after disposal, a second Dispose call returns here and
            // does nothing.
            if (null == this._context)
            {
                return;
            }
            this._context.Dispose();
            this._context = null;
        }

        public void Add(SalesOrder entity)
        {
            // Details are staged as added explicitly alongside the header rather than left to the
            // header's navigation.
            this._context.SalesOrderDetails
            .AddRange(entity.SalesOrderDetails);

            this._context.SalesOrders.Add(entity);
        }

        public void Edit(SalesOrder entity)
        {
            // Single throws if no stored order, or more than one, has this code.
            var existing = this._context.SalesOrders.Include(x => x.Audit)
                .Single(c => c.SalesOrderCode == entity.SalesOrderCode);

            // Copies the stored creation stamp onto the incoming audit, so the SetValues on the
            // audit below keeps the original creator and date.
            entity.Audit.CreationDate = existing.Audit.CreationDate;
            entity.Audit.CreatedBy = existing.Audit.CreatedBy;



            // Details are replaced wholesale: every old row is removed and every incoming row is
            // added, with no matching between them.
            this._context.SalesOrderDetails
            .RemoveRange(existing.SalesOrderDetails); // Remove old details

            this._context.SalesOrderDetails
                .AddRange(entity.SalesOrderDetails); // Add new details



            // SetValues copies scalar values onto the tracked row, not navigations, which is why
            // details and audit are handled separately.
            this._context.Entry(existing)
                .CurrentValues.SetValues(entity);

            this._context.Entry(existing.Audit)
                .CurrentValues.SetValues(entity.Audit);
        }

        public IQueryable<SalesOrder> GetAsQueryable()
        {
            return _context.SalesOrders.AsQueryable();
        }

        public IEnumerable<SalesOrder> SearchSalesOrders(SearchSalesOrderModel search)
        {
            return _context.SalesOrders
                .WhereIf(search.SrchCustomerCode.HasValue, p => p.CustomerCode == search.SrchCustomerCode)
                .WhereIf(search.SrchPaymentTermCode.HasValue, p => p.PaymentTermCode == search.SrchPaymentTermCode)
                .WhereIf(search.SrchSalesQuotationCode.HasValue, p => p.SalesQuotationCode == search.SrchSalesQuotationCode)
                .WhereIf(search.SrchFromDate.HasValue, p => p.SalesOrderDate >= search.SrchFromDate)
                .WhereIf(search.SrchToDate.HasValue, p => p.SalesOrderDate <= search.SrchToDate)
                .WhereIf(search.SrchFromAmount.HasValue, p => p.SalesOrderDetails.Sum(x => x.TotalPrice) >= search.SrchFromAmount)
                .WhereIf(search.SrchToAmount.HasValue, p => p.SalesOrderDetails.Sum(x => x.TotalPrice) <= search.SrchToAmount).ToList();
        }
        public PagingResult<SalesOrder> SearchSalesOrdersPaged(SearchSalesOrderModel search)
        {
            // Starts unfiltered, so a quick search with empty text applies no filter and pages
            // every order.
            IQueryable<SalesOrder> queryableEntities = this._context.SalesOrders.AsQueryable();
            // Each WhereIf adds its condition only when that field has a value. Amount bounds are
            // inclusive and compare the sum of detail TotalPrice. For example, details of 40 and
            // 60 sum to 100, which passes a from-amount of 50 and a to-amount of 100.
            if (!search.IsQuickSearch)
            {
                queryableEntities = queryableEntities
                .WhereIf(search.SrchCustomerCode.HasValue, p => p.CustomerCode == search.SrchCustomerCode)
                .WhereIf(search.SrchPaymentTermCode.HasValue, p => p.PaymentTermCode == search.SrchPaymentTermCode)
                .WhereIf(search.SrchSalesQuotationCode.HasValue, p => p.SalesQuotationCode == search.SrchSalesQuotationCode)
                .WhereIf(search.SrchFromDate.HasValue, p => p.SalesOrderDate >= search.SrchFromDate)
                .WhereIf(search.SrchToDate.HasValue, p => p.SalesOrderDate <= search.SrchToDate)
                .WhereIf(search.SrchFromAmount.HasValue, p => p.SalesOrderDetails.Sum(x => x.TotalPrice) >= search.SrchFromAmount)
                .WhereIf(search.SrchToAmount.HasValue, p => p.SalesOrderDetails.Sum(x => x.TotalPrice) <= search.SrchToAmount).AsQueryable();

            }
            else if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {

                queryableEntities = ApplayQuickSearch(search, queryableEntities);
            }
            // The query stays deferred until ToPagingResult applies the paging request.
            return queryableEntities.ToPagingResult(search.PagingRequest);
        }


        /// <summary>
        /// Applies logic to quick search.
        /// </summary>
        /// <param name="search">The search.</param>
        /// <param name="queryableEntities">The queryable entities.</param>
        private static IQueryable<SalesOrder> ApplayQuickSearch(SearchSalesOrderModel search, IQueryable<SalesOrder> queryableEntities)
        {
            DateTime srchQuickDate;
            DateTime.TryParseExact(search.SrchQuickSearch, "yyyy-MM-dd", System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.AdjustToUniversal, out srchQuickDate);
            // An order matches if the text occurs in the customer or payment-term name, in either
            // language, or in the quotation notes.
            queryableEntities = queryableEntities.Where(p =>
                p.Customer.Arabic_Name.Contains(search.SrchQuickSearch)
             || p.Customer.Name.Contains(search.SrchQuickSearch)
             || p.PaymentTerm.Arabic_Name.Contains(search.SrchQuickSearch)
             || p.PaymentTerm.Name.Contains(search.SrchQuickSearch)
             || p.SalesQuotation.Notes.Contains(search.SrchQuickSearch)
            ).AsQueryable();
            return queryableEntities;
        }



        public SalesOrder GetById(int id)
        {

            // Returns null when no order has this code, unlike Edit, which throws.
            return _context.SalesOrders.FirstOrDefault(p => p.SalesOrderCode == id);
        }

        public void Remove(SalesOrder entity)
        {
            // Detail rows are staged for deletion together with their header.
            this._context.SalesOrderDetails
            .RemoveRange(entity.SalesOrderDetails);

            this._context.SalesOrders.Remove(entity);
        }

        public List<SalesOrderDetail> GetSalesOrderDetails(int salesOrderCode)
        {
            // Reads details straight from their table by order code, without loading the header.
            var entity = _context.SalesOrderDetails.Where(p => p.SalesOrderCode == salesOrderCode).ToList();
            return entity;
        }

        public bool IsSalesOrderHasStoreTransactions(int salesOrderCode)
        {
            // True as soon as any store transaction master references this order.
            return _context.StoreTransactionMasters.Any(p => p.SalesOrderCode == salesOrderCode);
             
        }

        public IQueryable<SalesOrder> FindBy(System.Linq.Expressions.Expression<Func<SalesOrder, bool>> predicate)
        {

            // Deferred: the query runs when enumerated, which must happen while the context is
            // still alive.
            IQueryable<SalesOrder> queries = _context.SalesOrders.Where(predicate);

            return queries;
        }
    }

}
