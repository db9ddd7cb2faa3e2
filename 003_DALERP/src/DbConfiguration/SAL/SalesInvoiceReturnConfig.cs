/*
 * Maps the SalesInvoiceReturn entity onto the Sal.SalesInvoiceReturns table for Entity Framework
 * Core, which calls Configure while building its model once this configuration is registered. It
 * sets the key, marks each column as required or optional, and applies shared column-type and
 * length constants and database defaults. It links each return to its sales invoice, its currency
 * and up to five tax types, and none of these links cascades on delete. It stores the Audit value
 * inside the same row, under plain column names.
 */
#nullable disable
using DAL.ERP.Entities.SAL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.ERP;

namespace DAL.ERP.DbConfiguration.SAL
{
    public class SalesInvoiceReturnConfig : IEntityTypeConfiguration<SalesInvoiceReturn>
    {
        public void Configure(EntityTypeBuilder<SalesInvoiceReturn> builder)
        {
            builder.ToTable("SalesInvoiceReturns", "Sal");
            // SalesInvoiceReturnCode is the only key, so each return row is identified by that
            // code alone.
            builder.HasKey(c => c.SalesInvoiceReturnCode);

            builder.Property(c => c.SalesInvoiceReturnSerial).IsRequired(true);
            // This column is also the foreign key to the sales invoice configured below, so every
            // return must point at an invoice.
            builder.Property(c => c.SalesInvoiceCode).IsRequired(true);
            builder.Property(c => c.SalesInvoiceReturnDate).IsRequired(true)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDate);
            builder.Property(c => c.DescriptionEn).IsRequired(false)
                .HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(c => c.DescriptionAr).IsRequired(false)
                .HasMaxLength(PropertiesLengthFields._500_);

            // A database default is sent only when EF Core sees the property still at its CLR
            // default on insert, so an unset CurrencyCode is stored as 0 and an unset ExchangeRate
            // as 1.
            builder.Property(c => c.CurrencyCode).IsRequired(true)
                .HasDefaultValue(0);
            builder.Property(c => c.ExchangeRate).IsRequired(true)
                .HasDefaultValue(1)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);

            // Only the first tax slot must name a tax type. Slots two to five may leave the code
            // null, but every slot's value column is still required.
            builder.Property(c => c.Tax1TypeCode).IsRequired(true);
            builder.Property(c => c.Tax1TypeValue).IsRequired(true)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(c => c.Tax2TypeCode).IsRequired(false);
            builder.Property(c => c.Tax2TypeValue).IsRequired(true)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(c => c.Tax3TypeCode).IsRequired(false);
            builder.Property(c => c.Tax3TypeValue).IsRequired(true)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(c => c.Tax4TypeCode).IsRequired(false);
            builder.Property(c => c.Tax4TypeValue).IsRequired(true)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(c => c.Tax5TypeCode).IsRequired(false);
            builder.Property(c => c.Tax5TypeValue).IsRequired(true)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);

            // The discount rate uses a different column-type constant from the money amounts
            // around it, so changing one does not change the others.
            builder.Property(c => c.InvoiceDiscountRate).IsRequired(true)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_04_03);
            builder.Property(c => c.InvoiceDiscountValue).IsRequired(true)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);

            builder.Property(c => c.NetPrice).IsRequired(true)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);

            builder.Property(c => c.TotalPrice).IsRequired(true)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);

            builder.Property(c => c.PaidAmount).IsRequired(true)
                .HasDefaultValue(0)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);

            // Status, StatusDate and StatusBy are all required, so a row cannot be saved without a
            // full status record.
            builder.Property(c => c.Status).IsRequired(true);
            builder.Property(c => c.StatusDate).IsRequired(true)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
            builder.Property(c => c.StatusBy).IsRequired(true);

            // With Restrict, EF Core neither deletes nor nulls the returns. Deleting an invoice
            // that still has returns fails rather than removing them.
            builder.HasOne(r => r.SalesInvoice)
                .WithMany(r => r.SalesInvoiceReturns)
                .HasForeignKey(f => f.SalesInvoiceCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Currency)
                .WithMany(r => r.SalesInvoiceReturns)
                .HasForeignKey(f => f.CurrencyCode)
                .OnDelete(DeleteBehavior.Restrict);

            // Each tax slot pairs with its own inverse collection, from SalesInvoiceReturns1 to
            // SalesInvoiceReturns5. This keeps the five relationships to the tax type separate, so
            // a return found through one slot's collection is not mixed with the others.
            builder.HasOne(r => r.Tax1Type)
                .WithMany(r => r.SalesInvoiceReturns1)
                .HasForeignKey(f => f.Tax1TypeCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Tax2Type)
                .WithMany(r => r.SalesInvoiceReturns2)
                .HasForeignKey(f => f.Tax2TypeCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Tax3Type)
                .WithMany(r => r.SalesInvoiceReturns3)
                .HasForeignKey(f => f.Tax3TypeCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Tax4Type)
                .WithMany(r => r.SalesInvoiceReturns4)
                .HasForeignKey(f => f.Tax4TypeCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Tax5Type)
                .WithMany(r => r.SalesInvoiceReturns5)
                .HasForeignKey(f => f.Tax5TypeCode)
                .OnDelete(DeleteBehavior.Restrict);

            // Repeated OwnsOne calls reuse the same ownership, so the lines after this only refine
            // the owned Audit properties.
            builder.OwnsOne(b => b.Audit);
            // HasColumnName replaces the default prefixed owned-column names with plain column
            // names.
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired(true).HasColumnName("CreatedBy");
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).IsRequired(true)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("CreationDate");
            builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy).IsRequired(false).HasColumnName("ModifiedBy");
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).IsRequired(false)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("ModificationDate");
            // Making the owned navigation required means the Audit value must be present when a
            // return is saved, and its required columns are not made nullable.
            builder.Navigation(e => e.Audit).IsRequired(true);
        }
    }
}
