/*
 * Maps purchase orders to the PurchasesOrders table in the Inv schema. Configure requires a
 * supplier, currency, status and both dates, and leaves the status tracking fields optional. It
 * maps Audit as an owned type stored in the same table. Deleting a supplier or currency is
 * restricted while orders refer to them.
 */
using DAL.ERP.Entities;
using DAL.ERP.Entities.PUR;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration.PUR
{
    public class PurchasesOrderConfig : IEntityTypeConfiguration<PurchasesOrder>
    {
        public void Configure(EntityTypeBuilder<PurchasesOrder> builder)
        {
            // Table & Schema Mapping
            builder.ToTable("PurchasesOrders", "Inv");

            // Primary Key
            builder.HasKey(c => c.PurchasesOrderCode);

            // Properties

            builder.Property(c => c.SupplierCode).IsRequired();

            builder.Property(c => c.PurchasesOrderDate)
                  .HasColumnType(PropertiesDataTypeSQL.DataTypeDate)
                  .IsRequired();

            builder.Property(c => c.ShipmentDate)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDate)
                .IsRequired();


            builder.Property(c => c.Notes)
          .HasColumnType("nvarchar(max)");

            // Both codes are optional columns, and this file configures no relationship for them.
            builder.Property(c => c.ConslidatedPurchasesRequestCode).IsRequired(false);
            builder.Property(c => c.PurchasesQuotationCode).IsRequired(false);

            // When CurrencyCode holds its CLR default, EF leaves it out of the insert and the
            // database default of 0 applies, which must still match an existing Currency row.
            builder.Property(c => c.CurrencyCode).HasDefaultValue(0).IsRequired();

            builder.Property(c => c.Status).IsRequired();

            builder.Property(c => c.StatusDate)
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
            .IsRequired(false);

            builder.Property(c => c.StatusBy).IsRequired(false);

            builder.Property(c => c.StatusComment)
                .HasMaxLength(PropertiesLengthFields._500_)
                .IsRequired(false);

            // Relationships

            builder.HasOne(r => r.Supplier)
           .WithMany(r => r.PurchasesOrders)
           .HasForeignKey(f => f.SupplierCode)
           .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Currency)
               .WithMany(r => r.PurchasesOrders)
               .HasForeignKey(f => f.CurrencyCode)
               .OnDelete(DeleteBehavior.Restrict);

            // Each OwnsOne call returns the builder for the same Audit navigation, so the later
            // calls refine one owned type; its columns sit in PurchasesOrders, prefixed Audit_ by
            // default.
            builder.OwnsOne(b => b.Audit);
            builder
                .OwnsOne(b => b.Audit)
                .Property(c => c.CreatedBy)
                .IsRequired();
            builder
                .OwnsOne(b => b.Audit)
                .Property(c => c.CreationDate)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .IsRequired();
            builder
                .OwnsOne(b => b.Audit)
                .Property(c => c.ModificationDate)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .IsRequired(false);

        }
    }


}
