/*
 * Maps the persons attached to a cash transaction to Acc.CashTransactionPersons. Each row needs a
 * cash transaction and a person. The remaining columns are nullable and split into two parallel
 * groups, a regular set and an AdvPay set, each with its own account, tax account and tax type.
 * Several references to the same chart-of-accounts and tax-type entities are told apart by
 * distinct inverse collections.
 */
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.ERP.DbConfiguration.GL
{
    public class CashTransactionPersonConfig : IEntityTypeConfiguration<CashTransactionPerson>
    {
        public void Configure(EntityTypeBuilder<CashTransactionPerson> builder)
        {
            builder.ToTable("CashTransactionPersons", "Acc");

            builder.HasKey(c => c.CashTransactionPersonCode);

            builder.Property(c => c.CashTransactionCode).IsRequired(true);
            builder.Property(c => c.PersonCode).IsRequired(true);

            // In the regular group, the account, its amount, tax account, rate, tax value and
            // amount are all optional, so a row can leave this whole group empty.
            builder.Property(c => c.AccountsChartCode).IsRequired(false);
            builder.Property(c => c.AccountsChartAmount).IsRequired(false);
            builder.Property(c => c.TaxAccountsChartCode).IsRequired(false);
            builder.Property(c => c.TaxRate).IsRequired(false);
            builder.Property(c => c.TaxValue).IsRequired(false);
            builder.Property(c => c.Amount).IsRequired(false);
            
            // The AdvPay group mirrors the regular group column for column and is equally
            // optional.
            builder.Property(c => c.AdvPayAccountsChartCode).IsRequired(false);
            builder.Property(c => c.AdvPayAccountsChartAmount).IsRequired(false);
            builder.Property(c => c.AdvPayTaxAccountsChartCode).IsRequired(false);
            builder.Property(c => c.AdvPayTaxRate).IsRequired(false);
            builder.Property(c => c.AdvPayTaxValue).IsRequired(false);
            builder.Property(c => c.AdvPayAmount).IsRequired(false);

            // IsAutoPay is non-nullable with a database default of false, so a row inserted
            // without a value reads back as false.
            builder.Property(c => c.IsAutoPay).IsRequired(true).HasDefaultValue(false);

            builder.Property(c => c.TaxesTypeCode).IsRequired(false);
            builder.Property(c => c.AdvPayTaxesTypeCode).IsRequired(false);

            builder.HasOne(d => d.Person).WithMany(r => r.CashTransactionPersons).HasForeignKey(d => d.PersonCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(d => d.CashTransaction).WithMany(r => r.CashTransactionPersons).HasForeignKey(d => d.CashTransactionCode).OnDelete(DeleteBehavior.Restrict);
            // Four relationships target the chart of accounts, and each is paired with its own
            // collection on the account side. That pairing is how EF Core keeps them as four
            // separate foreign keys instead of merging them.
            builder.HasOne(d => d.AccountsChart).WithMany(r => r.CashTransactionPersons).HasForeignKey(d => d.AccountsChartCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(d => d.TaxAccountsChart).WithMany(r => r.TaxkCashTransactionPersons).HasForeignKey(d => d.TaxAccountsChartCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(d => d.AdvPayAccountsChart).WithMany(r => r.AdvPayCashTransactionPersons).HasForeignKey(d => d.AdvPayAccountsChartCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(d => d.AdvPayTaxAccountsChart).WithMany(r => r.AdvPayTaxCashTransactionPersons).HasForeignKey(d => d.AdvPayTaxAccountsChartCode).OnDelete(DeleteBehavior.Restrict);

            // The two tax-type links are kept apart the same way. Because every relationship here
            // uses Restrict, a referenced row cannot be deleted while this row exists.
            builder.HasOne(d => d.TaxesType).WithMany(r => r.CashTransactionPersons).HasForeignKey(d => d.TaxesTypeCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(d => d.AdvPayTaxesType).WithMany(r => r.AdvPayCashTransactionPersons).HasForeignKey(d => d.AdvPayTaxesTypeCode).OnDelete(DeleteBehavior.Restrict);
        }
    }
}
