/*
 * Holds a journal entry header in two shapes: a draft shape carrying its lines and audit data, and
 * a grid row that adds the linked branch, the journal type and IsRelatedToTransactions. Both store
 * the status as the integer JournalStatus and expose four read-only flags that compare it against
 * EnumJournalStatus members. The grid shape does not inherit the draft shape, so every field and
 * flag appears in both, and edits to a shared field must be made in both places.
 */
using SharedKernel.ERP;
using Models.ERP.INV;
using SharedKernel.Global.Dto;
using System;
using System.Collections.Generic;

namespace Models.ERP.GL
{
    public class JournalHeaderDraftDto
    {
        public int? JournalHeaderCode { get; set; }
        public int FinancialBranchCode { get; set; }
        public int JournalHeaderSerial { get; set; }
        public int JournalTypeFinancialBranchSerial { get; set; }
        public int JournalTypeCode { get; set; }
        public DateTime JournalDate { get; set; }
        public string JournalDescription { get; set; }
        public string JournalArabicDescription { get; set; }
        public string ActualNumber { get; set; }
        /// <summary>
        /// Totals of the lines' equivalent amounts. JournalHeaderValidator compares sums taken from
        /// the lines, not these stored fields.
        /// </summary>
        public decimal EqTotalDebit { get; set; }
        public decimal EqTotalCredit { get; set; }
        public DateTime? CanceledDate { get; set; }
        public DateTime? UnCanceledDate { get; set; }
        public int JournalStatus { get; set; }
        /// <summary>
        /// Recomputed from JournalStatus on each read and never set directly. A status that matches
        /// none of the four members leaves all four flags false.
        /// </summary>
        public bool JournalStatusIsCancelled
        {
            get { return JournalStatus == (int)EnumJournalStatus.Cancelled; } //  == -2
        }
        public bool JournalStatusIsDraft
        {
            get { return JournalStatus == (int)EnumJournalStatus.Draft; } //  = -1,
        }
        public bool JournalStatusIsPending
        {
            get { return JournalStatus == (int)EnumJournalStatus.Pending; } //  = 0
        }
        public bool JournalStatusIsApproved
        {
            get { return JournalStatus == (int)EnumJournalStatus.Approved; } //  = 1
        }

        public int? FinancialYearCode { get; set; }
        public int? YearMonth { get; set; }
        public CreateModifyDto Audit { get; set; }
        /// <summary>
        /// JournalHeaderDto declares its own JournalFooters list of JournalFooterDto, which hides
        /// this one. Code that sees the object as JournalHeaderDraftDto reads this list, not that
        /// one.
        /// </summary>
        public List<JournalFooterDraftDto> JournalFooters { get; set; }
    }

    public class JournalHeaderGridDto
    {
        public int? JournalHeaderCode { get; set; }
        public int FinancialBranchCode { get; set; }
        public int JournalHeaderSerial { get; set; }
        public int JournalTypeFinancialBranchSerial { get; set; }
        public int JournalTypeCode { get; set; }
        public DateTime JournalDate { get; set; }
        public string JournalDescription { get; set; }
        public string JournalArabicDescription { get; set; }
        public string ActualNumber { get; set; }
        public decimal EqTotalDebit { get; set; }
        public decimal EqTotalCredit { get; set; }
        public DateTime? CanceledDate { get; set; }
        public DateTime? UnCanceledDate { get; set; }
        public int JournalStatus { get; set; }
        /// <summary>
        /// Same computations as the draft shape's flags, repeated because this class does not
        /// derive from it.
        /// </summary>
        public bool JournalStatusIsCancelled
        {
            get { return JournalStatus == (int)EnumJournalStatus.Cancelled; } //  == -2
        }
        public bool JournalStatusIsDraft
        {
            get { return JournalStatus == (int)EnumJournalStatus.Draft; } //  = -1,
        }
        public bool JournalStatusIsPending
        {
            get { return JournalStatus == (int)EnumJournalStatus.Pending; } //  = 0
        }
        public bool JournalStatusIsApproved
        {
            get { return JournalStatus == (int)EnumJournalStatus.Approved; } //  = 1
        }
        public int? FinancialYearCode { get; set; }
        public int? YearMonth { get; set; }
        public bool IsRelatedToTransactions { get; set; }

        public FinancialBranchListDto FinancialBranch { get; set; }
        public JournalTypeListDto JournalType { get; set; }
    }
}
