/*
 * Maps TransactionType to the Inv.TransactionType table, with required names, flag columns and a
 * length-limited Color string. Its owned Audit values have no explicit column names, so EF Core's
 * default naming for owned properties applies, not the plain names used by the sales
 * configurations. TransactionTypeUserPrivilegeConfig defines the other side of the
 * TransactionTypeUserPrivileges collection.
 */
using DAL.ERP.Entities.INV;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.ERP.DbConfiguration
{
    public class TransactionTypeConfig : IEntityTypeConfiguration<TransactionType>
    {
        public void Configure(EntityTypeBuilder<TransactionType> builder)
        {
            //= Table Name
            builder.ToTable("TransactionType", "Inv");

            builder.HasKey(c => c.TransactionTypeCode);
            builder.Property(c => c.Name)
                  .IsRequired(true)
                  .HasMaxLength(PropertiesLengthFields._250_);
            builder.Property(c => c.Arabic_Name)
                  .IsRequired(true)
                  .HasMaxLength(PropertiesLengthFields._250_);
            // IndicatorType, ShownPrice and IsPredefined are required and have no database
            // default, so their values on insert always come from the entity.
            builder.Property(c => c.IndicatorType)
                  .IsRequired(true);
            builder.Property(c => c.ShownPrice)
                  .IsRequired(true);
            builder.Property(c => c.IsPredefined)
                  .IsRequired(true);
            // These three flags fall back to false in the database when a row is inserted without
            // a value, which matches the CLR default for bool.
            builder.Property(c => c.IsMakeJournalEntry)
                  .IsRequired(true)
                  .HasDefaultValue(false);
            builder.Property(c => c.IsAllowToRepeatItemCard)
                  .IsRequired(true)
                  .HasDefaultValue(false);
            builder.Property(c => c.IsNeedApprove)
                  .IsRequired(true)
                  .HasDefaultValue(false);
            builder.Property(c => c.Color).HasMaxLength(PropertiesLengthFields._50_);

            // Without HasColumnName, EF names owned columns after the navigation and the property,
            // for example Audit_CreatedBy and Audit_CreationDate.
            builder.OwnsOne(b => b.Audit);
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired(true);

            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate)
                   .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                   .IsRequired(true);

            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate)
                   .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                   .IsRequired(false);

        }
    }
}
