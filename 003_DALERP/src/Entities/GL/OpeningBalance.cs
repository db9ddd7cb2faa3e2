/*
 * Holds the header of an opening balance for one financial year, branch, journal type and account.
 * Its amounts sit in OpeningBalancesDetails rows keyed by OpeningBalanceCode.
 * OpeningBalancesJournalHeaders pairs the balance with the JournalHeader it was posted to.
 */
using SharedKernel.Global.Entities;
using System;
using System.Collections.Generic;

namespace DAL.ERP.Entities.GL;

/// <summary>
/// الأرصدة الافتتاحية
/// لا يمكن ترحيل الرصيد إلا بعد جرد أصناف المخازن
/// </summary>
public class OpeningBalance
{
    public int OpeningBalanceCode { get; set; }
    public int OpeningBalanceSerial { get; set; }
    public int FinancialYearCode { get; set; }
    public int FinancialBranchCode { get; set; }
    public int JournalTypeCode { get; set; }
    public DateTime OpeningBalanceDate { get; set; }
    public int AccountsChartCode { get; set; }
    public int AccountsChartCategoryCode { get; set; }
    /// <summary>
    /// DescriptionAr is a non-nullable string, while DescriptionEn may be null.
    /// </summary>
    public string DescriptionAr { get; set; }
    public string? DescriptionEn { get; set; }
    public virtual CreateModify Audit { get; set; }
    public virtual FinancialYear FinancialYear { get; set; }
    public virtual INV.FinancialBranch FinancialBranch { get; set; }
    public virtual JournalType JournalType { get; set; }
    public virtual AccountsChart AccountsChart { get; set; }
    /// <summary>
    /// Each detail carries its own Debit or Credit and an optional cost center.
    /// </summary>
    public virtual ICollection<OpeningBalancesDetail> OpeningBalancesDetails { get; set; }
    public virtual ICollection<OpeningBalancesJournalHeader> OpeningBalancesJournalHeaders { get; set; }
}
