/*
 * Maps OpeningBalance to the OpeningBalances table in the Acc schema, keyed by OpeningBalanceCode.
 * Every scalar property set here is required, including both descriptions, which are capped at the
 * 500 length constant. Audit is stored as an owned type in the same table, and its navigation is
 * marked required, so EF Core treats the audit part as a required dependent of each opening
 * balance row. The relations to financial year, financial branch, journal type and chart of
 * accounts all use Restrict, so a parent that still has opening balances cannot be deleted until
 * those balances are removed.
 */
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.INV;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.ERP.DbConfiguration.GL
{
    public class OpeningBalanceConfig : IEntityTypeConfiguration<OpeningBalance>
    {
        public void Configure(EntityTypeBuilder<OpeningBalance> builder)
        {
            builder.ToTable("OpeningBalances", "Acc");
            //Primary key
            builder.HasKey(c => c.OpeningBalanceCode);

            #region

            // الرقم التسلسلي
            builder.Property(c => c.OpeningBalanceSerial)
                .IsRequired(true);

            // التاريخ
            builder.Property(c => c.OpeningBalanceDate)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .IsRequired(true);

            // السنة المالية
            builder.Property(c => c.FinancialYearCode)
                .IsRequired(true);

            // الفرع المالي
            builder.Property(c => c.FinancialBranchCode)
                .IsRequired(true);

            // نوع القيد
            builder.Property(c => c.JournalTypeCode)
                .IsRequired(true);

            // دليل الحسابات
            builder.Property(c => c.AccountsChartCode)
                .IsRequired(true);

            // فئة الدليل المحاسبي
            builder.Property(c => c.AccountsChartCategoryCode)
                .IsRequired(true);

            // الوصف بالعربية
            builder.Property(c => c.DescriptionAr)
                .IsRequired(true)
                .HasMaxLength(PropertiesLengthFields._500_);

            // الوصف بالإنجليزية
            builder.Property(c => c.DescriptionEn)
                .IsRequired(true)
                .HasMaxLength(PropertiesLengthFields._500_);

            #endregion

            //Audit
            builder.OwnsOne(b => b.Audit);

            // CreatedBy and CreationDate are required while ModificationDate may be null, so a
            // newly created row needs only the first two.
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired(true);

            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(true);

            // Marking the navigation required, just below, makes Audit a required dependent rather
            // than an optional one. EF Core therefore does not read a row whose audit columns are
            // all null as an absent Audit.
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);
            //Specifying navigation property in owned entities
            builder.Navigation(e => e.Audit).IsRequired(true);

            #region Relations
            // 1. العلاقة: رصيد أول المدة ← السنة المالية
            builder.HasOne(d => d.FinancialYear)
                .WithMany(r => r.OpeningBalances)
                .HasForeignKey(d => d.FinancialYearCode)
                .OnDelete(DeleteBehavior.Restrict);
 
            // 2. العلاقة: رصيد أول المدة ←  الفرع المالي
            builder.HasOne(d => d.FinancialBranch)
                .WithMany(r => r.OpeningBalances)
                .HasForeignKey(d => d.FinancialBranchCode)
                .OnDelete(DeleteBehavior.Restrict);
        
            /// Add Relation  between OpeningBalance and JournalType
            builder.HasOne(d => d.JournalType)
                .WithMany(r => r.OpeningBalances)
                .HasForeignKey(d => d.JournalTypeCode)
                .OnDelete(DeleteBehavior.Restrict);
            
            // 3. العلاقة: رصيد أول المدة ←  دليل الحسابات
            builder.HasOne(d => d.AccountsChart)
                .WithMany(r => r.OpeningBalances)
                .HasForeignKey(d => d.AccountsChartCode)
                .OnDelete(DeleteBehavior.Restrict);

            #endregion
        }
    }
}
