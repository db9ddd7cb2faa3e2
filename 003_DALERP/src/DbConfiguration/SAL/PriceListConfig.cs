/*
 * Maps PriceList to the Sal.PriceLists table for EF Core. It uses the same name, description,
 * IsActive and audit column layout as the discount types, but has no unique serial index and no
 * amount columns.
 */
using DAL.ERP.Entities.SAL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.ERP.DbConfiguration.SAL
{
    public class PriceListConfig : IEntityTypeConfiguration<PriceList>
    {
        public void Configure(EntityTypeBuilder<PriceList> builder)
        {
            builder.ToTable("PriceLists", "Sal");

            // PriceListCode is the only key, and no other column is indexed here, so this
            // configuration puts no uniqueness rule on names.
            builder.HasKey(c => c.PriceListCode);

            // Name and Arabic_Name are non-nullable columns limited by the shared length
            // constants; the descriptions are nullable and capped by PropertiesLengthFields._500_.
            builder.Property(c => c.Name)
                  .IsRequired(true)
                  .HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name)
                  .IsRequired(true)
                  .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
            builder.Property(c => c.DescriptionEn)
                  .IsRequired(false)
                  .HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(c => c.DescriptionAr)
                  .IsRequired(false)
                   .HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(c => c.IsActive)
                  .IsRequired(true)
                  .HasDefaultValue(true);

            // Audit fields are owned by PriceList and share its table. CreatedBy and CreationDate
            // are NOT NULL, while ModifiedBy and ModificationDate may be null.
            builder.OwnsOne(b => b.Audit);
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).HasColumnName("CreatedBy").IsRequired(true);
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate)
                   .HasColumnName("CreationDate")
                   .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                   .IsRequired(true);
            builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy).HasColumnName("ModifiedBy").IsRequired(false);

            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate)
                   .HasColumnName("ModificationDate")
                   .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                   .IsRequired(false);
            // With the navigation marked required, EF always materializes Audit on load, even when
            // the nullable audit columns are null.
            builder.Navigation(e => e.Audit).IsRequired(true);
        }
    }
}
