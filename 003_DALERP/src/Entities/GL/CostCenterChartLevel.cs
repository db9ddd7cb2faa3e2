/*
 * Describes one depth level of the cost center tree, with its serial, names and the digit counts
 * PrevDigitsSum and NumberOfDigits, in the same shape as AccountsChartLevel; the nodes at that
 * level point back here.
 */
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.ERP.Entities.GL
{
    public class CostCenterChartLevel 
    {
        public int CostCenterChartLevelCode { get; set; }
        public int CostCenterChartLevelSerial { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public int PrevDigitsSum { get; set; }
        public int NumberOfDigits { get; set; }
        public CreateModify Audit { get; set; }
        public virtual ICollection<CostCenterChart> CostCenterChartsNavigation { get; set; }

    }
}
