/*
 * Maps each bill-of-material content row to the Inv.BillMaterialItemContent table, keyed by its
 * own code, and ties it to one item card, one bill of material and one item unit through foreign
 * keys.
 */
using DAL.ERP.Entities.INV;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.ERP.DbConfiguration
{
    /// <summary>
    /// BillMaterialItemContent Entity Database Configuration Class
    /// </summary>
    public class BillMaterialItemContentConfig : IEntityTypeConfiguration<Entities.INV.BillMaterialItemContent>
    {
        #region Methods
        public void Configure(EntityTypeBuilder<Entities.INV.BillMaterialItemContent> builder)
        {
            builder.ToTable("BillMaterialItemContent", "Inv");

            builder.HasKey(c => c.BillMaterialItemContentCode);

            // Quantity is mapped as a non-nullable column, so a content row cannot be saved
            // without it.
            builder.Property(c => c.Quantity).IsRequired();

            #region Relationship Config
            // All three links use Restrict, so deleting an item card, bill of material or unit
            // that still has content rows fails instead of cascading; remove or repoint those rows
            // first.
            builder.HasOne(r => r.ItemCard)
                       .WithMany(r => r.BillMaterialItemContent)
                       .HasForeignKey(f => f.ItemCardCode)
                       .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.BillMaterial)
                       .WithMany(r => r.BillMaterialItemContent)
                       .HasForeignKey(f => f.BillMaterialCode)
                       .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.ItemUnit)
                       .WithMany(r => r.BillMaterialItemContent)
                       .HasForeignKey(f => f.ItemUnitCode)
                       .OnDelete(DeleteBehavior.Restrict);

            #endregion
        }
        #endregion
    }
}
