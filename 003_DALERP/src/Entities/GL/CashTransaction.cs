/*
 * Holds one cash voucher: an amount in a currency that leaves a financial branch, optionally from
 * a safe or a bank account, and optionally goes to another branch, safe or bank account. Amount is
 * stored in the voucher's currency, and EqAmount is kept beside ExchangeRate. The D and C account
 * codes, each with its own target type code, name the ledger sides. Details hang off the voucher
 * as footer, person, expense and invoice or return lines, and CashTransactionJournalHeaders links
 * it to the journal entries it was posted to.
 */
using DAL.ERP.Entities.INV;
using SharedKernel.Global.Entities;
using System;
using System.Collections.Generic;

namespace DAL.ERP.Entities.GL
{
    public class CashTransaction
    {
        public int CashTransactionCode { get; set; }
        public int CashTransactionTypeCode { get; set; }
        /// <summary>
        /// A serial kept apart from the key CashTransactionCode.
        /// </summary>
        public int CashTransactionSerial { get; set; }
        public DateTime CashTransactionDate { get; set; }
        public double Amount { get; set; }
        public byte CurrencyCode { get; set; }
        /// <summary>
        /// The only required location: the From branch must always be set, while the From safe and
        /// every To field are nullable.
        /// </summary>
        public int FromFinancialBranchCode { get; set; }
        public int? FromSafeCode { get; set; }
        public int? ToFinancialBranchCode { get; set; }
        public int? ToSafeCode { get; set; }
        public int? TargetTypeCodeD { get; set; }
        public int? AccountsChartCodeD { get; set; }
        public int? TargetTypeCodeC { get; set; }
        public int? AccountsChartCodeC { get; set; }
        public string Notes { get; set; }
        public string CheckNO { get; set; }
        public DateTime? CheckDueDate { get; set; }
        public int? FromBanksAccountCode { get; set; }
        public int? ToBanksAccountCode { get; set; }
        public double ExchangeRate { get; set; }
        public double EqAmount { get; set; }
        public int FinancialYearCode { get; set; }
        public int? YearMonth { get; set; }
        /// <summary>
        /// Set when the voucher is tied to an ExpenseDue; ExpenseDue.CashTransactions is the
        /// reverse side.
        /// </summary>
        public int? ExpenseDueCode { get; set; }
        /// <summary>
        /// Nullable, unlike CurrencyCode, and read through ToCurrency.
        /// </summary>
        public byte? ToCurrencyCode { get; set; }
        public int? CashTransReasonCode { get; set; }


        public virtual CreateModify Audit { get; set; }
        public virtual CashTransactionType CashTransactionType { get; set; }
        public virtual CashTransReason CashTransReason { get; set; }
        public virtual FinancialBranch FromFinancialBranch { get; set; }
        public virtual FinancialBranch ToFinancialBranch { get; set; }
        public virtual Safe FromSafe { get; set; }
        public virtual Safe ToSafe { get; set; }
        public virtual BanksAccount FromBanksAccount { get; set; }
        public virtual BanksAccount ToBanksAccount { get; set; }
        public virtual AccountsChart AccountsChartD { get; set; }
        public virtual AccountsChart AccountsChartC { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
        public virtual ExpenseDue ExpenseDue { get; set; }
        public virtual DAL.ERP.Entities.Common.Currency Currency { get; set; }
        public virtual DAL.ERP.Entities.Common.Currency ToCurrency { get; set; }
        public virtual ICollection<CashTransactionFooter> CashTransactionFooters { get; set; }
        public virtual ICollection<CashTransactionJournalHeader> CashTransactionJournalHeaders { get; set; }
        public virtual ICollection<CashTransactionPerson> CashTransactionPersons { get; set; }
        public virtual ICollection<CashTransactionExpense> CashTransactionExpenses { get; set; }
        public virtual ICollection<CashTransactionInvoiceReturn> CashTransactionInvoiceReturns { get; set; }

        /// <summary>
        /// Transfer kinds that get their own journal lines when posted; numbered after the three
        /// voucher type codes (receipt 1, payment 2, transfer 3).
        /// </summary>
        public enum CashTransactionTypes
        {
            /// <summary>
            /// Each value is given explicitly, so reordering the members does not renumber them.
            /// </summary>
            SafeToBanksAccount = 4,
            BanksAccountToSafe = 5,
            BanksAccountToBanksAccount = 6
        }
    }
}
