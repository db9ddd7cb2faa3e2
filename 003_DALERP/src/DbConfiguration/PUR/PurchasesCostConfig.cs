/*
 * Maps the purchase cost entity to the PurchasesCosts table in the Inv schema for Entity Framework
 * Core. It follows the same pattern as the other purchase configurations: a code key,
 * length-limited names and descriptions, and flags with database defaults. Each cost is also tied
 * to one account-chart row through AccountsChartCode. Audit data is stored as owned columns in the
 * same table rather than in a separate table.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DAL.ERP.Entities.PUR;
using SharedKernel.ERP;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration.PUR
{
    /// <summary>
    /// کلاس پیکربندی مدل هزینه خرید
    /// </summary>
    public class PurchasesCostConfig : IEntityTypeConfiguration<PurchasesCost>
    {

        #region Implementation of IEntityTypeConfiguration<PurchasesCost>

        /// <summary>
        /// دریافت پیکربندی مدل هزینه خرید
        /// </summary>
        public void Configure(EntityTypeBuilder<PurchasesCost> builder)
        {

            builder.ToTable("PurchasesCosts", "Inv");

            // PurchasesCostCode is the primary key, so each cost code must be unique.
            builder.HasKey(c => c.PurchasesCostCode);

            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
            builder.Property(c => c.DescriptionEn).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(c => c.DescriptionAr).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);

            // The foreign key to the account chart is required, so a cost cannot be saved without
            // an account code.
            builder.Property(c => c.AccountsChartCode).IsRequired();
            builder.Property(c => c.IsActive).IsRequired().HasDefaultValue(true);
            builder.Property(c => c.IsDefault).IsRequired().HasDefaultValue(false);

            // Each cost points to one account-chart entry, and that entry lists its costs in
            // PurchasesCosts. With Restrict, deleting an account that still has costs fails in the
            // database instead of removing or orphaning those costs.
            builder.HasOne(d => d.AccountChartNavigation)
                .WithMany(r => r.PurchasesCosts)
                .HasForeignKey(d => d.AccountsChartCode)
                .OnDelete(DeleteBehavior.Restrict);

            // The owned Audit gets explicit column names, so these columns are named CreatedBy and
            // so on rather than taking EF's default owned-property names.
            builder.OwnsOne(b => b.Audit);
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).HasColumnName("CreatedBy").IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnName("CreationDate").HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy).HasColumnName("ModifiedBy").IsRequired(false);
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnName("ModificationDate").IsRequired(false).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
            // Requiring the Audit navigation makes every saved cost carry audit values, which
            // matches the non-nullable creation columns.
            builder.Navigation(e => e.Audit).IsRequired();
        }

        #endregion

    }
}
