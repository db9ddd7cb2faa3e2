using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.INV;
using DAL.ERP.IRepositories;
using DAL.ERP.Model;
using Microsoft.EntityFrameworkCore;
using SST.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.ERP.Repositories
{
    /// <summary>
    /// Changes are only staged on the context. Nothing reaches the database until the owning unit
    /// of work commits.
    /// </summary>
    public class BillMaterialRepo : IBillMaterialRepo<BillMaterial>
    {
        private InventoryContext _context;
        public BillMaterialRepo(InventoryContext context)
        {
            _context = context;
        }

        #region Dispose
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposing this repository disposes the context it was given, which the unit of work
        /// shares with every other repository it creates.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }
            if (_context != null)
            {
                _context.Dispose();
                _context = null;
            }
        }
        #endregion

        #region Insert
        public void Add(BillMaterial entity)
        {
            _context.BillMaterial.Add(entity);
        }
        #endregion

        #region Edit
        /// <summary>
        /// entity.BillMaterialCode must match a stored bill and entity.Audit must be set. If no
        /// bill matches, currentEntity is null and the audit lines below throw.
        /// </summary>
        public void Edit(BillMaterial entity)
        {
            var currentEntity = _context.BillMaterial.Include(p => p.Audit).
                Include(p => p.BillMaterialItemContent).
            FirstOrDefault(p => p.BillMaterialCode == entity.BillMaterialCode);
            /********************************** Update and Insert Audit **********************************/
            entity.Audit.CreationDate = currentEntity.Audit.CreationDate;
            // The stored creation date and creator are copied onto the incoming audit first, so
            // the update below cannot overwrite them with whatever the caller sent.
            entity.Audit.CreatedBy = currentEntity.Audit.CreatedBy;
            /*******************************************************************************************/
            _context.Entry(currentEntity).CurrentValues.SetValues(entity);
            // SetValues copies scalar values only and ignores navigations, so the audit row has to
            // be updated separately.
            _context.Entry(currentEntity.Audit).CurrentValues.SetValues(entity.Audit);
            /********************************** Update Child Collections **********************************/
            _context.BillMaterialItemContent.RemoveRange(currentEntity.BillMaterialItemContent);
            // The item lines are replaced wholesale: every stored line is deleted and every
            // incoming line inserted, so an empty incoming list leaves the bill with no lines.
            _context.BillMaterialItemContent.AddRange(entity.BillMaterialItemContent);
        }
        #endregion

        #region GetAll       
        /// <summary>
        /// Returns bills without their item lines or audit loaded.
        /// </summary>
        public IEnumerable<BillMaterial> GetAll()
        {
            return _context.BillMaterial.ToList();
        }
        #endregion

        #region GetById
        /// <summary>
        /// Loads the item lines but not the audit. Returns null when no bill has this code.
        /// </summary>
        public BillMaterial GetById(int id)
        {
            return _context.BillMaterial
                .Include(p => p.BillMaterialItemContent)
                .FirstOrDefault(p => p.BillMaterialCode == id);
        }
        #endregion

        /// <summary>
        /// Retrieves a bill material associated with a specified item, identified by its unique item code, with the given active state.
        /// </summary>
        /// <param name="itemCode">The unique code of the item to retrieve the associated bill material for.</param>
        /// <param name="isActive">The active state the bill material must have.</param>
        /// <returns>The bill material associated with the specified item, or <c>null</c> if not found.</returns>
        public BillMaterial GetByItemCode(int itemCode, bool isActive)
        {
            // No order is applied, so when several bills match, which one is returned is not
            // fixed.
            return _context.BillMaterial
                .Include(p => p.BillMaterialItemContent)
                .FirstOrDefault(p => p.ItemCardCode == itemCode && p.IsActive == isActive);
        }

        #region Remove
        /// <summary>
        /// Only the item lines already loaded on billMaterial are removed explicitly, so pass a
        /// bill read with its lines, for example from GetById.
        /// </summary>
        public void Remove(BillMaterial billMaterial)
        {
            _context.BillMaterialItemContent.RemoveRange(billMaterial.BillMaterialItemContent);
            _context.BillMaterial.Remove(billMaterial);
        }
        #endregion

        #region ItemCardExistInBillMaterial
        /// <summary>
        /// Only active bills count. Pass the code of the bill being edited to leave it out, or null
        /// when adding. Example: editing bill 7 for item 12 returns true only if another active
        /// bill for item 12 exists.
        /// </summary>
        public bool ItemCardExistInBillMaterial(int? billMaterialCode, int itemCardCode)
        {
            return _context.BillMaterial.Any(p => p.ItemCardCode == itemCardCode && (billMaterialCode == null ||
                                                  p.BillMaterialCode != billMaterialCode) && p.IsActive == true);
        }
        #endregion

        #region GetBillMaterial    
        /// <summary>
        /// SearchForm
        /// </summary>
        public PagingResult<BillMaterial> GetBillMaterial(SearchBillMaterialModel search)
        {
            /*************************************Search******************************************/
            IQueryable<BillMaterial> queryableEntities = _context.BillMaterial.AsQueryable();
            // Advanced search skips each filter that is null and combines the rest with AND.
            if (!search.IsQuickSearch)
            {
                // The date filter compares calendar dates only, so a bill dated later in the day
                // on the search date still matches.
                queryableEntities = queryableEntities.
                    Where(p => (search.SrchDate == null || p.Date.Date == search.SrchDate.GetValueOrDefault().Date)).
                    Where(p => (search.SerialNo == null || p.SerialNo == search.SerialNo)).
                    Where(p => (search.SrchItemCardCode == null || p.ItemCardCode == search.SrchItemCardCode)).
                    Where(p => (search.ItemUnitCode == null || p.ItemUnitCode == search.ItemUnitCode)).
                    AsQueryable();
            }
            else
            {
                // A quick search with empty text applies no filter and pages over every bill.
                if (search.IsQuickSearch && !String.IsNullOrEmpty(search.SrchQuickSearch))
                {
                    queryableEntities = ApplayQuickSearch(search, queryableEntities);
                }
            }
            /*************************************Paging******************************************/
            return queryableEntities.ToPagingResult(search.PagingRequest);
        }

        /// <summary>
        /// ApplayQuickSearch
        /// </summary>
        private static IQueryable<BillMaterial> ApplayQuickSearch(SearchBillMaterialModel search, IQueryable<BillMaterial> queryableEntities)
        {
            // Serial number and quantity must equal the search text exactly as text, while names
            // match on any substring.
            queryableEntities = queryableEntities.
            Where(p =>
        (p.SerialNo.ToString() == search.SrchQuickSearch) ||
        (p.Quantity.ToString() == search.SrchQuickSearch) ||
        (p.ItemCard.Name.Contains(search.SrchQuickSearch)) ||
        (p.ItemCard.Arabic_Name.Contains(search.SrchQuickSearch)) ||
        (p.ItemUnit.Name.Contains(search.SrchQuickSearch)) ||
        (p.ItemCard.Arabic_Name.Contains(search.SrchQuickSearch))
        ).AsQueryable();
            return queryableEntities;
        }
        #endregion


        /// <summary>
        /// Determines whether a serial number exists in the bill of materials (BOM), optionally excluding a specified BOM by its code.
        /// </summary>
        /// <param name="serialNo">The serial number to check.</param>
        /// <param name="billMaterialCode">The optional code of the bill material to exclude from the check (nullable).</param>
        /// <returns>True if the serial number exists in the BOM and the specified BOM is not excluded; otherwise, false.</returns>
        public bool CheckSerialNoExistInBillMaterial(int serialNo, int? billMaterialCode)
        {
            // Unlike the item card check, inactive bills count here too. Example: serial 15 on
            // inactive bill 3 returns true for a new bill and false when billMaterialCode is 3.
            return _context.BillMaterial.Any(p => p.SerialNo == serialNo && (billMaterialCode == null ||
                                                  p.BillMaterialCode != billMaterialCode));
        }

        /// <summary>
        /// Retrieves the next available serial number.
        /// </summary>
        /// <returns>The next serial number.</returns>
        public int GetNextSerialNo()
        {
            // The bill with the highest positive code is taken, not the one with the highest
            // serial, and the result is that bill's serial plus one. Example: if bill 9 has serial
            // 40 and bill 5 has serial 60, this returns 41.
            var bill = _context.BillMaterial.OrderBy(x => x.BillMaterialCode).LastOrDefault(x => x.BillMaterialCode > 0);
            if (bill == null)
            {
                // An empty table, or one with no positive codes, starts numbering at 1.
                return 1;
            }
            // The number is not reserved, so two callers reading before either saves get the same
            // value.
            return bill.SerialNo + 1;
        }
    }
}
