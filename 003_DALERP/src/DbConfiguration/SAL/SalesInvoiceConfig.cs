/*
 * Tells EF Core how a sales invoice header is stored: its table and key, which columns may be
 * null, decimal and date column types, database defaults, eleven foreign keys and the owned audit
 * block. These settings shape the generated migrations and the SQL EF emits for this entity. The
 * five tax slots repeat one pattern, where the code is required only in the first slot and the
 * value is required in every slot.
 */
using DAL.ERP.Entities.SAL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.ERP;

namespace DAL.ERP.DbConfiguration.SAL
{
    /// <summary>
    /// Maps sales invoice headers into Sal.SalesInvoices; every link uses Restrict, so referenced
    /// rows cannot be deleted while an invoice points at them.
    /// </summary>
    public class SalesInvoiceConfig : IEntityTypeConfiguration<SalesInvoice>
    {
        public void Configure(EntityTypeBuilder<SalesInvoice> builder)
        {
            builder.ToTable("SalesInvoices", "Sal");
            builder.HasKey(c => c.SalesInvoiceCode);

            builder.Property(c => c.SalesInvoiceSerial).IsRequired(true);
            // An invoice may exist without a sales order or a price list. These nullable keys make
            // the SalesOrder and PriceList relationships below optional, so either navigation can
            // load as null.
            builder.Property(c => c.SalesOrderCode).IsRequired(false);
            builder.Property(c => c.PriceListCode).IsRequired(false);
            // Customer, cost center and payment term are mandatory on every invoice, so their
            // relationships below are required.
            builder.Property(c => c.CustomerCode).IsRequired(true);
            builder.Property(c => c.CostCenterChartCode).IsRequired(true);
            builder.Property(c => c.PaymentTermCode).IsRequired(true);
            builder.Property(c => c.SalesInvoiceDate).IsRequired(true)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDate);
            // EF does not check the length when saving. A longer description is rejected by the
            // database once it exceeds the column width.
            builder.Property(c => c.DescriptionEn).IsRequired(false)
                .HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(c => c.DescriptionAr).IsRequired(false)
                .HasMaxLength(PropertiesLengthFields._500_);

            // A database default applies only when EF leaves the column out of the INSERT, and EF
            // does that while the property still holds its CLR default. An ExchangeRate left at 0
            // is therefore stored as 1, and a CurrencyCode left at 0 is stored as 0.
            builder.Property(c => c.CurrencyCode).IsRequired(true)
                .HasDefaultValue((byte)0);
            builder.Property(c => c.ExchangeRate).IsRequired(true)
                .HasDefaultValue(1)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);

            // Only the first tax slot needs a tax type, and slots 2 to 5 may have no code. Every
            // value column stays required, so an invoice with no second tax still stores a
            // Tax2TypeValue.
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

            builder.Property(c => c.InvoiceItemsDiscountValue).IsRequired(true)
                .HasDefaultValue(0)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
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

            // Status, the time it was set and the user who set it are all required, so every saved
            // invoice carries a status stamp from its first insert.
            builder.Property(c => c.Status).IsRequired(true);
            builder.Property(c => c.StatusDate).IsRequired(true)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
            builder.Property(c => c.StatusBy).IsRequired(true);

            // Sales orders and price lists are optional parents. With Restrict, deleting an order
            // or list that still has invoices fails instead of setting the invoices' keys to null.
            builder.HasOne(r => r.SalesOrder)
                .WithMany(r => r.SalesInvoices)
                .HasForeignKey(f => f.SalesOrderCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.PriceList)
                .WithMany(r => r.SalesInvoices)
                .HasForeignKey(f => f.PriceListCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Customer)
                .WithMany(r => r.SalesInvoices)
                .HasForeignKey(f => f.CustomerCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.CostCenterChart)
                .WithMany(r => r.SalesInvoices)
                .HasForeignKey(f => f.CostCenterChartCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.PaymentTerm)
                .WithMany(r => r.SalesInvoices)
                .HasForeignKey(f => f.PaymentTermCode)
                .OnDelete(DeleteBehavior.Restrict);

            // The CurrencyCode default of 0 must match an existing currency row, or the insert
            // fails this foreign key.
            builder.HasOne(r => r.Currency)
                .WithMany(r => r.SalesInvoices)
                .HasForeignKey(f => f.CurrencyCode)
                .OnDelete(DeleteBehavior.Restrict);

            // Each tax slot maps to its own inverse collection on the tax type, so the five
            // relationships stay distinct.
            builder.HasOne(r => r.Tax1Type)
                .WithMany(r => r.SalesInvoices1)
                .HasForeignKey(f => f.Tax1TypeCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Tax2Type)
                .WithMany(r => r.SalesInvoices2)
                .HasForeignKey(f => f.Tax2TypeCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Tax3Type)
                .WithMany(r => r.SalesInvoices3)
                .HasForeignKey(f => f.Tax3TypeCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Tax4Type)
                .WithMany(r => r.SalesInvoices4)
                .HasForeignKey(f => f.Tax4TypeCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Tax5Type)
                .WithMany(r => r.SalesInvoices5)
                .HasForeignKey(f => f.Tax5TypeCode)
                .OnDelete(DeleteBehavior.Restrict);

            // Audit is an owned type stored in this table under the plain column names.
            builder.OwnsOne(b => b.Audit, b =>
            {
                // The creation fields are required. ModifiedBy and ModificationDate are nullable,
                // so a row that was never modified leaves them empty.
                b.Property(b => b.CreatedBy).IsRequired(true).HasColumnName("CreatedBy");
                b.Property(b => b.CreationDate).IsRequired(true).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("CreationDate");
                b.Property(b => b.ModifiedBy).IsRequired(false).HasColumnName("ModifiedBy");
                b.Property(b => b.ModificationDate).IsRequired(false).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("ModificationDate");
            });
            // Marking the owned navigation required makes EF treat the Audit columns as always
            // present. Saving an invoice whose Audit is null fails instead of storing nulls.
            builder.Navigation(e => e.Audit).IsRequired(true);
        }
    }
}
