/*
 * Maps JournalType to the JournalType table in the Acc schema, with JournalTypeCode as the key.
 * The serial number and both names are required and have length limits, and Audit is stored as an
 * owned type in the same table.
 */
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;
using SharedKernel.Global.Entities;


namespace DAL.ERP.DbConfiguration.GL;

public class JournalTypeConfig : IEntityTypeConfiguration<JournalType>
{
    public void Configure(EntityTypeBuilder<JournalType> builder)
    {
        builder.ToTable("JournalType", "Acc");

        // Primary key
        builder.HasKey(c => c.JournalTypeCode);

        #region Configuration
        // رقم تسلسلي
        builder.Property(c => c.SerialNo)
            .IsRequired(true)
            .HasMaxLength(PropertiesLengthFields._100_);

        // الاسم باللغة الإنجليزية
        builder.Property(c => c.Name)
            .IsRequired(true)
            .HasMaxLength(PropertiesLengthFields.NameMaxLength);

        // الاسم باللغة العربية
        builder.Property(c => c.Arabic_Name)
            .IsRequired(true)
            .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

        // False is the CLR default for a bool, so when IsPredefined is false at insert EF Core
        // omits the column and the database default of false applies; only true is sent
        // explicitly.
        builder.Property(b => b.IsPredefined).IsRequired(true).HasDefaultValue(false);
        #endregion  

        // Audit
        builder.OwnsOne(b => b.Audit);

        builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired(true);

        builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate)
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(true);

        // Only CreatedBy and CreationDate must be set; a row that was never edited can keep
        // ModificationDate null.
        builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate)
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);
    }
}
