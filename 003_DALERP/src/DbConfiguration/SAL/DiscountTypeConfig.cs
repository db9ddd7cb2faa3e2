/*
 * Maps the DiscountType entity to the Sal.DiscountTypes table for Entity Framework Core. It sets
 * the key, a unique index on SerialNo, text lengths, decimal column types and database defaults.
 * Audit data is an owned type stored in the same table under fixed column names.
 */
using DAL.ERP.Entities.SAL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.ERP.DbConfiguration.SAL
{
    public class DiscountTypeConfig : IEntityTypeConfiguration<DiscountType>
    {
        public void Configure(EntityTypeBuilder<DiscountType> builder)
        {
            builder.ToTable("DiscountTypes", "Sal");

            // DiscountTypeCode is the primary key. SerialNo is a separate value kept unique by its
            // own index, so inserting or updating two rows with the same SerialNo fails in the
            // database.
            builder.HasKey(c => c.DiscountTypeCode);

            builder.HasIndex(c => c.SerialNo).IsUnique();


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
            // The database fills in true when a row is inserted without a value for IsActive;
            // IsDefault below falls back to false the same way.
            builder.Property(c => c.IsActive)
                  .IsRequired(true)
                  .HasDefaultValue(true);
            builder.Property(c => c.IsDefault)
                  .IsRequired(true)
                  .HasDefaultValue(false);
            // Value and Rate take different decimal column types from PropertiesDataTypeSQL, so
            // their precision and scale are set there, and changing those constants changes the
            // schema.
            builder.Property(c => c.Value)
                .IsRequired(true)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(c => c.Rate)
            .IsRequired(true)
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_04_03);

            // The first OwnsOne registers Audit as an owned type stored in this table. Each later
            // OwnsOne call returns the builder for the same ownership, so those chains only add
            // column settings. HasColumnName replaces the Audit_ prefix that EF would otherwise
            // give these columns.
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
            // Making the owned navigation required tells EF that Audit is always present, so a row
            // whose nullable ModifiedBy and ModificationDate are null still loads with a non-null
            // Audit.
            builder.Navigation(e => e.Audit).IsRequired(true);
        }
    }
}
