/*
 * Maps CashTransactionExpense, a row tied to one cash transaction, onto
 * Acc.CashTransactionExpenses for EF Core. It requires the category, expense, chart account and
 * amounts, and leaves the tax fields and the due-detail link optional. All seven relationships use
 * Restrict, so referenced rows cannot be deleted while expense rows point at them.
 */
using DAL.ERP.Entities;
using DAL.ERP.Entities.INV;
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.ERP.DbConfiguration.GL
{
    public class CashTransactionExpenseConfig : IEntityTypeConfiguration<CashTransactionExpense>
    {
        public void Configure(EntityTypeBuilder<CashTransactionExpense> builder)
        {
            builder.ToTable("CashTransactionExpenses", "Acc");
            builder.HasKey(c => c.CashTransactionExpenseCode);

            // Because CashTransactionCode is required, every expense row must reference an
            // existing cash transaction, which in turn lists its expense rows through
            // CashTransactionExpenses.
            builder.Property(c => c.CashTransactionCode).IsRequired(true);
            builder.Property(c => c.ExpenseDueDetailCode).IsRequired(false);
            builder.Property(c => c.ExpensesCategoryCode).IsRequired(true);
            builder.Property(c => c.ExpenseCode).IsRequired(true);
            builder.Property(c => c.AccountsChartCode).IsRequired(true);
            builder.Property(c => c.ExpenseAmount).IsRequired(true);
            // All four tax columns are nullable, so a row may carry no tax at all, and this
            // mapping sets no rule linking TotalAmount to ExpenseAmount or TaxValue.
            builder.Property(c => c.TaxesTypeCode).IsRequired(false);
            builder.Property(c => c.TaxesAccountsChartCode).IsRequired(false);
            builder.Property(c => c.TaxRate).IsRequired(false);
            builder.Property(c => c.TaxValue).IsRequired(false);
            builder.Property(c => c.TotalAmount).IsRequired(true);


            // Restrict on the parent link means a cash transaction cannot be deleted while expense
            // rows still reference it, so those rows must be removed first.
            builder.HasOne(d => d.CashTransaction).WithMany(r => r.CashTransactionExpenses)
                   .HasForeignKey(d => d.CashTransactionCode).OnDelete(DeleteBehavior.Restrict);

            // The due-detail link is optional, so an expense row can exist without any
            // ExpenseDueDetail.
            builder.HasOne(d => d.ExpenseDueDetail).WithMany(r => r.CashTransactionExpenses)
                .HasForeignKey(d => d.ExpenseDueDetailCode).OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(d => d.ExpensesCategory).WithMany(r => r.CashTransactionExpenses)
                .HasForeignKey(d => d.ExpensesCategoryCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(d => d.Expense).WithMany(r => r.CashTransactionExpenses)
                .HasForeignKey(d => d.ExpenseCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(d => d.AccountsChart).WithMany(r => r.CashTransactionExpenses)
                .HasForeignKey(d => d.AccountsChartCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(d => d.TaxesType).WithMany(r => r.CashTransactionExpenses)
                .HasForeignKey(d => d.TaxesTypeCode).OnDelete(DeleteBehavior.Restrict);
            // The chart-of-accounts entity is referenced twice, once for the expense account and
            // once for the tax account, so the tax link uses the separate
            // TaxCashTransactionExpenses collection to remain a distinct relationship.
            builder.HasOne(d => d.TaxesAccountsChart).WithMany(r => r.TaxCashTransactionExpenses)
                .HasForeignKey(d => d.TaxesAccountsChartCode).OnDelete(DeleteBehavior.Restrict);
        }
    }

}
