/*
 * Maps item alternatives to Inv.ItemCardAlternative, where each row pairs an item card code with
 * an alternative item card code under its own key.
 */
using DAL.ERP.Entities.INV;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.ERP.DbConfiguration
{
    /// <summary>
    /// ItemCardAlternative Entity Database Configuration Class
    /// </summary>
    public class ItemCardAlternativeConfig : IEntityTypeConfiguration<Entities.INV.ItemCardAlternative>
    {
        #region Methods
        public void Configure(EntityTypeBuilder<Entities.INV.ItemCardAlternative> builder)
        {
            builder.ToTable("ItemCardAlternative", "Inv");

            builder.HasKey(c => c.ItemCardAlternativeCode);

            // Both codes are required, so a row cannot exist with either side missing.
            builder.Property(c => c.ItemCardCode).IsRequired();
            builder.Property(c => c.AlternativeItemCardCode).IsRequired();

            #region Relationship Config
            // Only the ItemCard side is configured as a relationship here, and Restrict blocks
            // deleting an item card that still has alternative rows.
            builder.HasOne(r => r.ItemCard)
                       .WithMany(r => r.ItemCardAlternative)
                       .HasForeignKey(f => f.ItemCardCode)
                       .OnDelete(DeleteBehavior.Restrict);

            #endregion
        }
        #endregion
    }
}
