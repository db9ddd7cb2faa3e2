/*
 * Maps banks for EF Core to the Banks table in the Acc schema, keyed by BankCode. Each bank has
 * required names, a required SwiftCode, a visibility flag and an owned Audit stored in the same
 * table. Bank accounts link to a bank through BankCode in the bank account configuration.
 */
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.ERP.DbConfiguration.GL;

public class BankConfig : IEntityTypeConfiguration<Bank>
{
    public void Configure(EntityTypeBuilder<Bank> builder)
    {
        builder.ToTable("Banks", "Acc");

        builder.HasKey(c => c.BankCode);

        builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
        builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
        // SwiftCode is required but has no unique index, so two banks may share one.
        builder.Property(c => c.SwiftCode).IsRequired().HasMaxLength(PropertiesLengthFields._200_);
        // The database fills IsVisible with true when EF sends no value for it on insert.
        builder.Property(c => c.IsVisible).IsRequired().HasDefaultValue(true);

        builder.OwnsOne(b => b.Audit);

        builder.OwnsOne(b => b.Audit)
            .Property(b => b.CreatedBy)
            .IsRequired();

        // CreationDate uses the shared SQL date-time column type constant instead of the
        // provider's default type.
        builder.OwnsOne(b => b.Audit)
        .Property(b => b.CreationDate)
        .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
        .IsRequired();

        builder.OwnsOne(b => b.Audit)
        .Property(b => b.ModificationDate)
        .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
        .IsRequired(false);
    }
}
