/*
 * Keeps CashTransactionInvoiceReturn rows in an Entity Framework Core InventoryContext and queries
 * them. Add, Edit and Remove only stage changes on the context and never call SaveChanges, so the
 * caller must save the context afterwards. SearchCashTransactionInvoiceReturns builds a deferred
 * query, either from the structured filters or, through ApplayQuickSearch, from one free-text
 * value. Disposing the repository also disposes the context it was given.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.GL;
using DAL.ERP.IRepositories.GL;
using DAL.ERP.Model;
using Microsoft.EntityFrameworkCore;
using SST.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DAL.ERP.Repositories.GL
{
    public class CashTransactionInvoiceReturnRepo : ICashTransactionInvoiceReturnRepo<CashTransactionInvoiceReturn>
    {

        /// <summary>
        /// Set to null by Dispose, so any member called after disposal fails on the null context.
        /// </summary>
        private InventoryContext _context;
        public CashTransactionInvoiceReturnRepo(InventoryContext context)
        {

            _context = context;

        } 
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// A disposing value of false returns without touching the context. A second call finds the
        /// context null and returns, so calling Dispose more than once is harmless.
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


        /// <summary>
        /// The entity is only tracked as Added and is not written until the context is saved.
        /// </summary>
        public void Add(CashTransactionInvoiceReturn entity)
        {
            _context.Set<CashTransactionInvoiceReturn>().Add(entity);
        }
        public void Add(IEnumerable<CashTransactionInvoiceReturn> entities)
        {
            _context.Set<CashTransactionInvoiceReturn>().AddRange(entities);
        }
        public void Edit(CashTransactionInvoiceReturn entity)
        {
            // SingleOrDefault throws if more than one row shares the code. If no row has the code,
            // entityFromDB is null and the Entry calls below cannot proceed, so callers must pass
            // an existing code.
            var entityFromDB = _context.Set<CashTransactionInvoiceReturn>().SingleOrDefault(c => c.CashTransactionInvoiceReturnCode == entity.CashTransactionInvoiceReturnCode);
            // Audit is loaded explicitly because the next lines read its creation fields and
            // overwrite its values.
            _context.Entry(entityFromDB).Reference(p => p.Audit).Load();

            // The stored creation date and author are copied onto the incoming entity before
            // SetValues, so an edit keeps the original creation audit whatever the caller sent.
            entity.Audit.CreationDate = entityFromDB.Audit.CreationDate;
            entity.Audit.CreatedBy = entityFromDB.Audit.CreatedBy;
            // SetValues copies only scalar values onto the tracked row and marks the changed ones
            // modified. Audit is a reference, so it is copied separately on the next line.
            _context.Entry(entityFromDB).CurrentValues.SetValues(entity);
            _context.Entry(entityFromDB.Audit).CurrentValues.SetValues(entity.Audit);


        }

        public List<CashTransactionInvoiceReturn> GetAll()
        {
            // Loads the whole table into memory.
            return _context.Set<CashTransactionInvoiceReturn>().ToList();
        }


        public IQueryable<CashTransactionInvoiceReturn> GetAsQueryable()
        {
            return _context.Set<CashTransactionInvoiceReturn>().AsQueryable();
        }

        /// <summary>
        /// The query is deferred, so the caller composes it further and runs it.
        /// </summary>
        public IQueryable<CashTransactionInvoiceReturn> FindBy(System.Linq.Expressions.Expression<System.Func<CashTransactionInvoiceReturn, bool>> predicate)
        {
            return _context.Set<CashTransactionInvoiceReturn>().Where(predicate);
        }

        public List<CashTransactionInvoiceReturn> GetByCodes(IEnumerable<int> cashTransactionsCodes)
        {
            // Contains becomes a SQL IN list, and an empty code list yields an empty result.
            return _context.Set<CashTransactionInvoiceReturn>().Where(p => cashTransactionsCodes.Contains(p.CashTransactionInvoiceReturnCode)).ToList();
        }

        public IQueryable<CashTransactionInvoiceReturn> SearchCashTransactionInvoiceReturns(SearchCashTransactionInvoiceReturnModel search)
        {


            var queryableEntities = _context.Set<CashTransactionInvoiceReturn>().AsQueryable();

            // Each WhereIf adds its filter only when its condition is true, and all added filters
            // are combined with AND. As a result, a date range must hold for the purchases
            // invoice, purchases return, sales invoice, sales return and cash transaction dates at
            // once. If IsCollect and IsPay are both set, a row must meet both conditions.
            if (!search.IsQuickSearch)
            {
                queryableEntities = queryableEntities
                    .WhereIf(search.SrchFinancialYearCode.HasValue, p => p.CashTransaction.FinancialYearCode == search.SrchFinancialYearCode)
                    .WhereIf(search.SrchFinancialBranchCode.HasValue, p => p.CashTransaction.FromFinancialBranchCode == search.SrchFinancialBranchCode || p.CashTransaction.ToFinancialBranchCode == search.SrchFinancialBranchCode)
                    .WhereIf(search.SrchDateFrom.HasValue, p => p.PurchasesInvoice.PurchasesInvoiceDate >= search.SrchDateFrom)
                    .WhereIf(search.SrchDateTo.HasValue, p => p.PurchasesInvoice.PurchasesInvoiceDate <= search.SrchDateTo)
                    .WhereIf(search.SrchDateFrom.HasValue, p => p.PurchasesInvoiceReturn.PurchasesInvoiceReturnDate >= search.SrchDateFrom)
                    .WhereIf(search.SrchDateTo.HasValue, p => p.PurchasesInvoiceReturn.PurchasesInvoiceReturnDate <= search.SrchDateTo)
                    .WhereIf(search.SrchDateFrom.HasValue, p => p.SalesInvoice.SalesInvoiceDate >= search.SrchDateFrom)
                    .WhereIf(search.SrchDateTo.HasValue, p => p.SalesInvoice.SalesInvoiceDate <= search.SrchDateTo)
                    .WhereIf(search.SrchDateFrom.HasValue, p => p.SalesInvoiceReturn.SalesInvoiceReturnDate >= search.SrchDateFrom)
                    .WhereIf(search.SrchDateTo.HasValue, p => p.SalesInvoiceReturn.SalesInvoiceReturnDate <= search.SrchDateTo)
                    .WhereIf(search.SrchDateFrom.HasValue, p => p.CashTransaction.CashTransactionDate >= search.SrchDateFrom)
                    .WhereIf(search.SrchDateTo.HasValue, p => p.CashTransaction.CashTransactionDate <= search.SrchDateTo)
                    .WhereIf(search.SrchSafeCode.HasValue, p => p.CashTransaction.FromSafeCode == search.SrchSafeCode || p.CashTransaction.ToSafeCode == search.SrchSafeCode)
                    .WhereIf(search.SrchBanksAccountCode.HasValue, p => p.CashTransaction.FromBanksAccountCode == search.SrchBanksAccountCode || p.CashTransaction.ToBanksAccountCode == search.SrchBanksAccountCode)
                    .WhereIf(search.SrchAmountFrom.HasValue, p => p.Amount >= (decimal)search.SrchAmountFrom)
                    .WhereIf(search.SrchAmountTo.HasValue, p => p.Amount <= (decimal)search.SrchAmountTo)
                    .WhereIf(search.SrchSupplierCode.HasValue, p => p.CashTransaction.CashTransactionPersons.Any(x => x.PersonCode == search.SrchSupplierCode && x.Person.RowType == 1))
                    .WhereIf(search.SrchCustomerCode.HasValue, p => p.CashTransaction.CashTransactionPersons.Any(x => x.PersonCode == search.SrchCustomerCode && x.Person.RowType == 2))
                    .WhereIf(search.IsCollect, p => p.SalesInvoiceCode.HasValue || p.PurchasesInvoiceReturnCode.HasValue)
                    .WhereIf(search.IsPay, p => p.PurchasesInvoiceCode.HasValue || p.SalesInvoiceReturnCode.HasValue)
                 ;
            }
            else
            if (search.IsQuickSearch && !String.IsNullOrEmpty(search.SrchQuickSearch))
            {
                // Quick search runs only for non-empty text. Quick mode with empty text returns
                // the set unfiltered.
                queryableEntities = ApplayQuickSearch(search, queryableEntities);
            }




            return queryableEntities;
        }

        static IQueryable<CashTransactionInvoiceReturn> ApplayQuickSearch(SearchCashTransactionInvoiceReturnModel search, IQueryable<CashTransactionInvoiceReturn> queryableEntities)
        {
            // Only text in the exact four-digit-year, two-digit-month, two-digit-day form parses.
            // Otherwise dateNewFromat stays null and only the amount test is meaningful.
            DateTime? dateNewFromat = null;
            DateTime dt;
            if (DateTime.TryParseExact(search.SrchQuickSearch, "yyyy-MM-dd", DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AdjustToUniversal, out dt))
            {
                dateNewFromat = dt;
            }

            // The amount test converts Amount to text and does a substring match, so the text 25
            // matches an amount such as 125.50. A parsed date matches a row when any of the five
            // linked dates equals it.
            queryableEntities = queryableEntities
                                 .Where(p => p.Amount.ToString().Contains(search.SrchQuickSearch)
                                   || p.PurchasesInvoice.PurchasesInvoiceDate == dateNewFromat
                                   || p.PurchasesInvoiceReturn.PurchasesInvoiceReturnDate == dateNewFromat
                                   || p.SalesInvoice.SalesInvoiceDate == dateNewFromat
                                   || p.SalesInvoiceReturn.SalesInvoiceReturnDate == dateNewFromat
                                   || p.CashTransaction.CashTransactionDate == dateNewFromat
                                    ).AsQueryable();

            return queryableEntities;

        }


        public CashTransactionInvoiceReturn GetById(int cashTransactionInvoiceReturnCode)
        {
            // Returns null when no row has the code.
            return _context.Set<CashTransactionInvoiceReturn>().FirstOrDefault(x => x.CashTransactionInvoiceReturnCode == cashTransactionInvoiceReturnCode);
        }

        public void Remove(CashTransactionInvoiceReturn entity)
        {
            // Only marks the entity Deleted, and the row is removed when the context is saved.
            _context.Set<CashTransactionInvoiceReturn>().Remove(entity);
        }

       
    }

}
