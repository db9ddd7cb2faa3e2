/*
 * Maps JournalFooter to Acc.JournalFooters, keyed by JournalFooterCode. Each line must name its
 * header, line number, account and currency. The amounts, up to three cost centers, the texts and
 * the links to suppliers, customers and other parties are all optional. ExchangeRate is required
 * and has a database default of 1, which the database applies when an insert leaves that column
 * out. Every relationship uses Restrict, so a header, account, cost center or currency cannot be
 * deleted while any line still references it.
 */
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;

namespace DAL.ERP.DbConfiguration.GL;

public class JournalFooterConfig : IEntityTypeConfiguration<JournalFooter>
{
    public void Configure(EntityTypeBuilder<JournalFooter> builder)
    {
        builder.ToTable("JournalFooters", "Acc");

        builder.HasKey(c => c.JournalFooterCode);


        // الحقول الرئيسية
        builder.Property(c => c.JournalHeaderCode)
               .IsRequired();

        // Together with the header code, these columns are NOT NULL, so a line cannot be saved
        // without a header, a position, an account and a currency.
        builder.Property(c => c.LineNumber)
               .IsRequired();

        builder.Property(c => c.AccountsChartCode)
               .IsRequired();

        builder.Property(c => c.CurrencyCode)
               .IsRequired();

        // المبالغ
        builder.Property(c => c.Debit)
               .IsRequired(false);

        // Each of the four amount columns is made nullable on its own, independently of the
        // others.
        builder.Property(c => c.Credit)
               .IsRequired(false);

        builder.Property(c => c.EqDebit)
               .IsRequired(false);

        builder.Property(c => c.EqCredit)
               .IsRequired(false);

        // مراكز التكاليف
        builder.Property(c => c.CostCenterChartCode1).IsRequired(false);
        // The three separate slots let one line reference up to three cost centers, and each slot
        // is optional.
        builder.Property(c => c.CostCenterChartCode2).IsRequired(false);
        builder.Property(c => c.CostCenterChartCode3).IsRequired(false);

        // البيانات النصية
        builder.Property(c => c.JournalDescription)
               .IsRequired(false)
               .HasMaxLength(PropertiesLengthFields._500_);

        // The English and Arabic descriptions share the same length constant.
        builder.Property(c => c.JournalArabicDescription)
               .IsRequired(false)
               .HasMaxLength(PropertiesLengthFields._500_);

        builder.Property(c => c.ActualNumber)
               .IsRequired(false)
               .HasMaxLength(PropertiesLengthFields._200_);

        // سعر الصرف
        builder.Property(c => c.ExchangeRate)
               .IsRequired()
               .HasDefaultValue(1);

        // الربط مع الحسابات والموردين والعملاء
        builder.Property(c => c.AccountsChartCategoryCode).IsRequired(false);
        // Like the category code above, these codes are only scalar columns here, and this
        // configuration declares no relationship for any of them.
        builder.Property(c => c.SupplierCode).IsRequired(false);
        builder.Property(c => c.CustomerCode).IsRequired(false);
        builder.Property(c => c.SafeCode).IsRequired(false);
        builder.Property(c => c.BankAccountCode).IsRequired(false);
        builder.Property(c => c.EmployeeCode).IsRequired(false);
        builder.Property(c => c.ExpenseCode).IsRequired(false);
        builder.Property(c => c.FixedAssetCode).IsRequired(false);
        builder.Property(c => c.ItemCardCode).IsRequired(false);

        // العلاقات
        builder.HasOne(d => d.JournalHeader)
               .WithMany(r => r.JournalFooters)
               .HasForeignKey(d => d.JournalHeaderCode)
               .OnDelete(DeleteBehavior.Restrict);

        // Because of Restrict, deleting a header or an account does not cascade to its lines; the
        // delete is blocked instead.
        builder.HasOne(d => d.AccountsChart)
               .WithMany(r => r.JournalFooters)
               .HasForeignKey(d => d.AccountsChartCode)
               .OnDelete(DeleteBehavior.Restrict);

        // Each cost-center slot has its own inverse collection (JournalFooters1, 2 and 3). With
        // three links between the same two entities, EF Core could not otherwise match each
        // collection to its foreign key.
        builder.HasOne(d => d.CostCenterChart1)
               .WithMany(r => r.JournalFooters1)
               .HasForeignKey(d => d.CostCenterChartCode1)
               .OnDelete(DeleteBehavior.Restrict);

        builder.HasOne(d => d.CostCenterChart2)
               .WithMany(r => r.JournalFooters2)
               .HasForeignKey(d => d.CostCenterChartCode2)
               .OnDelete(DeleteBehavior.Restrict);

        builder.HasOne(d => d.CostCenterChart3)
               .WithMany(r => r.JournalFooters3)
               .HasForeignKey(d => d.CostCenterChartCode3)
               .OnDelete(DeleteBehavior.Restrict);

        // Currency is required on every line, so with Restrict a currency used by any line cannot
        // be deleted.
        builder.HasOne(d => d.Currency)
               .WithMany(r => r.JournalFooters)
               .HasForeignKey(d => d.CurrencyCode)
               .OnDelete(DeleteBehavior.Restrict);
    }
}
