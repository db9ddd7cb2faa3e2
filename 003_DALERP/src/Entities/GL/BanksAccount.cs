/*
 * Represents one account at a bank, tied to a Bank, a Currency and up to three ledger accounts: a
 * required main one and optional payable and receivable ones. Cash transactions can name it as
 * source or destination, which gives the From and To collections.
 */
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.ERP.Entities.GL
{
    public class BanksAccount
    {
        public int BanksAccountCode { get; set; }
        public string AccountNumber { get; set; }
        public int BankCode { get; set; }
        /// <summary>
        /// A byte, matching CurrencyCode on CashTransaction and ExpenseDue.
        /// </summary>
        public byte CurrencyCode { get; set; }
        public bool IsVisible { get; set; }
        public int AccountsChartCode { get; set; }
        public int? AccountsChartCodePayable { get; set; }
        public int? AccountsChartCodeReceivable { get; set; }
        public double OverDraftValue { get; set; }

        public virtual Bank Bank { get; set; }
        public virtual DAL.ERP.Entities.Common.Currency Currency { get; set; }

        public virtual AccountsChart AccountsChartCodeNavigation { get; set; }
        public virtual AccountsChart AccountsChartCodePayableNavigation { get; set; }
        public virtual AccountsChart AccountsChartCodeReceivableNavigation { get; set; }

        public virtual ICollection<CashTransaction> FromCashTransactions { get; set; }
        public virtual ICollection<CashTransaction> ToCashTransactions { get; set; }
    }
}
