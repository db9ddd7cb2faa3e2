/*
 * Maps barcodes to Inv.ItemCardUnitBarCode, where each row attaches a barcode to a specific item
 * card and unit pair, keyed by its own id.
 */
using DAL.ERP.Entities.INV;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.ERP.DbConfiguration
{
    /// <summary>
    /// ItemCardUnitBarCode Entity Database Configuration Class
    /// </summary>
    public class ItemCardUnitBarCodeConfig : IEntityTypeConfiguration<Entities.INV.ItemCardUnitBarCode>
    {
        #region Methods
        public void Configure(EntityTypeBuilder<Entities.INV.ItemCardUnitBarCode> builder)
        {
            builder.ToTable("ItemCardUnitBarCode", "Inv");

            builder.HasKey(c => c.ItemCardUnitBarCodeId);

            builder.Property(c => c.ItemCardCode).IsRequired();
            builder.Property(c => c.ItemUnitCode).IsRequired();
            // Item card, unit and barcode are all required, so a barcode row is never stored
            // without its item and unit.
            builder.Property(c => c.BarCode).IsRequired();

            #region Relationship Config
            // Restrict on both links blocks deleting an item card or unit while barcode rows still
            // reference it.
            builder.HasOne(r => r.ItemCard)
                       .WithMany(r => r.ItemCardUnitBarCode)
                       .HasForeignKey(f => f.ItemCardCode)
                       .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.ItemUnit)
                       .WithMany(r => r.ItemCardUnitBarCode)
                       .HasForeignKey(f => f.ItemUnitCode)
                       .OnDelete(DeleteBehavior.Restrict);

            #endregion
        }
        #endregion

    }
}
