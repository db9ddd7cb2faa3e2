/*
 * Stores one expense line of a cash transaction: the expense, its category and its ledger account,
 * the expense amount, an optional tax part and TotalAmount. It may point to the ExpenseDueDetail
 * it comes from, whose fields it mirrors one for one.
 */
namespace DAL.ERP.Entities.GL
{
    public class CashTransactionExpense
    {
        public int CashTransactionExpenseCode { get; set; }
        public int CashTransactionCode { get; set; }
        public int? ExpenseDueDetailCode { get; set; }
        public int ExpensesCategoryCode { get; set; }
        public int ExpenseCode { get; set; }
        public int AccountsChartCode { get; set; }
        public double ExpenseAmount { get; set; }
        /// <summary>
        /// Every tax field is nullable, so a line without tax can leave all four empty.
        /// </summary>
        public int? TaxesTypeCode { get; set; }
        public int? TaxesAccountsChartCode { get; set; }
        public double? TaxRate { get; set; }
        public double? TaxValue { get; set; }
        public double TotalAmount { get; set; }

        public virtual CashTransaction CashTransaction { get; set; }
        public virtual ExpenseDueDetail ExpenseDueDetail { get; set; }
        public virtual ExpensesCategory ExpensesCategory { get; set; }
        public virtual Expense Expense { get; set; }
        public virtual AccountsChart AccountsChart { get; set; }
        public virtual TaxesType TaxesType { get; set; }
        public virtual AccountsChart TaxesAccountsChart { get; set; }
    }
}
