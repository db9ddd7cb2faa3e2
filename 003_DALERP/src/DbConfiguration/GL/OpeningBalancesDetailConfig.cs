/*
 * Maps OpeningBalancesDetail to the OpeningBalancesDetails table in the Acc schema, keyed by
 * OpeningBalancesDetailCode. Each row belongs to one OpeningBalance through a required
 * OpeningBalanceCode. The cost center link is optional, and Debit, Credit and both descriptions
 * may be null, so a line can carry only one side of the amount. Both relations use Restrict: an
 * opening balance cannot be deleted while it still has detail rows, and a cost center cannot be
 * deleted while any detail row references it.
 */
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;


namespace DAL.ERP.DbConfiguration.GL
{
    public class OpeningBalancesDetailConfig : IEntityTypeConfiguration<OpeningBalancesDetail>
    {
        public void Configure(EntityTypeBuilder<OpeningBalancesDetail> builder)
        {
            // AccountsChartCategoryDataCode is required but gets no relation in this
            // configuration, so here it is only a column.
            builder.ToTable("OpeningBalancesDetails", "Acc");
            //Primary key
            builder.HasKey(c => c.OpeningBalancesDetailCode);

            #region Configuration

            // كود رصيد أول المدة (FK)
            builder.Property(c => c.OpeningBalanceCode)
                .IsRequired(true);

            // كود دليل الحسابات (FK)
            builder.Property(c => c.AccountsChartCategoryDataCode)
                .IsRequired(true);

            // كود مركز التكلفة (FK)
            builder.Property(c => c.CostCenterChartCode)
                .IsRequired(false);

            // مدين
            builder.Property(c => c.Debit)
                .IsRequired(false);

            // دائن
            builder.Property(c => c.Credit)
                .IsRequired(false);

            // الوصف بالعربية
            builder.Property(c => c.DescriptionAr)
                .IsRequired(false)
                .HasMaxLength(PropertiesLengthFields._500_);

            // الوصف بالإنجليزية
            builder.Property(c => c.DescriptionEn)
                .IsRequired(false)
                .HasMaxLength(PropertiesLengthFields._500_);

            #endregion

            #region Relations

            // 1. العلاقة: رصيد أول المدة ← تفاصيل رصيد أول المدة
            builder.HasOne(d => d.OpeningBalance)
                .WithMany(r => r.OpeningBalancesDetails)
                .HasForeignKey(d => d.OpeningBalanceCode)
                .OnDelete(DeleteBehavior.Restrict);

            // 2. العلاقة: مركز التكلفة ← تفاصيل رصيد أول المدة
            builder.HasOne(d => d.CostCenterChart)
                .WithMany(r => r.OpeningBalancesDetails)
                .HasForeignKey(d => d.CostCenterChartCode)
                .OnDelete(DeleteBehavior.Restrict);

            #endregion
        }
    }
}
