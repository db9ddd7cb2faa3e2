/*
 * Maps ItemUnit to Inv.ItemUnit, keyed by ItemUnitCode. It has two required names limited by the
 * shared length constant and an owned Audit value mapped into the same table.
 */
using DAL.ERP.Entities.INV;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration;

public class ItemUnitConfig : IEntityTypeConfiguration<ItemUnit>
{
    public void Configure(EntityTypeBuilder<ItemUnit> builder)
    {
        builder.ToTable("ItemUnit","Inv");
        
        builder.HasKey(c => c.ItemUnitCode);
        
        builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields._250_);

        builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields._250_);

        
        // The chains below call OwnsOne again for the same Audit navigation, which configures this
        // one owned type rather than creating another.
        builder.OwnsOne(b => b.Audit);
        
        builder
            .OwnsOne(b => b.Audit)
            .Property(b => b.CreatedBy)
            .IsRequired();

        // CreationDate is required and typed as date-time; ModificationDate below is optional, so
        // an unmodified row can be saved with it empty.
        builder
            .OwnsOne(b => b.Audit)
            .Property(b => b.CreationDate)
            .IsRequired()
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);


        builder
            .OwnsOne(b => b.Audit)
            .Property(b => b.ModificationDate)
            .IsRequired(false)
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
    }
}
