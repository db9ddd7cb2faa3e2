/*
 * Records suspension entries for a financial year. One shape keeps a navigation back to its
 * FinancialYearDto; the other drops it and adds CreatedByName for display.
 */
using FluentValidation;
using Models.ERP.Resource;
using SharedKernel.ERP;
using System;

namespace Models.ERP.GL
{
    public class FinancialYearsSuspendPeriodDto
    {
        public int? SuspendPeriodActionCode { get; set; }
        public DateTime? SuspendPeriodDate { get; set; }
        /// <summary>
        /// Nullable, so an entry can be stored with no status chosen.
        /// </summary>
        public bool? SuspendStatusCode { get; set; }
        public int FinancialYearCode { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        /// <summary>
        /// Points back to the year whose FinancialYearsSuspendPeriod collection can hold this
        /// entry.
        /// </summary>
        public FinancialYearDto FinancialYearNavigation { get; set; }
    }


    public class FinancialYearsSuspendPeriodWithAddedNameDto
    {
        public int? SuspendPeriodActionCode { get; set; }
        public DateTime? SuspendPeriodDate { get; set; }
        public bool? SuspendStatusCode { get; set; }
        public int FinancialYearCode { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public string CreatedByName { get; set; }
    }
}
