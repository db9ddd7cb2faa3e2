/*
 * Maps stocktaking headers to Inv.StocktakingMaster. Each header has a required date and a
 * required store. Its StocktakingDetails collection is the other side of the relationship
 * configured in the detail mapping.
 */
using DAL.ERP.Entities.INV;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration;

public class StocktakingMasterConfig : IEntityTypeConfiguration<StocktakingMaster>
{
    public void Configure(EntityTypeBuilder<StocktakingMaster> builder)
    {
        builder.ToTable("StocktakingMaster", "Inv");

        builder.HasKey(c => c.StocktakingMasterCode);

        builder
            .Property(c => c.StocktakingDate)
            .IsRequired()
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDate);

        builder
            .Property(c => c.StoreCode)
            .IsRequired();

        // Restrict blocks deleting a store while any stocktaking header still points to it.
        builder
            .HasOne(r => r.Store)
            .WithMany(r => r.StocktakingMasters)
            .HasForeignKey(f => f.StoreCode)
            .OnDelete(DeleteBehavior.Restrict);

        // Only CreatedBy and CreationDate of the owned Audit are configured here, and both are
        // required.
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
    }
    
}
