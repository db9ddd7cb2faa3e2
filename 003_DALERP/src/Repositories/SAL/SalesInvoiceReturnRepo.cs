/*
 * Stages create, edit, delete and status changes for sales invoice returns on an injected EF Core
 * InventoryContext, and builds filtered, paged and free-text queries over them. None of these
 * methods calls SaveChanges, so the caller must save the context to persist what is staged here.
 * The repository owns the context: Dispose disposes it and clears the field. Edit uses
 * GetSalesInvoiceReturnDetails to find the existing detail rows before replacing them. Both search
 * methods share one chain of optional filters, and the paged search switches between that chain
 * and a quick text search.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities;
using DAL.ERP.Entities.INV;
using DAL.ERP.Entities.SAL;
using DAL.ERP.IRepositories.SAL;
using DAL.ERP.Model.SAL;
using DAL.ERP.Repositories;
using Microsoft.EntityFrameworkCore;
using SharedKernel.ERP;
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace DAL.ERP.Repositories.SAL
{
   public class SalesInvoiceReturnRepo : ISalesInvoiceReturnRepo<SalesInvoiceReturn>
    {

        #region Attributes

        /// <summary>
        /// Shared by every method; it is set to null once disposed, so any call after Dispose fails
        /// on a null reference.
        /// </summary>
        private InventoryContext _context;

        public SalesInvoiceReturnRepo(InventoryContext context)
        {
            _context = context;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Standard dispose pattern: the real work is in Dispose(bool), and finalization is
        /// suppressed once it has run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;

            // A second Dispose call returns here because the field was already cleared.
            if (_context == null) return;

            _context.Dispose();
            _context = null;
        }

        /// <summary>
        /// <b>الوصف :</b> دالة جلب التسلسل التالي لمردودات فواتير المبيعات.<br />
        /// </summary>
        /// <returns>Integer</returns>
        public int GetSalesInvoiceReturnSerial()
        {
            // Loads every existing serial into memory and returns the largest plus one, e.g.
            // serials 3, 7 and 5 give 8; the result for an empty table depends on
            // HelperFunctions.GetMaxOfCollection.
            return HelperFunctions.GetMaxOfCollection(_context.SalesInvoiceReturns.Select(p => p.SalesInvoiceReturnSerial).ToList()) + 1;
        }

        /// <summary>
        /// <b>الوصف :</b> دالة إضافة مردود فاتورة مبيعات.<br />
        /// </summary>
        /// <param name="entity">مردود فاتورة المبيعات المراد إضافته.</param>
        public void Add(SalesInvoiceReturn entity)
        {
            // The detail collection must not be null, because AddRange is called on it
            // unconditionally; journal headers are added only when present and non-empty.
            _context.SalesInvoiceReturnDetails.AddRange(entity.SalesInvoiceReturnDetails);
            if (entity.SalesInvoiceReturnJournalHeaders != null && entity.SalesInvoiceReturnJournalHeaders.Count > 0)
            {
                _context.SalesInvoiceReturnJournalHeaders.AddRange(entity.SalesInvoiceReturnJournalHeaders);
            }
            _context.SalesInvoiceReturns.Add(entity);
        }

        public void Add(List<SalesInvoiceReturn> entities)
        {
            // Each return is staged together with its own details, so every entity's detail
            // collection must not be null.
            entities.ForEach(entity =>
            {
                _context.SalesInvoiceReturnDetails.AddRange(entity.SalesInvoiceReturnDetails);
                _context.SalesInvoiceReturns.Add(entity);
            });
        }

        /// <summary>
        /// <b>الوصف :</b> دالة تعديل مردود فاتورة مبيعات.<br />
        /// </summary>
        /// <param name="entity">مردود فاتورة المبيعات المراد تعديله.</param>
        public void Edit(SalesInvoiceReturn entity)
        {
            // Single throws unless exactly one return has this code. Audit is included so the
            // stored creation date and creator can be copied onto the incoming entity, which keeps
            // SetValues below from overwriting them with the caller's values.
            var entityForUpdate = _context.SalesInvoiceReturns.Include(x => x.Audit)
                                  .Single(c => c.SalesInvoiceReturnCode == entity.SalesInvoiceReturnCode);


            //update entity attributes
            //Audit Updates
            entity.Audit.CreationDate = entityForUpdate.Audit.CreationDate;
            entity.Audit.CreatedBy = entityForUpdate.Audit.CreatedBy;

            #region Delete All Invoice Return Details

            // Details are replaced as a whole: every stored row for this return is removed and the
            // incoming rows are added, with no matching between old and new rows.
            var invDetailsOld = GetSalesInvoiceReturnDetails(entity.SalesInvoiceReturnCode);

            _context.SalesInvoiceReturnDetails.RemoveRange(invDetailsOld); 
            #endregion

            _context.SalesInvoiceReturnDetails.AddRange(entity.SalesInvoiceReturnDetails);

            // SetValues copies only scalar property values onto the tracked entity, so navigations
            // such as the detail list must be handled separately, as done above.
            _context.Entry(entityForUpdate).CurrentValues.SetValues(entity);
            _context.Entry(entityForUpdate.Audit).CurrentValues.SetValues(entity.Audit);
        }

        /// <summary>
        /// <b>الوصف :</b> دالة جلب كامل مردودات فواتير المبيعات.<br />
        /// </summary>
        /// <returns>IQueryable Of SalesInvoiceReturn</returns>
        public IQueryable<SalesInvoiceReturn> GetSalesInvoiceReturnQueryable()
        {
            // Nothing runs here; the caller composes further operators before the query executes.
            return _context.SalesInvoiceReturns.AsQueryable();
        }

        public IEnumerable<SalesInvoiceReturn> SearchSalesInvoiceReturns(SearchSalesInvoiceModel search)
        {
            // Each WhereIf adds its condition only when the nullable criterion has a value, and
            // all bounds are inclusive, e.g. FromAmount 100 and ToAmount 500 keep totals from 100
            // to 500. The customer and the details are loaded eagerly, and the query executes
            // immediately.
            return _context.SalesInvoiceReturns.Include(p => p.SalesInvoice.Customer).Include(p => p.SalesInvoiceReturnDetails)

                .WhereIf(search.SrchCustomerCode.HasValue, p => p.SalesInvoice.CustomerCode == search.SrchCustomerCode)

                 .WhereIf(search.SrchPaymentTermCode.HasValue, p => p.SalesInvoice.PaymentTermCode == search.SrchPaymentTermCode)

                 .WhereIf(search.SrchFromDate.HasValue, p => p.SalesInvoiceReturnDate >= search.SrchFromDate)

                 .WhereIf(search.SrchToDate.HasValue, p => p.SalesInvoiceReturnDate <= search.SrchToDate)

                 .WhereIf(search.SrchFromAmount.HasValue, p => p.TotalPrice >= search.SrchFromAmount)

                 .WhereIf(search.SrchToAmount.HasValue, p => p.TotalPrice <= search.SrchToAmount)

                 .WhereIf(search.SrchFromSerial.HasValue, p => p.SalesInvoiceReturnSerial >= search.SrchFromSerial)

                 .WhereIf(search.SrchToSerial.HasValue, p => p.SalesInvoiceReturnSerial <= search.SrchToSerial)

                .ToList();
        }

        public SST.ExtensionMethods.Paging.PagingResult<SalesInvoiceReturn> SearchSalesInvoiceReturnsPaged(SearchSalesInvoiceModel search)
        {
            var queryableEntities = _context.SalesInvoiceReturns
                .Include(p => p.SalesInvoice.Customer).Include(p => p.SalesInvoiceReturnDetails).AsQueryable();

            // Without quick search, the same optional filters as SearchSalesInvoiceReturns apply.
            // With quick search and empty text, no filter is applied and every return is paged.
            if (!search.IsQuickSearch)
            {
                queryableEntities = queryableEntities

                .WhereIf(search.SrchCustomerCode.HasValue, p => p.SalesInvoice.CustomerCode == search.SrchCustomerCode)

                 .WhereIf(search.SrchPaymentTermCode.HasValue, p => p.SalesInvoice.PaymentTermCode == search.SrchPaymentTermCode)

                 .WhereIf(search.SrchFromDate.HasValue, p => p.SalesInvoiceReturnDate >= search.SrchFromDate)

                 .WhereIf(search.SrchToDate.HasValue, p => p.SalesInvoiceReturnDate <= search.SrchToDate)

                 .WhereIf(search.SrchFromAmount.HasValue, p => p.TotalPrice >= search.SrchFromAmount)

                 .WhereIf(search.SrchToAmount.HasValue, p => p.TotalPrice <= search.SrchToAmount)

                 .WhereIf(search.SrchFromSerial.HasValue, p => p.SalesInvoiceReturnSerial >= search.SrchFromSerial)

                 .WhereIf(search.SrchToSerial.HasValue, p => p.SalesInvoiceReturnSerial <= search.SrchToSerial)

                .AsQueryable();
            }
            else
            {
                if (!string.IsNullOrEmpty(search.SrchQuickSearch))
                {
                    queryableEntities = ApplayQuickSearch(search, queryableEntities);
                }
            }
            #region Paging
            // Paging runs on the composed query, with the includes and any filters still applied.
            var pagingResult = queryableEntities.ToPagingResult(search.PagingRequest);
            #endregion

            return pagingResult;
        }

        /// <summary>
        /// <b>الوصف :</b> دالة للبحث السريع في مردودات فواتير المبيعات<br />
        /// </summary>
        /// <param name="search">مودال مردودات فواتير المبيعات المراد البحث عنها .</param>
        /// <param name="queryableEntities">القائمة المراد الحبث فيها .</param>
        /// <returns>IQueryable Of SalesInvoiceReturn</returns>
        private static IQueryable<SalesInvoiceReturn> ApplayQuickSearch(SearchSalesInvoiceModel search, IQueryable<SalesInvoiceReturn> queryableEntities)
        {
            DateTime? dateNewFromat = null;

            // The date clause below can match only when the text parses exactly in yyyy-MM-dd
            // form; otherwise dateNewFromat stays null.
            if (DateTime.TryParseExact(search.SrchQuickSearch, "yyyy-MM-dd", System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.AdjustToUniversal, out var parsedDate))
            { dateNewFromat = parsedDate; }

            // A row matches when the text appears in either customer name or either description,
            // when the serial equals the text exactly ("12" matches serial 12 but not 120), or
            // when the return date equals the parsed date.
            queryableEntities = queryableEntities
                .Where(p => p.SalesInvoice.Customer.Arabic_Name.Contains(search.SrchQuickSearch)
                || p.SalesInvoice.Customer.Name.Contains(search.SrchQuickSearch)
                || p.SalesInvoiceReturnSerial.ToString() == search.SrchQuickSearch
                || p.SalesInvoiceReturnDate == dateNewFromat
                || p.DescriptionAr.Contains(search.SrchQuickSearch)
                || p.DescriptionEn.Contains(search.SrchQuickSearch));


            return queryableEntities;
        }

        /// <summary>
        /// <b>الوصف :</b> دالة جلب مردود فاتورة مبيعات بالكود.<br />
        /// </summary>
        /// <param name="id">كود مردود فاتورة المبيعات المراد جلبه.</param>
        /// <returns>SalesInvoiceReturn</returns>
        public SalesInvoiceReturn GetById(int id)
        {
            // Returns null when no return has this code; no navigations are included.
            return _context.SalesInvoiceReturns
                .FirstOrDefault(p => p.SalesInvoiceReturnCode == id);
        }

        /// <summary>
        /// <b>الوصف :</b> دالة حذف مردود فاتورة مبيعات.<br />
        /// </summary>
        /// <param name="entity">مردود فاتورة المبيعات المراد حذفه.</param>
        public void Remove(SalesInvoiceReturn entity)
        {
            // The entity's detail collection must already be loaded and non-null, since its rows
            // are removed explicitly before the header.
            _context.SalesInvoiceReturnDetails.RemoveRange(entity.SalesInvoiceReturnDetails);
            _context.SalesInvoiceReturns.Remove(entity);
        }


        /// <summary>
        /// <b>الوصف :</b> دالة جلب تفاصيل مردود فاتورة مبيعات حسب كود مردود فاتورة المبيعات.<br />
        /// </summary>
        /// <param name="purchasesInvoiceCode">كود مردود فاتورة المبيعات المراد جلب تفاصيله.</param>
        /// <returns>List of SalesInvoiceReturnDetail</returns>
        public List<SalesInvoiceReturnDetail> GetSalesInvoiceReturnDetails(int purchasesInvoiceCode)
        {
            // Filters details by their return code and eagerly loads each row's item card and item
            // unit.
            return _context.SalesInvoiceReturnDetails.Include(p => p.ItemCard).Include(p => p.ItemUnit)
                .Where(p => p.SalesInvoiceReturnCode == purchasesInvoiceCode).ToList();
        }

        /// <summary>
        /// <b>الوصف :</b> دالة حفظ توقيع مردود فاتورة مبيعات<br />
        /// </summary>
        /// <param name="entity">مردود فاتورة مبيعات.</param>
        /// <param name="newEntity">مردود فاتورة المبيعات بالحالة الجديدة.</param>
        public void SaveSalesInvoiceReturnSignature(SalesInvoiceReturn entity, SalesInvoiceReturn newEntity)
        { 
            // Only the three status fields are copied; the entity is then attached and just those
            // properties are flagged, so the resulting update writes only these columns.
            entity.Status = newEntity.Status;
            entity.StatusDate = newEntity.StatusDate;
            entity.StatusBy = newEntity.StatusBy;

            _context.SalesInvoiceReturns.Attach(entity);
            _context.Entry(entity).Property(x => x.Status).IsModified = true;
            _context.Entry(entity).Property(x => x.StatusDate).IsModified = true;
            _context.Entry(entity).Property(x => x.StatusBy).IsModified = true;
        }

        /// <summary>
        /// <b>الوصف :</b> دالة لإسترجاع فواتير مردودات المبيعات.<br />
        /// <param name="predicate">الشرط المراد البحث حسبة .</param>
        /// </summary>
        /// <returns>IQueryable<SalesInvoiceReturn>.</returns>
        public IQueryable<SalesInvoiceReturn> FindBy(System.Linq.Expressions.Expression<Func<SalesInvoiceReturn, bool>> predicate)
        {
            // Deferred query: the predicate is translated and executed only when the result is
            // enumerated.
            return _context.SalesInvoiceReturns.Where(predicate);
        }

        /// <summary>
        /// <b>الوصف :</b> دالة حفظ قيود مردودات فواتير المبيعات.
        /// </summary>
        /// <param name="purchasesInvoiceReturnJournalHeaders"> القيود المراد بالحفظ</param>
        public void SaveInvoiceJournalHeader(System.Collections.Generic.ICollection<SalesInvoiceReturnJournalHeader> purchasesInvoiceReturnJournalHeaders)

        {
            // An empty collection stages nothing; a null collection fails on Count.
            if (purchasesInvoiceReturnJournalHeaders.Count > 0)
            {
                _context.SalesInvoiceReturnJournalHeaders.AddRange(purchasesInvoiceReturnJournalHeaders);
            }
        }

        public void SetStatus(int purchasesInvoiceReturnCode, int userCode, DateTime actionDate)
        {
            // The code must exist, because the next line loads Audit through Entry on the result
            // and cannot work on null.
            var entity = _context.SalesInvoiceReturns.Where(x => x.SalesInvoiceReturnCode == purchasesInvoiceReturnCode).FirstOrDefault();
            _context.Entry(entity).Reference(p => p.Audit).Load();
            // Toggles the status: 1 becomes 0, and any other value, such as 0 or 2, becomes 1.
            entity.Status = (byte)(entity.Status == 1 ? 0 : 1);
            entity.StatusBy = userCode;
            entity.StatusDate = actionDate;
            entity.Audit.ModifiedBy = userCode;
            entity.Audit.ModificationDate = actionDate;

            // Flags the three status fields and the two audit modification fields as modified.
            _context.Entry(entity).Property(x => x.Status).IsModified = true;
            _context.Entry(entity).Property(x => x.StatusBy).IsModified = true;
            _context.Entry(entity).Property(x => x.StatusDate).IsModified = true;
            _context.Entry(entity.Audit).Property(x => x.ModifiedBy).IsModified = true;
            _context.Entry(entity.Audit).Property(x => x.ModificationDate).IsModified = true;
        }

        #endregion

    }
}
