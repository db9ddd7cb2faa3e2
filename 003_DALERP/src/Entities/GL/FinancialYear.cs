/*
 * Defines a financial year by required start and end dates, with active and closed flags and the
 * per-year switches SaveJournalSerialWithDate, IsWorkingWithExpensesDue and IsWorkingInvoicesPay.
 * Journal headers, cash transactions, expense dues and opening balances belong to a year through
 * their FinancialYearCode, and suspend periods are kept for each year.
 */
using SharedKernel.Global.Entities;
using System;
using System.Collections.Generic;

namespace DAL.ERP.Entities.GL
{
    public class FinancialYear
    {
        public int FinancialYearCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }

        public DateTime StartingYearDate { get; set; }

        public DateTime EndingYearDate { get; set; }

        public bool IsActive { get; set; }

        public bool IsClosed { get; set; }

        public bool SaveJournalSerialWithDate { get; set; }

        public bool IsWorkingWithExpensesDue  { get; set; }
        public bool IsWorkingInvoicesPay { get; set; }

        public virtual CreateModify Audit { get; set; }

        public virtual ICollection<FinancialYearsSuspendPeriod> FinancialYearsSuspendPeriod { get; set; }
        public virtual ICollection<JournalHeader> JournalHeaders { get; set; }
        public virtual ICollection<CashTransaction> CashTransactions { get; set; }
        public virtual ICollection<ExpenseDue> ExpenseDues { get; set; }
        public virtual ICollection<OpeningBalance> OpeningBalances { get; set; }
    }
}
