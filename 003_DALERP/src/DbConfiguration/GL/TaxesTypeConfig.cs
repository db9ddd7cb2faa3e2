/*
 * Maps TaxesType to Acc.TaxesType, with TaxesTypeCode as the key. It requires both names and the
 * tax rate, and gives defaults to the flags and effects for purchase and sales invoices. Each tax
 * type links to an account with delete restricted, and Audit is stored in the same table.
 */
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.ERP;

namespace DAL.ERP.DbConfiguration.GL;

public class TaxesTypeConfig : IEntityTypeConfiguration<TaxesType>
{
    public void Configure(EntityTypeBuilder<TaxesType> builder)
    {
        builder.ToTable("TaxesType", "Acc");

        builder.HasKey(c => c.TaxesTypeCode);

        builder.Property(c => c.Name)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields.NameMaxLength);

        builder.Property(c => c.Arabic_Name)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

        // TaxRate is required and has no database default, so it must be set on every insert.
        builder.Property(c => c.TaxRate)
            .IsRequired();

        builder.Property(c => c.IsVisible).IsRequired().HasDefaultValue(true);

        // Each invoice side has a pair of settings: a flag that defaults to false and an effect
        // number that defaults to 0. The database fills these in when EF leaves them out of the
        // INSERT.
        builder.Property(c => c.IsShownInPurchasingInvoice).IsRequired().HasDefaultValue(false);

        builder.Property(c => c.EffectOnPurchasingInvoice).IsRequired().HasDefaultValue(0);

        builder.Property(c => c.IsShownInSalesInvoice).IsRequired().HasDefaultValue(false);

        builder.Property(c => c.EffectOnSalesInvoice).IsRequired().HasDefaultValue(0);



    // An account that any tax type still refers to cannot be deleted.
    builder.HasOne(d => d.AccountsChartNavigation)
        .WithMany(r => r.TaxesTypes)
        .HasForeignKey(d => d.AccountsChartCode)
        .OnDelete(DeleteBehavior.Restrict);

        // Audit columns are stored in TaxesType; CreatedBy and CreationDate are required, and
        // ModificationDate stays null until it is set.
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
    }
}
