/*
 * Maps sales quotation headers to table SalesQuotations in schema Sal. Each quotation must name a
 * customer and a payment term, may name a price list, and records its status with when and by whom
 * it was set, plus owned audit columns in the same table.
 */
using DAL.ERP.Entities;
using DAL.ERP.Entities.PUR;
using DAL.ERP.Entities.SAL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.ERP.DbConfiguration.SAL
{
    public class SalesQuotationConfig : IEntityTypeConfiguration<SalesQuotation>
    {
        public void Configure(EntityTypeBuilder<SalesQuotation> builder)
        {

            builder.ToTable("SalesQuotations", "Sal");

            builder.HasKey(c => c.SalesQuotationCode);

            // Uses the shared date column type, while StatusDate below uses the date-time type.
            builder.Property(c => c.SalesQuotationDate).IsRequired()
               .HasColumnType(PropertiesDataTypeSQL.DataTypeDate);


            builder.Property(c => c.CustomerCode).IsRequired();

            builder.Property(c => c.PaymentTermCode).IsRequired();

            // Optional, so a quotation can exist without a price list; the price list relationship
            // below follows this nullability.
            builder.Property(c => c.PriceListCode).IsRequired(false);

            builder.Property(c => c.Notes).HasMaxLength(PropertiesLengthFields._1000_);

            builder.Property(c => c.Status).IsRequired();

            builder.Property(c => c.StatusDate).IsRequired()
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

            builder.Property(c => c.StatusBy).IsRequired();


            // العلاقات
            builder.HasOne(r => r.Customer)
                .WithMany(r => r.SalesQuotations)
                .HasForeignKey(f => f.CustomerCode)
                .OnDelete(DeleteBehavior.Restrict);


            // As with the customer link above, Restrict means a payment term still referenced by a
            // quotation cannot be deleted.
            builder.HasOne(r => r.PaymentTerm)
                .WithMany(r => r.SalesQuotations)
                .HasForeignKey(f => f.PaymentTermCode)
                .OnDelete(DeleteBehavior.Restrict);


            // Restrict also holds for this optional link: deleting a referenced price list is
            // refused instead of clearing PriceListCode.
            builder.HasOne(r => r.PriceList)
                .WithMany(r => r.SalesQuotations)
                .HasForeignKey(f => f.PriceListCode)
                .OnDelete(DeleteBehavior.Restrict);



            // Same owned Audit mapping as the other header tables: columns keep plain names, and
            // only the modification pair is nullable.
            builder.OwnsOne(b => b.Audit, b =>
            {
                b.Property(b => b.CreatedBy)
                 .HasColumnName("CreatedBy")
                 .IsRequired();

                b.Property(b => b.CreationDate)
                 .HasColumnName("CreationDate")
                 .IsRequired()
                 .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

                b.Property(b => b.ModifiedBy)
                 .HasColumnName("ModifiedBy")
                 .IsRequired(false);

                b.Property(b => b.ModificationDate)
                 .HasColumnName("ModificationDate")
                 .IsRequired(false)
                 .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
            });



            builder.Navigation(e => e.Audit).IsRequired();

        }
    }
}
