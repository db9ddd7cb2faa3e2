/*
 * Stores and queries cost center chart rows, which form a tree through ParentId, and builds serial
 * numbers for new nodes. Edit overwrites a tracked row with incoming values and, when the node is
 * hidden, walks its descendants recursively to hide them too. GetNextCostCenterChartSerialNo
 * derives the next serial from the last sibling by code, or for a first child from the parent
 * serial plus a zero-padded 1 whose width comes from the parent's depth through GetLevelFormate
 * and GetLevel. Every write stays tracked in the context for the caller to save.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.GL;
using DAL.ERP.IRepositories.GL;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;

namespace DAL.ERP.Repositories.GL
{
   public class CostCenterChartRepo : ICostCenterChartRepo<CostCenterChart>
   {
        InventoryContext _context;
        public CostCenterChartRepo(InventoryContext context)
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

        public void Add(CostCenterChart entity)
        {
            _context.CostCenterCharts.Add(entity);
        }

        public void Edit(CostCenterChart entity)
        {
            // Creation fields come from the stored audit, so SetValues keeps the original creator
            // and creation date.
            var section = _context.CostCenterCharts.SingleOrDefault(c => c.CostCenterChartCode == entity.CostCenterChartCode);
            _context.Entry(section).Reference(p => p.Audit).Load();
            entity.Audit.CreationDate = section.Audit.CreationDate;
            entity.Audit.CreatedBy = section.Audit.CreatedBy;
            _context.Entry(section).CurrentValues.SetValues(entity);
            _context.Entry(section.Audit).CurrentValues.SetValues(entity.Audit);

            // Hiding cascades: every descendant, at any depth, is marked not visible.
            if(!entity.IsVisible)
            SetChildNotActive(entity.CostCenterChartCode);
        }

        private void SetChildNotActive(int costCenterChartCode)
        {

            // Child codes are collected into a list before the loop, so each child is then
            // fetched, updated and recursed into one at a time.
            var allChidren = _context.CostCenterCharts.Where(x => x.ParentId == costCenterChartCode).Select(x => x.CostCenterChartCode).ToList();
            foreach (var costCenterCode in allChidren) {

                var costCenter = _context.CostCenterCharts.SingleOrDefault(x => x.CostCenterChartCode == costCenterCode);
                _context.Entry(costCenter).Reference(p => p.Audit).Load();

                costCenter.IsVisible = false;

                _context.CostCenterCharts.Attach(costCenter);
                // Only IsVisible is flagged as modified on each child row.
                _context.Entry(costCenter).Property(x => x.IsVisible).IsModified = true;
                SetChildNotActive(costCenter.CostCenterChartCode);
            }
        }

        public IEnumerable<CostCenterChart> GetAll()
        {
            return _context.CostCenterCharts.ToList();
        }

        public IEnumerable<CostCenterChart> GetChildren(int parentId)
        {
           return _context.CostCenterCharts.Where(x => x.ParentId == parentId).ToList();

        }


        public CostCenterChart GetById(int costCenterChartCode)
        {
            return _context.CostCenterCharts.Where(x => x.CostCenterChartCode == costCenterChartCode).FirstOrDefault();
        }

        public void Remove(CostCenterChart entity)
        {
            _context.CostCenterCharts.Remove(entity);
        }


        public string GetNextCostCenterChartSerialNo(int? parentId)
        {
            if (parentId == null) {
                // For root nodes the sibling with the highest positive code counts as the last
                // one, and its serial plus one is the next; with no roots the result is "1".
                var lastLeaf = _context.CostCenterCharts.Where(p => p.ParentId ==null)
                                              .OrderBy(x => x.CostCenterChartCode)
                                              .LastOrDefault(x => x.CostCenterChartCode > 0);

                if (lastLeaf == null) return "1";

                try
                {
                    return (System.Convert.ToInt64(lastLeaf.SerialNo) + 1).ToString();

                }
                catch (System.Exception ex)
                {
                    // A serial that does not convert to a whole number gets the text "1" appended,
                    // so "A5" becomes "A51".
                    return (lastLeaf.SerialNo + 1.ToString()).ToString();

                }

            }
            else
            {
                var lastLeaf = _context.CostCenterCharts.Where(p => p.ParentId == parentId)
                    .OrderBy(x => x.CostCenterChartCode)
                    .LastOrDefault(x => x.CostCenterChartCode > 0);

                // The parent's serial is the prefix for a first child.
                string parentCode = _context.CostCenterCharts.SingleOrDefault(p => p.CostCenterChartCode == parentId).SerialNo;

                if (lastLeaf == null)
                { 
                    string id=   GetLevelFormate(parentId);

                    // For a root parent GetLevelFormate gives "00", so parent serial "3" yields
                    // "301"; one level deeper the pad is "000", giving "3001".
                    return   parentCode + (1.ToString(id));
                }

                try
                {
                    // The query already filters on ParentId, so this test holds and the last
                    // sibling's serial plus one is returned.
                    if (lastLeaf.ParentId == parentId)
                        return (System.Convert.ToInt64(lastLeaf.SerialNo) + 1).ToString();
                    else
                        return  parentCode + "01";


                }
                catch (System.Exception ex)
                {
                    return (lastLeaf.SerialNo + 1.ToString()).ToString();

                }
            }
        }


        private string GetLevelFormate(int? parentId)
        {
        // Depth counting starts at 2 for a root parent.
        int level=    GetLevel(parentId.GetValueOrDefault(), 2);

        string val = "";
            for (int i = 1; i <= level; i++)
            {
                val += "0";
            }

            return val;
            }   


        /// <summary>
        /// Adds one for each ancestor above the given node, following ParentId up to a root.
        /// </summary>
        private int GetLevel(int parentId, int level)
        {
              var leaf=   _context.CostCenterCharts.Where(x => x.CostCenterChartCode == parentId).FirstOrDefault();

            if (leaf.ParentId != null)
            {
                level++;
                 level=    GetLevel(leaf.ParentId.GetValueOrDefault(), level);
            }

            return level;

        }

        public bool CheckSerialNoExistInCostCenterChart(string costCenterChartSerial, int? costCenterChartCode, int? parentId)
        {
            // Matches the serial across the whole chart, not just among siblings; when a code is
            // given, that row is excluded so an edit can keep its own serial.
            return _context.CostCenterCharts.Any(p => p.SerialNo == costCenterChartSerial && (costCenterChartCode == null || p.CostCenterChartCode != costCenterChartCode));
        }

        public IEnumerable<CostCenterChart> GetCostCenterChartsNotMain()
        {
            // Non-main nodes that are still visible.
            return _context.CostCenterCharts.Where(p =>!p.IsMain &&  p.IsVisible).ToList();
        }

        public CostCenterChart GetLastOne(int? parentId)
        {
            // Ordering is on SerialNo as text, so "10" sorts before "9".
            return _context.CostCenterCharts.Where(p => p.ParentId == parentId).OrderBy(p=>p.SerialNo).LastOrDefault();

        }

        /// <summary>
        /// True when any chart row refers to the given level.
        /// </summary>
        public bool CheckLevelUsed(int costCenterChartLevelCode) => _context.CostCenterCharts.Any(p => p.CostCenterChartLevelCode == costCenterChartLevelCode);
    }
}
