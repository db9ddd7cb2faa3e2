/*
 * Maps the cash transaction footer entity to the Acc.CashTransactionFooters table for Entity
 * Framework Core. It sets the key, makes the amount, target type, account and notes columns
 * non-nullable, and links each footer to its cash transaction and its chart-of-accounts entry.
 */
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.ERP.DbConfiguration.GL
{
    public class CashTransactionFooterConfig : IEntityTypeConfiguration<CashTransactionFooter>
    {
        public void Configure(EntityTypeBuilder<CashTransactionFooter> builder)
        {
            builder.ToTable("CashTransactionFooters", "Acc");

            builder.HasKey(c => c.CashTransactionFooterCode);

            builder.Property(c => c.Amount).IsRequired(true);
            builder.Property(c => c.TargetTypeCode).IsRequired(true);
            builder.Property(c => c.AccountsChartCode).IsRequired(true);
            builder.Property(c => c.Notes).IsRequired(true).HasMaxLength(SharedKernel.ERP.PropertiesLengthFields._500_);
            
            // Restrict means a cash transaction or account that still has footers cannot be
            // deleted until those footers are removed.
            builder.HasOne(d => d.CashTransaction).WithMany(r => r.CashTransactionFooters).HasForeignKey(d => d.CashTransactionCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(d => d.AccountsChart).WithMany(r => r.CashTransactionFooters).HasForeignKey(d => d.AccountsChartCode).OnDelete(DeleteBehavior.Restrict);
        }
    }
}
