/*
 * Describes one depth level of the accounts chart, with its serial, names and the digit counts
 * PrevDigitsSum and NumberOfDigits, and lists the accounts that point to it through
 * AccountsChartLevelCode.
 */
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.ERP.Entities.GL
{
    public class AccountsChartLevel 
    {
        public int AccountsChartLevelCode { get; set; }
        public int AccountsChartLevelSerial { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public int PrevDigitsSum { get; set; }
        public int NumberOfDigits { get; set; }

        public CreateModify Audit { get; set; }

        public virtual ICollection<AccountsChart> AccountsChartsNavigation { get; set; }
    }
}
