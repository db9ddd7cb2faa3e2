/*
 * Maps the cash transaction type lookup to Acc.CashTransactionTypes. Each type has required
 * English and Arabic names, a predefined flag that defaults to false, and a required effect type
 * code.
 */
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.ERP.DbConfiguration.GL
{
    public class CashTransactionTypeConfig : IEntityTypeConfiguration<CashTransactionType>
    {
        public void Configure(EntityTypeBuilder<CashTransactionType> builder)
        {
            builder.ToTable("CashTransactionTypes", "Acc");

            builder.HasKey(c => c.CashTransactionTypeCode);
            // The database never generates this key, so every insert must supply its own
            // CashTransactionTypeCode. A repeated code fails on the primary key.
            builder.Property(c => c.CashTransactionTypeCode).ValueGeneratedNever();

            builder.Property(c => c.Name).IsRequired(true).HasMaxLength(SharedKernel.ERP.PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired(true).HasMaxLength(SharedKernel.ERP.PropertiesLengthFields.Arabic_NameMaxLength);
            builder.Property(c => c.IsPredefined).IsRequired(true).HasDefaultValue(false);
            builder.Property(c => c.EffectTypeCode).IsRequired(true);
        }
    }
}
