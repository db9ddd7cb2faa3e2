/*
 * Maps the payment term entity to the PaymentTerms table in the Inv schema for Entity Framework
 * Core. Configure runs while the model is built. It sets the key, the length limits on the two
 * name and two description columns, and the defaults for the two flags. It then folds the Audit
 * value into creation and modification columns of the same row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DAL.ERP.Entities.PUR;
using SharedKernel.ERP;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration.PUR
{
    /// <summary>
    /// کلاس پیکربندی مدل شرایط پرداخت
    /// </summary>
    public class PaymentTermConfig : IEntityTypeConfiguration<PaymentTerm>
    {

        #region Implementation of IEntityTypeConfiguration<PaymentTerm>

        /// <summary>
        /// دریافت پیکربندی مدل شرایط پرداخت
        /// </summary>
        public void Configure(EntityTypeBuilder<PaymentTerm> builder)
        {

            builder.ToTable("PaymentTerms", "Inv");

            // PaymentTermCode alone identifies a row, so two payment terms can never share a code.
            builder.HasKey(c => c.PaymentTermCode);

            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
            // Both descriptions are nullable but capped at the shared 500 limit, unlike the
            // required names above.
            builder.Property(c => c.DescriptionEn).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(c => c.DescriptionAr).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);

            // The column default is written to the table. Inserts that leave the column out get
            // active true, while IsDefault falls back to false.
            builder.Property(c => c.IsActive).IsRequired().HasDefaultValue(true);
            builder.Property(c => c.IsDefault).IsRequired().HasDefaultValue(false);

            // Repeated OwnsOne calls return the same ownership builder, so the following lines add
            // to one Audit mapping instead of creating new ones.
            builder.OwnsOne(b => b.Audit);
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).HasColumnName("CreatedBy").IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnName("CreationDate").HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy).HasColumnName("ModifiedBy").IsRequired(false);
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnName("ModificationDate").IsRequired(false).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
            // Marking Audit required keeps it from being treated as an optional dependent, so
            // CreatedBy and CreationDate stay non-nullable columns.
            builder.Navigation(e => e.Audit).IsRequired();
        }

        #endregion

    }
}
