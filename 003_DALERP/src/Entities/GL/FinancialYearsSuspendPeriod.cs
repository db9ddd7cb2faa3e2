/*
 * Logs one suspend action on a financial year with a nullable date and a nullable bool status,
 * keeping CreatedBy and CreationDate as plain fields instead of an Audit object.
 */
using System;

namespace DAL.ERP.Entities.GL
{
    public class FinancialYearsSuspendPeriod
    {
        public int SuspendPeriodActionCode { get; set; }
        public DateTime? SuspendPeriodDate { get; set; }
        public bool? SuspendStatusCode { get; set; }
        public int FinancialYearCode { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public virtual FinancialYear FinancialYearNavigation { get; set; }
    }
}
