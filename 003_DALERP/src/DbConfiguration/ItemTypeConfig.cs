/*
 * Maps ItemType to Inv.ItemType with ItemTypeCode as the primary key. It configures required,
 * length-capped English and Arabic names and an owned Audit value whose columns are stored
 * alongside the row.
 */
using DAL.ERP.Entities.INV;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration;

public class ItemTypeConfig : IEntityTypeConfiguration<ItemType>
{
    public void Configure(EntityTypeBuilder<ItemType> builder)
    {
        builder.ToTable("ItemType","Inv");
        
        builder.HasKey(c => c.ItemTypeCode);
        
        builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields._250_);

        builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields._250_);

        // Repeating OwnsOne on the same navigation reuses one owned-type configuration; only the
        // properties set in each chain differ.
        builder.OwnsOne(b => b.Audit);
        
        builder
            .OwnsOne(b => b.Audit)
            .Property(b => b.CreatedBy)
            .IsRequired();

        // Audit timestamps use the shared date-time column type, and only ModificationDate may be
        // null.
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
