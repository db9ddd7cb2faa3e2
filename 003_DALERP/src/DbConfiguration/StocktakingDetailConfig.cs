/*
 * Maps stocktaking lines to Inv.StocktakingDetail. Each row belongs to one StocktakingMaster and
 * references one item and one unit. It stores a book balance, an actual balance and a difference,
 * all required, plus an optional expiry date.
 */
using DAL.ERP.Entities.INV;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration;

public class StocktakingDetailConfig : IEntityTypeConfiguration<StocktakingDetail>
{
    public void Configure(EntityTypeBuilder<StocktakingDetail> builder)
    {
        builder.ToTable("StocktakingDetail","Inv");
        
        builder.HasKey(sd => sd.StocktakingDetailCode);
        
        builder.Property(sd => sd.StocktakingMasterCode).IsRequired();

        builder.Property(sd => sd.ItemCode).IsRequired();

        builder.Property(sd => sd.UnitCode).IsRequired();

        // Uses the shared date column type rather than the date-time type used for audit stamps,
        // and may be null.
        builder
            .Property(sd => sd.ExpireDate)
            .IsRequired(false)
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDate);

        builder.Property(sd => sd.BookBalance).IsRequired();

        builder.Property(sd => sd.ActualBalance).IsRequired();

        builder.Property(sd => sd.Difference).IsRequired();

        // All three relationships use Restrict, so deleting a master, item or unit that still has
        // detail rows is refused instead of cascading; the detail rows must be removed first.
        builder
            .HasOne(r => r.StocktakingMaster)
            .WithMany(r => r.StocktakingDetails)
            .HasForeignKey(f => f.StocktakingMasterCode)
            .OnDelete(DeleteBehavior.Restrict);

        builder
            .HasOne(r => r.Item)
            .WithMany(r => r.StocktakingDetails)
            .HasForeignKey(f => f.ItemCode)
            .OnDelete(DeleteBehavior.Restrict);

        builder
            .HasOne(r => r.Unit)
            .WithMany(r => r.StocktakingDetails)
            .HasForeignKey(f => f.UnitCode)
            .OnDelete(DeleteBehavior.Restrict);

    }
}
