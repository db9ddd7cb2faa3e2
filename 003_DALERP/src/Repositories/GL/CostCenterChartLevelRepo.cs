/*
 * Reads and writes cost center chart level rows through a shared InventoryContext, treating levels
 * as a sequence ordered by CostCenterChartLevelSerial. Add, Edit and Remove only change what the
 * context tracks and nothing here saves, so the caller commits. Edit and GetById load the Audit
 * reference explicitly alongside the level. GetTopOne and GetNextLevelById step through levels one
 * serial at a time, and GetLastCostCenterChartLevel gives the highest serial.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.GL;
using DAL.ERP.IRepositories.GL;
using Microsoft.EntityFrameworkCore;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
using System.Collections.Generic;
using System.Linq;

namespace DAL.ERP.Repositories.GL
{
   public class CostCenterChartLevelRepo : ICostCenterChartLevelRepo<CostCenterChartLevel>
    {
        /// <summary>
        /// Disposed and cleared by Dispose; a second Dispose then returns early at the null check.
        /// </summary>
        InventoryContext _context;
        public CostCenterChartLevelRepo(InventoryContext context)
        {
            this._context = context;
        }
   
   public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }
            if (this._context == null)
            {
                return;
            }

            this._context.Dispose();
            this._context = null;
        }

        public void Add(CostCenterChartLevel entity)
        {
            _context.CostCenterChartLevels.Add(entity);
        } 

        public void Edit(CostCenterChartLevel entity)
        {
            // The stored audit creation fields are copied into the incoming entity first, so the
            // two SetValues calls keep the original creator and creation date while taking every
            // other value from the entity.
            var old = _context.CostCenterChartLevels.SingleOrDefault(c => c.CostCenterChartLevelCode == entity.CostCenterChartLevelCode);
            _context.Entry(old).Reference(p => p.Audit).Load();
            entity.Audit.CreationDate = old.Audit.CreationDate;
            entity.Audit.CreatedBy = old.Audit.CreatedBy;
            _context.Entry(old).CurrentValues.SetValues(entity);
            _context.Entry(old.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public PagingResult<CostCenterChartLevel> GetPaged(QuickSearchDto search)
        {
            // The name match on Arabic_Name or Name depends on quick search being on with
            // non-empty text; the result is then paged by ToPagingResult.
            return _context.CostCenterChartLevels.
            WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
            p => p.Arabic_Name.Contains(search.SrchQuickSearch) ||
            p.Name.Contains(search.SrchQuickSearch)).ToPagingResult(search.PagingRequest);
        }

        public IEnumerable<CostCenterChartLevel> GetAll()
        {
            return _context.CostCenterChartLevels.ToList();
        }

        public CostCenterChartLevel GetById(int chartofAccountsLevelCode)
        {
            var result =  _context.CostCenterChartLevels.FirstOrDefault(x => x.CostCenterChartLevelCode == chartofAccountsLevelCode);
            // Audit is loaded only for a found level; an unknown code returns null.
            if (result != null) _context.Entry(result).Reference(p => p.Audit).Load();
            return result;
        }

            public void Remove(CostCenterChartLevel entity)
            {
                _context.CostCenterChartLevels.Remove(entity);
            }

                public CostCenterChartLevel GetNextLevelById(int levelCode)
                    {
                        // Moves by serial, not by code: a level with serial 2 yields the level
                        // whose serial is 3, or null when none has that serial.
                        var levelSerial = _context.CostCenterChartLevels.FirstOrDefault(p => p.CostCenterChartLevelCode == levelCode).CostCenterChartLevelSerial;
                        return _context.CostCenterChartLevels.FirstOrDefault(x => x.CostCenterChartLevelSerial == (levelSerial + 1));
                    }

                        public CostCenterChartLevel GetTopOne(int? costCenterChartLevelCode)
                    {
                        // With no level given, the first level is the one with the lowest serial.
                        if (costCenterChartLevelCode == null)
                            return _context.CostCenterChartLevels.OrderBy(p => p.CostCenterChartLevelSerial).FirstOrDefault();

                        return GetNextLevelById(costCenterChartLevelCode.Value);
                    }


                    public CostCenterChartLevel GetLastCostCenterChartLevel()
                {
                    return _context.CostCenterChartLevels.OrderBy(p => p.CostCenterChartLevelSerial).LastOrDefault() ;
                }

            }
    }
