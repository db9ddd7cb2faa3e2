/*
 * Maps bank accounts for EF Core to the BanksAccounts table in the Acc schema. Each account
 * belongs to one Bank and one Currency. It also refers to the chart of accounts up to three times:
 * a main account plus payable and receivable accounts. Every relation uses Restrict, so a bank,
 * currency or ledger account cannot be deleted while a bank account points at it.
 */
using DAL.ERP.Entities.Common;
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.ERP.DbConfiguration.GL;

public class BanksAccountConfig : IEntityTypeConfiguration<BanksAccount>
{
    public void Configure(EntityTypeBuilder<BanksAccount> builder)
    {
        builder.ToTable("BanksAccounts", "Acc");

        builder.HasKey(c => c.BanksAccountCode);

        builder.Property(c => c.AccountNumber).IsRequired().HasMaxLength(PropertiesLengthFields._200_);
        builder.Property(c => c.IsVisible).IsRequired().HasDefaultValue(true);
        builder.Property(c => c.BankCode).IsRequired();
        builder.Property(c => c.CurrencyCode).IsRequired();
        builder.Property(c => c.AccountsChartCode).IsRequired();
        // The zero default is a database-side SQL expression. It applies to any row inserted
        // without this column, including rows written outside EF.
        builder.Property(c => c.OverDraftValue).IsRequired().HasDefaultValueSql("((0))");
        // These two codes are left to convention, so whether they are required follows their CLR
        // types.
        builder.Property(c => c.AccountsChartCodePayable);
        builder.Property(c => c.AccountsChartCodeReceivable);

        // These three relations each name their own foreign key and inverse collection. This keeps
        // the main, payable and receivable links separate, so EF does not merge or guess them.
        builder.HasOne(d => d.AccountsChartCodeNavigation)
                .WithMany(r => r.AccountsChartCodes)
                .HasForeignKey(d => d.AccountsChartCode)
                .OnDelete(DeleteBehavior.Restrict);
                
        builder.HasOne(d => d.AccountsChartCodePayableNavigation)
                .WithMany(r => r.AccountsChartCodePayables)
                .HasForeignKey(d => d.AccountsChartCodePayable)
                .OnDelete(DeleteBehavior.Restrict);
                
        builder.HasOne(d => d.AccountsChartCodeReceivableNavigation)
                .WithMany(r => r.AccountsChartCodeReceivables)
                .HasForeignKey(d => d.AccountsChartCodeReceivable)
                .OnDelete(DeleteBehavior.Restrict);

        // BankCode is marked required above, so every bank account must reference an existing
        // bank.
        builder.HasOne(d => d.Bank)
                .WithMany(r => r.BankAccounts)
                .HasForeignKey(d => d.BankCode)
                .OnDelete(DeleteBehavior.Restrict);

        builder.HasOne(d => d.Currency)
                .WithMany(r => r.BankAccounts)
                .HasForeignKey(d => d.CurrencyCode)
                .OnDelete(DeleteBehavior.Restrict);

                
    }
}
