/*
 * One expense line of an expense due, with the same fields as CashTransactionExpense: category,
 * expense, account, amount, optional tax type, tax account, rate and value, and a total. A cash
 * transaction expense line can point back to it through its nullable ExpenseDueDetailCode.
 */
using System.Collections.Generic;

namespace DAL.ERP.Entities.GL
{
    public class ExpenseDueDetail
    {
        public int ExpenseDueDetailCode { get; set; }
        public int ExpenseDueCode { get; set; }
        public int ExpensesCategoryCode { get; set; }
        public int ExpenseCode { get; set; }
        public int AccountsChartCode { get; set; }
        public double ExpenseAmount { get; set; }
        /// <summary>
        /// The tax fields are nullable, so an untaxed line can leave them empty.
        /// </summary>
        public int? TaxesTypeCode { get; set; }
        public int? TaxesAccountsChartCode { get; set; }
        public double? TaxRate { get; set; }
        public double? TaxValue { get; set; }
        public double TotalAmount { get; set; }

        public virtual ExpenseDue ExpenseDue { get; set; }
        public virtual ExpensesCategory ExpensesCategory { get; set; }
        public virtual Expense Expense { get; set; }
        public virtual AccountsChart AccountsChart { get; set; }
        public virtual TaxesType TaxesType { get; set; }
        public virtual AccountsChart TaxesAccountsChart { get; set; }
        public virtual ICollection<CashTransactionExpense> CashTransactionExpenses { get; set; }
    }
}
