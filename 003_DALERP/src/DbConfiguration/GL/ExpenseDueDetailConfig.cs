/*
 * Configures ExpenseDueDetail, one line of an expense due, in Acc.ExpenseDueDetails, keyed by
 * ExpenseDueDetailCode. Each line references its parent due, an expenses category, an expense and
 * an accounts-chart entry, plus an optional tax type and tax account. Every relationship is
 * Restrict, so a due cannot be deleted while its lines exist; the lines have to be removed first.
 */
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.ERP.DbConfiguration.GL
{
    public class ExpenseDueDetailConfig : IEntityTypeConfiguration<ExpenseDueDetail>
    {
        public void Configure(EntityTypeBuilder<ExpenseDueDetail> builder)
        {
            builder.ToTable("ExpenseDueDetails", "Acc");
            // Primary Key
            builder.HasKey(c => c.ExpenseDueDetailCode);

            //Properties
            builder.Property(c => c.ExpenseDueCode).IsRequired();
            builder.Property(c => c.ExpensesCategoryCode).IsRequired();
            builder.Property(c => c.ExpenseCode).IsRequired();
            builder.Property(c => c.AccountsChartCode).IsRequired();
            builder.Property(c => c.ExpenseAmount).IsRequired();
            // The tax columns are all optional, so a line with no tax keeps them null; EF Core
            // only accepts IsRequired(false) on property types that allow null.
            builder.Property(c => c.TaxesTypeCode).IsRequired(false);
            builder.Property(c => c.TaxesAccountsChartCode).IsRequired(false);
            builder.Property(c => c.TaxRate).IsRequired(false);
            builder.Property(c => c.TaxValue).IsRequired(false);
            builder.Property(c => c.TotalAmount).IsRequired();

            //Foreign keys
            builder.HasOne(d => d.ExpenseDue)
                .WithMany(r => r.ExpenseDueDetails)
                .HasForeignKey(d => d.ExpenseDueCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(d => d.ExpensesCategory)
                .WithMany(r => r.ExpenseDueDetails)
                .HasForeignKey(d => d.ExpensesCategoryCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(d => d.Expense)
                .WithMany(r => r.ExpenseDueDetails)
                .HasForeignKey(d => d.ExpenseCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(d => d.AccountsChart)
                .WithMany(r => r.ExpenseDueDetails)
                .HasForeignKey(d => d.AccountsChartCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(d => d.TaxesType)
                .WithMany(r => r.ExpenseDueDetails)
                .HasForeignKey(d => d.TaxesTypeCode)
                .OnDelete(DeleteBehavior.Restrict);

            // The tax account pairs with its own inverse collection, TaxExpenseDueDetails, which
            // keeps this relationship apart from the line's main AccountsChart link.
            builder.HasOne(d => d.TaxesAccountsChart)
                .WithMany(r => r.TaxExpenseDueDetails)
                .HasForeignKey(d => d.TaxesAccountsChartCode)
                .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
