/*
 * Stages create, update, delete and status changes for sales quotations and their detail lines in
 * an EF Core InventoryContext, and builds filtered and paged queries over them. The write methods
 * only change what the context tracks and never call SaveChanges, so the caller must save
 * afterwards. Searches add each filter through WhereIf only when its criterion has a value. The
 * repository owns the context and disposes it.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.SAL;
using DAL.ERP.IRepositories.SAL;
using DAL.ERP.Model.SAL;
using Microsoft.EntityFrameworkCore;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;

namespace DAL.ERP.Repositories.SAL
{
    /*!
     * Sales Quotation Repository
     */
    public class SalesQuotationRepo : ISalesQuotationRepo<SalesQuotation>
    {
        /// <summary>
        /// Shared by every method and set to null by Dispose, so any call after disposal fails with
        /// a NullReferenceException.
        /// </summary>
        private InventoryContext _context;

        public SalesQuotationRepo(InventoryContext context)
        {
            _context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When disposing is false, nothing is released, and the null check makes a second Dispose
        /// call a no-op.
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

        public void Add(SalesQuotation entity)
        {
            // The details are added explicitly alongside the header so that both the header and
            // its lines are tracked as new rows.
            _context.SalesQuotationDetails.AddRange(entity.SalesQuotationDetails);
            _context.SalesQuotations.Add(entity);
        }

        public void Edit(SalesQuotation entity)
        {
            // Single throws when no quotation has the code, and Audit is included so that its
            // creation fields can be copied onto the incoming entity.
            var obj = _context.SalesQuotations.Include(x => x.Audit).Single(c => c.SalesQuotationCode == entity.SalesQuotationCode);

            // Preserve Audit data
            entity.Audit.CreationDate = obj.Audit.CreationDate;
            entity.Audit.CreatedBy = obj.Audit.CreatedBy;

            // Replace Details
            _context.SalesQuotationDetails.RemoveRange(obj.SalesQuotationDetails);
            // The stored lines are replaced wholesale rather than matched one by one.
            _context.SalesQuotationDetails.AddRange(entity.SalesQuotationDetails);

            // SetValues copies only scalar properties onto the tracked header, which is why Audit
            // is copied separately on the next line.
            _context.Entry(obj).CurrentValues.SetValues(entity);
            _context.Entry(obj.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public IQueryable<SalesQuotation> GetAsQueryable()
        {
            var queryableEntities = _context.SalesQuotations.AsQueryable();
            return queryableEntities;
        }

        public IEnumerable<SalesQuotation> SearchSalesQuotations(SearchSalesQuotationModel search)
        {
            // ToList runs the query at once. The amount bounds compare the sum of each quotation's
            // detail TotalPrice values: details of 100 and 50 give 150, which passes a
            // SrchFromAmount of 120.
            var queryableEntities = _context.SalesQuotations
                .WhereIf(search.SrchCustomerCode.HasValue, p => p.CustomerCode == search.SrchCustomerCode)
                .WhereIf(search.SrchPaymentTermCode.HasValue, p => p.PaymentTermCode == search.SrchPaymentTermCode)
                .WhereIf(search.SrchPriceListCode.HasValue, p => p.PriceListCode == search.SrchPriceListCode)
                .WhereIf(search.SrchFromDate.HasValue, p => p.SalesQuotationDate >= search.SrchFromDate)
                .WhereIf(search.SrchToDate.HasValue, p => p.SalesQuotationDate <= search.SrchToDate)
                .WhereIf(search.SrchFromAmount.HasValue, p => p.SalesQuotationDetails.Sum(x => x.TotalPrice) >= search.SrchFromAmount)
                .WhereIf(search.SrchToAmount.HasValue, p => p.SalesQuotationDetails.Sum(x => x.TotalPrice) <= search.SrchToAmount)
                .ToList();

            return queryableEntities;
        }

        public PagingResult<SalesQuotation> SearchSalesQuotationsPaged(SearchSalesQuotationModel search)
        {
            var queryableEntities = _context.SalesQuotations.AsQueryable();
            // Detailed filters and quick search exclude each other. If IsQuickSearch is true but
            // the text is empty, no filter is applied and every quotation is paged.
            if (!search.IsQuickSearch)
            {
                queryableEntities = queryableEntities
                    .WhereIf(search.SrchCustomerCode.HasValue, p => p.CustomerCode == search.SrchCustomerCode)
                    .WhereIf(search.SrchPaymentTermCode.HasValue, p => p.PaymentTermCode == search.SrchPaymentTermCode)
                    .WhereIf(search.SrchPriceListCode.HasValue, p => p.PriceListCode == search.SrchPriceListCode)
                    .WhereIf(search.SrchFromDate.HasValue, p => p.SalesQuotationDate >= search.SrchFromDate)
                    .WhereIf(search.SrchToDate.HasValue, p => p.SalesQuotationDate <= search.SrchToDate)
                    .WhereIf(search.SrchFromAmount.HasValue, p => p.SalesQuotationDetails.Sum(x => x.TotalPrice) >= search.SrchFromAmount)
                    .WhereIf(search.SrchToAmount.HasValue, p => p.SalesQuotationDetails.Sum(x => x.TotalPrice) <= search.SrchToAmount)
                    .AsQueryable();
            }

            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                queryableEntities = ApplayQuickSearch(search, queryableEntities);
            }

            // Paging is applied last, after all filtering, using the caller's PagingRequest.
            return queryableEntities.ToPagingResult(search.PagingRequest);
        }

        private static IQueryable<SalesQuotation> ApplayQuickSearch(SearchSalesQuotationModel search, IQueryable<SalesQuotation> queryableEntities)
        {
            DateTime searchDate;
            DateTime.TryParseExact(search.SrchQuickSearch, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out searchDate);
            // A quotation matches when the text occurs in the Arabic or English name of its
            // customer, payment term or price list, or in either price-list description.
            queryableEntities = queryableEntities
                .Where(p =>
                    p.Customer.Arabic_Name.Contains(search.SrchQuickSearch) ||
                    p.Customer.Name.Contains(search.SrchQuickSearch) ||
                    p.PaymentTerm.Arabic_Name.Contains(search.SrchQuickSearch) ||
                    p.PaymentTerm.Name.Contains(search.SrchQuickSearch) ||
                    p.PriceList.Arabic_Name.Contains(search.SrchQuickSearch) ||
                    p.PriceList.Name.Contains(search.SrchQuickSearch) ||
                    p.PriceList.DescriptionAr.Contains(search.SrchQuickSearch) ||
                    p.PriceList.DescriptionEn.Contains(search.SrchQuickSearch))
                .AsQueryable();
            return queryableEntities;
        }

        public SalesQuotation GetById(int id)
        {
            // Returns null when no quotation has the code, and detail lines are not loaded here.
            var entity = _context.SalesQuotations.FirstOrDefault(p => p.SalesQuotationCode == id);
            return entity;
        }

        public void Remove(SalesQuotation entity)
        {
            // Only the detail lines that the passed entity carries are marked for deletion
            // together with the header.
            _context.SalesQuotationDetails.RemoveRange(entity.SalesQuotationDetails);
            _context.SalesQuotations.Remove(entity);
        }

        public List<SalesQuotationDetail> GetSalesQuotationDetails(int salesQuotationCode)
        {
            // Lines are selected by their foreign key, and the list is empty when the quotation
            // has none.
            var result = _context.SalesQuotationDetails.Where(p => p.SalesQuotationCode == salesQuotationCode).ToList();
            return result;
        }

        public IQueryable<SalesQuotation> FindBy(Expression<Func<SalesQuotation, bool>> predicate)
        {
            // The query is deferred, so callers can compose more operators before it runs.
            IQueryable<SalesQuotation> query = _context.SalesQuotations.Where(predicate);
            return query;
        }

        public void SetStatus(int salesQuotationCode, int userCode, DateTime actionDate)
        {
            var obj = _context.SalesQuotations.Where(x => x.SalesQuotationCode == salesQuotationCode).FirstOrDefault();
            // Audit is loaded explicitly so that its modification fields can be set below.
            _context.Entry(obj).Reference(p => p.Audit).Load();
            // Toggles the status: 0 becomes 1, and any other value, such as 1 or 2, becomes 0.
            obj.Status = (byte)(obj.Status == 0 ? 1 : 0);
            obj.StatusBy = userCode;
            obj.StatusDate = actionDate;
            obj.Audit.ModifiedBy = userCode;
            obj.Audit.ModificationDate = actionDate;
            // Each changed column on the header and on Audit is flagged as modified so that the
            // next save writes it.
            _context.Entry(obj).Property(x => x.Status).IsModified = true;
            _context.Entry(obj).Property(x => x.StatusBy).IsModified = true;
            _context.Entry(obj).Property(x => x.StatusDate).IsModified = true;
            _context.Entry(obj.Audit).Property(x => x.ModifiedBy).IsModified = true;
            _context.Entry(obj.Audit).Property(x => x.ModificationDate).IsModified = true;
        }
    }
}
