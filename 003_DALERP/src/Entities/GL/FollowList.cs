/*
 * Named follow list that each account must reference through FollowListCode, with a PostToNextYear
 * flag kept for each list.
 */
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.ERP.Entities.GL
{
    public class FollowList
    {
        public int FollowListCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool PostToNextYear { get; set; }
        public virtual CreateModify Audit { get; set; }
        public virtual ICollection<AccountsChart> AccountsChartNavigation { get; set; }

    }
}
