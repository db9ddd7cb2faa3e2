/*
 * Configures the ExpenseDue header row in Acc.ExpenseDues, keyed by ExpenseDueCode, holding a
 * serial, date, due account, amount, exchange rate, equivalent amount, financial year and
 * currency. Every due must point to one accounts-chart entry, one financial year and one currency.
 * All three links use Restrict, so those rows cannot be deleted while dues reference them. Audit
 * fields live in an owned type that shares the table.
 */
using DAL.ERP.Entities.Common;
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global.Entities;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration.GL;

public class ExpenseDueConfig : IEntityTypeConfiguration<ExpenseDue>
{
    public void Configure(EntityTypeBuilder<ExpenseDue> builder)
    {
        builder.ToTable("ExpenseDues", "Acc");
        // Primary Key
        builder.HasKey(c => c.ExpenseDueCode);

        // Properties
        builder.Property(c => c.ExpenseDueSerial).IsRequired();
        builder.Property(c => c.ExpenseDueDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();
        builder.Property(c => c.DueAccountsChartCode).IsRequired();
        builder.Property(c => c.DueAmount).IsRequired();
        // When an insert omits ExchangeRate, the database stores 1; for example, a due with
        // DueAmount 250 and no rate given is saved with rate 1.
        builder.Property(c => c.ExchangeRate)
            .IsRequired()
            .HasDefaultValue(1);
        builder.Property(c => c.EqDueAmount).IsRequired();
        builder.Property(c => c.FinancialYearCode).IsRequired();
        // Unlike the optional descriptions on expenses, notes are mandatory here, with length
        // capped by PropertiesLengthFields._500_.
        builder.Property(c => c.Notes)
            .IsRequired()
            .HasMaxLength(SharedKernel.ERP.PropertiesLengthFields._500_);
        // YearMonth is the only optional column configured on the due itself.
        builder.Property(c => c.YearMonth).IsRequired(false);
        builder.Property(c => c.CurrencyCode).IsRequired();

        // owned entities
        builder.OwnsOne(b => b.Audit);
        builder.OwnsOne(b => b.Audit)
               .Property(b => b.CreatedBy)
               .IsRequired();

        builder.OwnsOne(b => b.Audit)
               .Property(b => b.CreationDate)
               .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
               .IsRequired();


        builder.OwnsOne(b => b.Audit)
               .Property(b => b.ModificationDate)
               .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
               .IsRequired(false);

        // Foreign keys
        builder.HasOne(d => d.DueAccountsChart)
                .WithMany(r => r.ExpenseDues)
                .HasForeignKey(d => d.DueAccountsChartCode)
                .OnDelete(DeleteBehavior.Restrict);

        builder.HasOne(d => d.FinancialYear)
            .WithMany(r => r.ExpenseDues)
            .HasForeignKey(d => d.FinancialYearCode)
            .OnDelete(DeleteBehavior.Restrict);

        builder.HasOne(d => d.Currency)
            .WithMany(r => r.ExpenseDues)
            .HasForeignKey(d => d.CurrencyCode)
            .OnDelete(DeleteBehavior.Restrict);
    }
}
