/*
 * Maps ItemGroup to the Inv.ItemGroup table for Entity Framework Core. It is keyed by
 * ItemGroupCode and has required English and Arabic names capped by the shared length constant. An
 * owned Audit value is stored in the same table.
 */
using DAL.ERP.Entities.INV;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration;

public class ItemGroupConfig : IEntityTypeConfiguration<ItemGroup>
{
    public void Configure(EntityTypeBuilder<ItemGroup> builder)
    {
        builder.ToTable("ItemGroup","Inv");
        
        builder.HasKey(c => c.ItemGroupCode);
        
        builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields._250_);

        builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields._250_);

        // Each later OwnsOne(b => b.Audit) call returns the builder for this same owned type, so
        // the chains below refine its properties rather than adding a second Audit.
        builder.OwnsOne(b => b.Audit);
        
        builder
            .OwnsOne(b => b.Audit)
            .Property(b => b.CreatedBy)
            .IsRequired();

        builder
            .OwnsOne(b => b.Audit)
            .Property(b => b.CreationDate)
            .IsRequired()
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);


        // ModificationDate is left nullable, while CreatedBy and CreationDate must be set before
        // saving.
        builder
            .OwnsOne(b => b.Audit)
            .Property(b => b.ModificationDate)
            .IsRequired(false)
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
    }
}
