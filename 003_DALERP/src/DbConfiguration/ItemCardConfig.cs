/*
 * Maps item cards to Inv.ItemCard: bilingual names and descriptions, an image column, optional
 * stock-limit fields, four classification links and four accounting links, plus owned audit
 * columns. Every relationship uses Restrict, so the lookup and account records an item points to
 * cannot be deleted while the item still references them.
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
    /// ItemCard Entity Database Configuration Class
    /// </summary>
    public class ItemCardConfig : IEntityTypeConfiguration<ItemCard>
    {
        #region Methods
        public void Configure( EntityTypeBuilder<ItemCard> builder ){
            builder.ToTable("ItemCard", "Inv");

            builder.HasKey( c => c.ItemCardCode);
            // The unique index makes the database reject a second item with an existing
            // ItemCardSerial on insert or update, while ItemCardCode stays the key.
            builder.HasIndex( c => c.ItemCardSerial).IsUnique();

            builder.Property( c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields._250_);
            builder.Property( c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields._250_);

            // Descriptions are required in both languages, each with its own length cap separate
            // from the names.
            builder.Property( c => c.DescriptionEn).IsRequired().HasMaxLength(PropertiesLengthFields._500_);
            builder.Property( c => c.DescriptionAr).IsRequired().HasMaxLength(PropertiesLengthFields._500_);

            // nvarchar(max) leaves the image text unbounded, so no length limit applies to it in
            // this mapping.
            builder.Property(c => c.ItemImage).HasColumnType("nvarchar(max)");

            // These stock-control settings are optional columns, so an item may be saved with any
            // of them empty.
            builder.Property(c => c.ExpireAlarm).IsRequired(false);
            builder.Property(c => c.MinimumUnit).IsRequired(false);
            builder.Property(c => c.MaximumUnit).IsRequired(false);
            builder.Property(c => c.DemandLimit).IsRequired(false);
            builder.Property(c => c.SlackPeriod).IsRequired(false);

            #region Relationship Config
            // Nature, category, group and type each hold many items, and Restrict means a lookup
            // still in use by an item cannot be deleted.
            builder.HasOne(r => r.NatureItem)
                       .WithMany(r => r.ItemCard)
                       .HasForeignKey(f => f.NatureItemCode)
                       .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.ItemCategory)
                       .WithMany(r => r.ItemCard)
                       .HasForeignKey(f => f.ItemCategoryCode)
                       .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.ItemGroup)
                       .WithMany(r => r.ItemCard)
                       .HasForeignKey(f => f.ItemGroupCode)
                       .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.ItemType)
                       .WithMany(r => r.ItemCard)
                       .HasForeignKey(f => f.ItemTypeCode)
                       .OnDelete(DeleteBehavior.Restrict);

            // Each of the four account links is paired with its own inverse collection, so one
            // account record's purchase, purchase-return, sales and sales-return items stay
            // distinct relationships with separate foreign key columns.
            builder.HasOne(r => r.PurchasesAccountsChart)
                       .WithMany(r => r.PurchasesItemCards)
                       .HasForeignKey(f => f.PurchasesAccountsChartCode)
                       .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.PurchasesReturnAccountsChart)
                       .WithMany(r => r.PurchasesReturnItemCards)
                       .HasForeignKey(f => f.PurchasesReturnAccountsChartCode)
                       .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.SalesAccountsChart)
                       .WithMany(r => r.SalesItemCards)
                       .HasForeignKey(f => f.SalesAccountsChartCode)
                       .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.SalesReturnAccountsChart)
                       .WithMany(r => r.SalesReturnItemCards)
                       .HasForeignKey(f => f.SalesReturnAccountsChartCode)
                       .OnDelete(DeleteBehavior.Restrict);

            #endregion

            #region "Owned Types Configs" 
            // Audit fields are stored as columns of ItemCard itself; CreatedBy and CreationDate
            // must be set before saving, while ModificationDate may stay null.
            builder.OwnsOne(b => b.Audit);
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);

            #endregion

        }
        
        #endregion
        
    }
}
