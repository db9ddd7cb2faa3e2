/*
 * Records an expense that falls due: a dated, serial-numbered header with a due account, an amount
 * in a currency, its exchange rate and the equivalent amount, placed in a financial year. Its
 * detail lines list the individual expenses, and the cash transactions and journal headers tied to
 * it can be reached from it.
 */
using SharedKernel.Global.Entities;
using System;
using System.Collections.Generic;

namespace DAL.ERP.Entities.GL
{
    public class ExpenseDue
    {
        public int ExpenseDueCode { get; set; }
        public int ExpenseDueSerial { get; set; }
        public DateTime ExpenseDueDate { get; set; }
        public string Notes { get; set; }
        public int DueAccountsChartCode { get; set; }
        public double DueAmount { get; set; }
        public double ExchangeRate { get; set; }
        public double EqDueAmount { get; set; }
        public int FinancialYearCode { get; set; }
        public int? YearMonth { get; set; }
        public byte CurrencyCode { get; set; }


        public virtual CreateModify Audit { get; set; }
        public virtual AccountsChart DueAccountsChart { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
        public virtual DAL.ERP.Entities.Common.Currency Currency { get; set; }
        public virtual ICollection<ExpenseDueDetail> ExpenseDueDetails { get; set; }
        public virtual ICollection<CashTransaction> CashTransactions { get; set; }
        public virtual ICollection<ExpenseDueJournalHeader> ExpenseDueJournalHeaders { get; set; }
    }
}
