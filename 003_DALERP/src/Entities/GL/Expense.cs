/*
 * Defines an expense item within one category, with names and descriptions in two languages, an
 * active flag and the ledger account it is tied to.
 */
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.ERP.Entities.GL
{
    public class Expense
    {
        public int ExpenseCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string DescriptionEn { get; set; }
        public string DescriptionAr { get; set; }
        /// <summary>
        /// Required; expense lines and expense due lines still store an account code of their own
        /// beside ExpenseCode.
        /// </summary>
        public int AccountsChartCode { get; set; }
        public bool IsActive { get; set; }

        public int ExpensesCategoryCode { get; set; }

        public virtual CreateModify Audit { get; set; }
        public virtual ExpensesCategory ExpensesCategory { get; set; }
        public virtual AccountsChart AccountChartNavigation { get; set; }
        public virtual ICollection<CashTransactionExpense> CashTransactionExpenses { get; set; }
        public virtual ICollection<ExpenseDueDetail> ExpenseDueDetails { get; set; }
    }
}
