/*
 * Groups expenses under a named category, with descriptions in two languages and default and
 * active flags. Expenses, cash transaction expense lines and expense due lines each carry the
 * category code and appear in the reverse collections.
 */
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.ERP.Entities.GL
{
    public class ExpensesCategory
    {
        public int ExpensesCategoryCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string DescriptionEn { get; set; }
        public string DescriptionAr { get; set; }
        public bool IsDefault { get; set; }
        public bool IsActive { get; set; }

        public virtual CreateModify Audit { get; set; }
        public virtual ICollection<Expense> Expenses { get; set; }
        public virtual ICollection<CashTransactionExpense> CashTransactionExpenses { get; set; }
        public virtual ICollection<ExpenseDueDetail> ExpenseDueDetails { get; set; }
    }
}
