/*
 * Maps the units an item card can be handled in to Inv.ItemCardUnit, linking item cards and item
 * units, with a required IsDefault flag on every row.
 */
using DAL.ERP.Entities.INV;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.ERP.DbConfiguration
{
    /// <summary>
    /// ItemCardUnit Entity Database Configuration Class
    /// </summary>
    public class ItemCardUnitConfig : IEntityTypeConfiguration<Entities.INV.ItemCardUnit>
    {
        #region Methods
        public void Configure(EntityTypeBuilder<Entities.INV.ItemCardUnit> builder)
        {
            builder.ToTable("ItemCardUnit", "Inv");

            builder.HasKey(c => c.ItemCardUnitCode);

            builder.Property(c => c.ItemCardCode).IsRequired();
            builder.Property(c => c.ItemUnitCode).IsRequired();
            // IsDefault must be set for each row; nothing in this mapping limits how many of one
            // item's units carry it.
            builder.Property(c => c.IsDefault).IsRequired();

            #region Relationship Config
            // Restrict on both links stops an item card or unit from being deleted while it is
            // still assigned here.
            builder.HasOne(r => r.ItemCard)
                       .WithMany(r => r.ItemCardUnit)
                       .HasForeignKey(f => f.ItemCardCode)
                       .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.ItemUnit)
                       .WithMany(r => r.ItemCardUnit)
                       .HasForeignKey(f => f.ItemUnitCode)
                       .OnDelete(DeleteBehavior.Restrict);

            #endregion
        }
        #endregion

    }
}
