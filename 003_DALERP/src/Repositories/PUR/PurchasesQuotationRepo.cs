/*
 * Entity Framework repository for purchase quotations and their detail lines on the injected
 * InventoryContext. Add, Edit and Remove stage header and detail changes together on that context
 * without saving. Edit replaces a quotation's whole detail set: it removes every stored line, adds
 * the incoming ones and copies the header onto the tracked row while keeping its creation audit.
 * The read methods cover a filtered list, a paged full or quick search, a lookup for another
 * quotation with the same supplier and consolidated request, and a listing of detail lines across
 * one consolidated request for price comparison.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.PUR;
using DAL.ERP.IRepositories.PUR;
using Microsoft.EntityFrameworkCore;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.ERP.Repositories.PUR
{
    public class PurchasesQuotationRepo : IPurchasesQuotationRepo<PurchasesQuotation>
    {
        /// <summary>
        /// The repository owns this context: Dispose disposes it and sets it to null, so calls
        /// after disposal fail on a null reference.
        /// </summary>
        private InventoryContext _context;

        public PurchasesQuotationRepo(InventoryContext context)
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
            if (!disposing)
                return;
            if (_context == null)
                return;
            _context.Dispose();
            _context = null;
        }

        public void Add(PurchasesQuotation entity)
        {
            // The detail lines are added to their own set next to the header.
            _context.PurchasesQuotationDetails.AddRange(entity.PurchasesQuotationDetails);
            _context.PurchasesQuotations.Add(entity);
        }


        public void Edit(PurchasesQuotation entity)
        {

            // Single throws when no quotation has this code. Audit is included because its
            // creation fields are read next.
            var oldEntity = _context.PurchasesQuotations
                .Include(x => x.Audit).Single(c => c.PurchasesQuotationCode == entity.PurchasesQuotationCode );

            entity.Audit.CreationDate = oldEntity.Audit.CreationDate;
            entity.Audit.CreatedBy = oldEntity.Audit.CreatedBy;
            // Detail lines are not compared: every stored line for this code is removed and every
            // incoming line is added, so the incoming list must be complete.
            _context.PurchasesQuotationDetails.RemoveRange(GetPurchasesQuotationDetails(entity.PurchasesQuotationCode));
            _context.PurchasesQuotationDetails.AddRange(entity.PurchasesQuotationDetails);
            // SetValues copies only the header's scalar values; the detail lines are handled above
            // and Audit on the next line.
            _context.Entry(oldEntity).CurrentValues.SetValues(entity);
            _context.Entry(oldEntity.Audit).CurrentValues.SetValues(entity.Audit);

        }

        /// <summary>
        /// Each filter is keyed on whether its nullable argument has a value, and the from and to
        /// date bounds are inclusive. Supplier is included with each quotation.
        /// </summary>
        public IEnumerable<PurchasesQuotation> GetAll(int? supplierCode, int? conslidatedPurchasesRequestCode, DateTime? fromPurchasesQuotationDate,
               DateTime? toPurchasesQuotationDate, DateTime? fromShipmentDate, DateTime? toShipmentDate)
        {
            return _context.PurchasesQuotations
                .Include(x => x.Supplier)
                       .WhereIf(supplierCode.HasValue, p => p.SupplierCode == supplierCode)
                       .WhereIf(conslidatedPurchasesRequestCode.HasValue, p => p.ConslidatedPurchasesRequestCode == conslidatedPurchasesRequestCode)
                       .WhereIf(fromPurchasesQuotationDate.HasValue, p => p.PurchasesQuotationDate >= fromPurchasesQuotationDate)
                       .WhereIf(toPurchasesQuotationDate.HasValue, p => p.PurchasesQuotationDate <= toPurchasesQuotationDate)
                       .WhereIf(fromShipmentDate.HasValue, p => p.ShipmentDate >= fromShipmentDate)
                       .WhereIf(toShipmentDate.HasValue, p => p.ShipmentDate <= toShipmentDate)
                       .ToList();
        }

        /// <summary>
        /// A full search applies the same optional filters as GetAll using the model's fields. A
        /// quick search with empty text applies no filter, so every quotation is paged.
        /// </summary>
        public SST.ExtensionMethods.Paging.PagingResult<PurchasesQuotation> GetAll_Read(Model.PUR.SearchPurchasesQuotationModel search)
        {
            var queryableEntities = _context.PurchasesQuotations
                .Include(x => x.Supplier).AsQueryable();

            //if search type is Full Search
            if (!search.IsQuickSearch)
            {
                queryableEntities = queryableEntities
                    .WhereIf(search.SupplierCode.HasValue, p => p.SupplierCode == search.SupplierCode)
                    .WhereIf(search.ConslidatedPurchasesRequestCode.HasValue, p => p.ConslidatedPurchasesRequestCode == search.ConslidatedPurchasesRequestCode)
                    .WhereIf(search.FromPurchasesQuotationDate.HasValue, p => p.PurchasesQuotationDate >= search.FromPurchasesQuotationDate)
                    .WhereIf(search.ToPurchasesQuotationDate.HasValue, p => p.PurchasesQuotationDate <= search.ToPurchasesQuotationDate)
                    .WhereIf(search.FromShipmentDate.HasValue, p => p.ShipmentDate >= search.FromShipmentDate)
                    .WhereIf(search.ToShipmentDate.HasValue, p => p.ShipmentDate <= search.ToShipmentDate);

            }
            //if search type is Quick Search and has searchKey
            else if (search.IsQuickSearch && !String.IsNullOrEmpty(search.SrchQuickSearch))
            {
                queryableEntities = ApplayQuickSearch(search, queryableEntities);
            }

            return queryableEntities
                .ToPagingResult(search.PagingRequest);
        }

        /// <summary>
        /// Matches the text as a substring of the supplier's Arabic or plain name or of Notes, and
        /// exactly against the code's string form. When the text also parses as a date, it is
        /// matched against both the quotation date and the shipment date.
        /// </summary>
        private static IQueryable<PurchasesQuotation> ApplayQuickSearch(
         Model.PUR.SearchPurchasesQuotationModel search,
         IQueryable<DAL.ERP.Entities.PUR.PurchasesQuotation> queryableEntities)
        {
            DateTime? dateNewFromat = null;
            // The format must match exactly, so a month or day written without a leading zero is
            // not read as a date.
            bool isDate = DateTime.TryParseExact(
                      search.SrchQuickSearch,
                      "yyyy-MM-dd",
                      System.Globalization.DateTimeFormatInfo.InvariantInfo,
                      System.Globalization.DateTimeStyles.AdjustToUniversal,
                      out DateTime parsedDate);
            // For text such as "15", parsing fails and dateNewFromat stays null, so only the code,
            // name and notes conditions can match. The code condition matches quotation 15, and
            // any name or note containing "15" also matches.
            if (isDate)
            {
                dateNewFromat = parsedDate;
            }
            queryableEntities = queryableEntities
                        .Where(p =>
                      p.Supplier.Arabic_Name.Contains(search.SrchQuickSearch) ||
                      p.Supplier.Name.Contains(search.SrchQuickSearch) ||
                      p.PurchasesQuotationCode.ToString() == search.SrchQuickSearch ||
                      p.Notes.Contains(search.SrchQuickSearch) ||
                      p.PurchasesQuotationDate == dateNewFromat ||
                      p.ShipmentDate == dateNewFromat
                     );
            return queryableEntities;
        }



        public PurchasesQuotation GetById(int id)
        {
            // Loads each detail line with its item card and unit. The supplier is not included,
            // and an unknown id returns null.
            return _context.PurchasesQuotations.Include(x => x.PurchasesQuotationDetails)
                .ThenInclude(p => p.ItemCard)
                .Include(x => x.PurchasesQuotationDetails)
                .ThenInclude(p => p.ItemUnit)
                .FirstOrDefault(p => p.PurchasesQuotationCode == id);
        }

        public void Remove(PurchasesQuotation entity)
        {
            // Detail lines are removed explicitly together with the header.
            _context.PurchasesQuotationDetails.RemoveRange(GetPurchasesQuotationDetails(entity.PurchasesQuotationCode));
            _context.PurchasesQuotations.Remove(entity);
        }

        public List<PurchasesQuotationDetail> GetPurchasesQuotationDetails(int purchasesQuotationCode)
        {
            return _context.PurchasesQuotationDetails
                .Include(p => p.ItemCard)
                .Include(p => p.ItemUnit)
                .Where(p => p.PurchasesQuotationCode == purchasesQuotationCode)
                 .ToList();
        }

        /// <summary>
        /// Finds another quotation for the same supplier and consolidated request. When id is above
        /// zero, that quotation is excluded so an edited quotation does not match itself; an id of
        /// 0 checks all quotations.
        /// </summary>
        public PurchasesQuotation GetPurchasesQuotationByCodeSupplierConslidated(int id, int supplierCode, int conslidatedPurchasesRequestCode)
        {
            return _context.PurchasesQuotations
               .WhereIf(id > 0, p => p.PurchasesQuotationCode != id)
               .FirstOrDefault(p => p.SupplierCode == supplierCode && p.ConslidatedPurchasesRequestCode == conslidatedPurchasesRequestCode);
        }

        /// <summary>
        /// Gathers the detail lines of every quotation under one consolidated request with their
        /// supplier. Sorting by item and then by unit price puts the lowest-priced offer first for
        /// each item across suppliers.
        /// </summary>
        public IList<PurchasesQuotationDetail> GetByConslidatedCodeForCompare(int conslidatedPurchasesRequestCode)
        {
            return _context.PurchasesQuotationDetails
         .Include(p => p.ItemUnit)
               .Include(p => p.ItemCard)
            .Include(p => p.PurchasesQuotation)
               .ThenInclude(p => p.Supplier)
               .Where(p => p.PurchasesQuotation.ConslidatedPurchasesRequestCode == conslidatedPurchasesRequestCode)
               .OrderBy(p => p.ItemCardCode)
               .ThenBy(p => p.UnitPrice).ToList();
        }
    }


}
