/*
 * Maps item categories to Inv.ItemCategory with required, length-capped English and Arabic names
 * and owned audit columns kept in the same table.
 */
using DAL.ERP.Entities.INV;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.ERP;

namespace DAL.ERP.DbConfiguration
{
    /// <summary>
    /// ItemCategory Entity Database Configuration Class
    /// </summary>
    public class ItemCategoryConfig : IEntityTypeConfiguration<ItemCategory>
    {
        #region Methods
        public void Configure(EntityTypeBuilder<ItemCategory> builder)
        {
            builder.ToTable("ItemCategory", "Inv");

            // ItemCategoryCode is the key that item cards reference, and their Restrict link
            // blocks deleting a category that is still in use.
            builder.HasKey(c => c.ItemCategoryCode);

            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields._250_);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields._250_);

            #region "Owned Types Configs" 
            // Audit properties become columns of this table; CreatedBy and CreationDate are
            // required, while ModificationDate is nullable.
            builder.OwnsOne(b => b.Audit);
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);

            #endregion


        }
        #endregion
    }
}
