/*
 * Maps account chart levels for EF Core to the AccountsChartLevel table in the Acc schema, keyed
 * by AccountsChartLevelCode. Each level has required English and Arabic names, two digit-count
 * columns left to convention and a unique AccountsChartLevelSerial. Audit is an owned type stored
 * in the same table and is marked required.
 */
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.ERP.DbConfiguration.GL;

public class AccountsChartLevelConfig : IEntityTypeConfiguration<AccountsChartLevel>
{
    public void Configure(EntityTypeBuilder<AccountsChartLevel> builder)
    {
        builder.ToTable("AccountsChartLevel", "Acc");

        builder.HasKey(c => c.AccountsChartLevelCode);

        builder.Property(c => c.Arabic_Name)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

        builder.Property(b => b.Name)
        .IsRequired()
        .HasMaxLength(PropertiesLengthFields.NameMaxLength); ;

        // No options are set on these two properties, so their column types and nullability follow
        // their CLR types.
        builder.Property(b => b.PrevDigitsSum);

        builder.Property(b => b.NumberOfDigits);

        // The database rejects two levels that share the same serial.
        builder.HasIndex(b => b.AccountsChartLevelSerial)
        .IsUnique();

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

        // Because the owned navigation is required, a level cannot be saved with a null Audit. The
        // audit columns also keep the nullability set above, rather than all becoming nullable as
        // they would for an optional owned type.
        builder.Navigation(e => e.Audit).IsRequired();
    }
}
