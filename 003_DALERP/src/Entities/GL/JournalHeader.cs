using SharedKernel.Global.Entities;
using System;
using System.Collections.Generic;

namespace DAL.ERP.Entities.GL;

/// <summary>
/// يسجل فيها القيود اليومية و ما يرتبط بها بالاضافة إلى اسناد القبض و اسناد الصرف
/// يوجد حركات لا تسجل في هذا الجدول و يرتبط بها مباشرة في ملفات الحركات المالية العملية
/// مثل: فاتورة مشتريات و مردود فاتورة مشتريات و فاتورة مبيعات و مردود فاتورة مبيعات
/// مثل: استهلاك العهد
/// </summary>
public class JournalHeader
{
    public JournalHeader()
    {
        // Starts with an empty line list, so lines can be added before the header is loaded or
        // saved.
        JournalFooters = new List<JournalFooter>();
    }
    public int JournalHeaderCode { get; set; }
    public int FinancialBranchCode { get; set; }
    public int JournalHeaderSerial { get; set; }
    public int JournalTypeFinancialBranchSerial { get; set; }
    public int JournalTypeCode { get; set; }
    public DateTime JournalDate { get; set; }
    public string? JournalDescription { get; set; }
    public string? JournalArabicDescription { get; set; }
    public string? ActualNumber { get; set; }
    /// <summary>
    /// Totals in the local currency. Under the line rules, EqTotalDebit must equal EqTotalCredit
    /// for a balanced entry.
    /// </summary>
    public double EqTotalDebit { get; set; }
    public double EqTotalCredit { get; set; }
    /// <summary>
    /// CanceledDate and UnCanceledDate record when the entry was cancelled or restored. They are
    /// independent of JournalStatus in this class.
    /// </summary>
    public DateTime? CanceledDate { get; set; }
    public DateTime? UnCanceledDate { get; set; }
    public int? FinancialYearCode { get; set; }
    /// <summary>
    /// Optional year-month key kept next to JournalDate. Nothing here keeps the two in step.
    /// </summary>
    public int? YearMonth { get; set; }
    public int JournalStatus { get; set; }
    public virtual CreateModify Audit { get; set; }
    public virtual INV.FinancialBranch FinancialBranch { get; set; }
    public virtual FinancialYear FinancialYear { get; set; }
    public virtual JournalType JournalType { get; set; }
    public virtual ICollection<JournalFooter> JournalFooters { get; set; }
    /// <summary>
    /// Link tables to the source documents that posted this entry. Each one maps a document to this
    /// header.
    /// </summary>
    public virtual ICollection<CashTransactionJournalHeader> CashTransactionJournalHeaders { get; set; }
    public virtual ICollection<ExpenseDueJournalHeader> ExpenseDueJournalHeaders { get; set; }
    public virtual ICollection<OpeningBalancesJournalHeader> OpeningBalancesJournalHeaders { get; set; }
    public virtual ICollection<PUR.PurchasesInvoiceJournalHeader> PurchasesInvoiceJournalHeaders { get; set; }
    public virtual ICollection<PUR.PurchasesInvoiceReturnJournalHeader> PurchasesInvoiceReturnJournalHeaders { get; set; }
    public virtual ICollection<SAL.SalesInvoiceJournalHeader> SalesInvoiceJournalHeaders { get; set; }
    public virtual ICollection<SAL.SalesInvoiceReturnJournalHeader> SalesInvoiceReturnJournalHeaders { get; set; }

    /// <summary>
    /// JournalStatus of an entry generated from a source document for posting.
    /// </summary>
    public enum JournalStatuses
    {
        Posting = 1
    }
}
