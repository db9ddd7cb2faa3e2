/*
 * Maps each purchase-invoice line to the PurchasesInvoiceDetails table in the Inv schema, keyed by
 * PurchasesInvoiceDetailCode. Configure marks which columns must be non-null and gives every
 * quantity, price, rate and tax figure a shared decimal column type from PropertiesDataTypeSQL. It
 * also links the line to its invoice, cost center, store, item, unit and up to five tax types, all
 * with Restrict delete.
 */
using DAL.ERP.Entities.PUR;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration.PUR
{
    public class PurchasesInvoiceDetailConfig : IEntityTypeConfiguration<PurchasesInvoiceDetail>
    {
        public void Configure(EntityTypeBuilder<PurchasesInvoiceDetail> builder)
        {
            builder.ToTable("PurchasesInvoiceDetails", "Inv");

            builder.HasKey(c => c.PurchasesInvoiceDetailCode);

            // IsRequired() makes these key columns NOT NULL, so a line cannot be saved without an
            // invoice, cost center, store, item and unit, and the matching relationships below
            // become required.
            builder.Property(c => c.PurchasesInvoiceCode).IsRequired();
            builder.Property(c => c.CostCenterChartCode).IsRequired();
            builder.Property(c => c.StoreCode).IsRequired();
            builder.Property(c => c.ItemCardCode).IsRequired();
            builder.Property(c => c.ItemUnitCode).IsRequired();
            // Quantities and amounts use DataTypeDecimal_18_04, while DiscountRate and each
            // TaxNTypeRate use DataTypeDecimal_04_03, so changing either constant changes every
            // column that shares it.
            builder.Property(c => c.Quantity).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(c => c.Count).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(c => c.UnitPrice).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(c => c.DiscountRate).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_04_03);
            builder.Property(c => c.UnitDiscountValue).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(c => c.QuantityDiscountValue).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(c => c.QuantityPrice).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(c => c.AdditionalCosts).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            // Only the first tax is mandatory: Tax1TypeCode is NOT NULL, while the codes for taxes
            // 2 to 5 are declared optional.
            builder.Property(c => c.Tax1TypeCode).IsRequired();
            builder.Property(c => c.Tax1TypeRate).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_04_03);
            builder.Property(c => c.Tax1TypeValue).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            // IsRequired(false) leaves this code nullable, which makes the Tax2Type link optional,
            // but the matching rate and value stay NOT NULL, so they must be stored even when
            // there is no second tax.
            builder.Property(c => c.Tax2TypeCode).IsRequired(false);
            builder.Property(c => c.Tax2TypeRate).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_04_03);
            builder.Property(c => c.Tax2TypeValue).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(c => c.Tax3TypeCode).IsRequired(false);
            builder.Property(c => c.Tax3TypeRate).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_04_03);
            builder.Property(c => c.Tax3TypeValue).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(c => c.Tax4TypeCode).IsRequired(false);
            builder.Property(c => c.Tax4TypeRate).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_04_03);
            builder.Property(c => c.Tax4TypeValue).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(c => c.Tax5TypeCode).IsRequired(false);
            builder.Property(c => c.Tax5TypeRate).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_04_03);
            builder.Property(c => c.Tax5TypeValue).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(c => c.TotalPrice).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            // Notes may be null, and when present its length is capped by
            // PropertiesLengthFields._500_.
            builder.Property(c => c.Notes).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);

            // With Restrict, deleting an invoice that still has lines is refused instead of
            // cascading, so its lines must be removed first.
            builder.HasOne(r => r.PurchasesInvoice).WithMany(r => r.PurchasesInvoiceDetails).HasForeignKey(f => f.PurchasesInvoiceCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.CostCenterChart).WithMany(r => r.PurchasesInvoiceDetails).HasForeignKey(f => f.CostCenterChartCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.Store).WithMany(r => r.PurchasesInvoiceDetails).HasForeignKey(f => f.StoreCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.ItemCard).WithMany(r => r.PurchasesInvoiceDetails).HasForeignKey(f => f.ItemCardCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.ItemUnit).WithMany(r => r.PurchasesInvoiceDetails).HasForeignKey(f => f.ItemUnitCode).OnDelete(DeleteBehavior.Restrict);
            // Each tax slot has its own inverse collection, PurchasesInvoiceDetails1 to 5, because
            // in EF Core a navigation can serve only one relationship.
            builder.HasOne(r => r.Tax1Type).WithMany(r => r.PurchasesInvoiceDetails1).HasForeignKey(f => f.Tax1TypeCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.Tax2Type).WithMany(r => r.PurchasesInvoiceDetails2).HasForeignKey(f => f.Tax2TypeCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.Tax3Type).WithMany(r => r.PurchasesInvoiceDetails3).HasForeignKey(f => f.Tax3TypeCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.Tax4Type).WithMany(r => r.PurchasesInvoiceDetails4).HasForeignKey(f => f.Tax4TypeCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.Tax5Type).WithMany(r => r.PurchasesInvoiceDetails5).HasForeignKey(f => f.Tax5TypeCode).OnDelete(DeleteBehavior.Restrict);

        }
    }
}
