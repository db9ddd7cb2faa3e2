/*
 * Named status that each account must reference through AccountsChart.CostCenterStatusCode; lists
 * the accounts that hold it.
 */
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.ERP.Entities.GL
{
    public class CostCenterStatus
    {
        public int CostCenterStatusCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public virtual CreateModify Audit { get; set; }
        public virtual ICollection<AccountsChart> AccountsChartNavigation { get; set; }
    }
}
