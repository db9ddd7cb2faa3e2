/*
 * Carries financial year data in four shapes that share the same core fields: an edit shape, a
 * grid row, a short list entry and a get shape for loading one year. Only the edit and get shapes
 * hold Audit and the suspend-period collection. Only the grid adds IsFirstYear, and only the get
 * shape adds IsEditable.
 */
using SharedKernel.Global.Dto;
using System;
using System.Collections.Generic;

namespace Models.ERP.GL
{
    public class FinancialYearDto
    {
        /// <summary>
        /// Nullable here and in the get shape, while the grid and list shapes always require a
        /// code.
        /// </summary>
        public int? FinancialYearCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public DateTime StartingYearDate { get; set; }
        public DateTime EndingYearDate { get; set; }
        public bool IsActive { get; set; }
        public bool IsClosed { get; set; }
        public bool SaveJournalSerialWithDate { get; set; }
        public bool IsWorkingWithExpensesDue { get; set; }
        public bool IsWorkingInvoicesPay { get; set; }
        public CreateModifyDto Audit { get; set; }
        /// <summary>
        /// Not initialized, so it stays null until a caller assigns it.
        /// FinancialYearsSuspendPeriodDto links back through FinancialYearNavigation, so a filled
        /// object graph can loop.
        /// </summary>
        public ICollection<FinancialYearsSuspendPeriodDto> FinancialYearsSuspendPeriod { get; set; }
    }

    public class FinancialYearGridDto
    {
        public int FinancialYearCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public DateTime StartingYearDate { get; set; }
        public DateTime EndingYearDate { get; set; }
        public bool IsActive { get; set; }
        public bool IsClosed { get; set; }
        public bool SaveJournalSerialWithDate { get; set; }
        public bool IsWorkingWithExpensesDue { get; set; }
        public bool IsWorkingInvoicesPay { get; set; }
        public bool IsFirstYear { get; set; }
    }

    public class FinancialYearListDto
    {
        public int FinancialYearCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public DateTime StartingYearDate { get; set; }
        public DateTime EndingYearDate { get; set; }
    }

    public class FinancialYearGetDto
    {
        /// <summary>
        /// Starts Audit and the suspend-period list as empty objects, so readers of a newly built
        /// instance see no null unless a caller later assigns null.
        /// </summary>
        public FinancialYearGetDto()
        {
            Audit = new CreateModifyDto();
            FinancialYearsSuspendPeriod = new List<FinancialYearsSuspendPeriodDto>();
        }

        public int? FinancialYearCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public DateTime StartingYearDate { get; set; }
        public DateTime EndingYearDate { get; set; }
        public bool IsActive { get; set; }
        public bool IsClosed { get; set; }
        public bool IsEditable { get; set; }
        public bool SaveJournalSerialWithDate { get; set; }
        public bool IsWorkingWithExpensesDue { get; set; }
        public bool IsWorkingInvoicesPay { get; set; }
        public CreateModifyDto Audit { get; set; }
        public ICollection<FinancialYearsSuspendPeriodDto> FinancialYearsSuspendPeriod { get; set; }
    }
}
