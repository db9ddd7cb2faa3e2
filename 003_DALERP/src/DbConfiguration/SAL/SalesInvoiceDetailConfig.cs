/*
 * Maps the sales invoice line entity onto table SalesInvoiceDetails in schema Sal through EF
 * Core's fluent API. Configure declares the key, marks which columns are NOT NULL, and pins
 * decimal columns to shared SQL type constants. It then links each line to its invoice, cost
 * center, store, item and unit, to an optional discount type, and to up to five tax types. Every
 * relationship uses Restrict, so a referenced row cannot be deleted while lines still point at it.
 */
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.INV;
using DAL.ERP.Entities.SAL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration.SAL
{
    public class SalesInvoiceDetailConfig : IEntityTypeConfiguration<SalesInvoiceDetail>
    {
        public void Configure(EntityTypeBuilder<SalesInvoiceDetail> builder)
        {
            builder.ToTable("SalesInvoiceDetails", "Sal");
            // The key is the line's own code, not a composite with SalesInvoiceCode; the invoice
            // link is an ordinary foreign key configured below.
            builder.HasKey(c => c.SalesInvoiceDetailCode);

            // These five foreign key columns are NOT NULL, which also makes their relationships
            // below required: a line cannot be saved without an invoice, cost center, store, item
            // and unit.
            builder.Property(c => c.SalesInvoiceCode).IsRequired();
            builder.Property(c => c.CostCenterChartCode).IsRequired();
            builder.Property(c => c.StoreCode).IsRequired();
            builder.Property(c => c.ItemCardCode).IsRequired();
            builder.Property(c => c.ItemUnitCode).IsRequired();

            // Amounts share one decimal type constant from SharedKernel, so editing that constant
            // changes every column that uses it; rates further down use a different constant.
            builder.Property(c => c.Quantity).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(c => c.Count).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(c => c.UnitPrice).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);

            // Discount type is optional, yet the rate and both discount values stay NOT NULL, so a
            // line without a discount still stores numbers there rather than nulls.
            builder.Property(c => c.DiscountTypeCode).IsRequired(false);
            builder.Property(c => c.DiscountRate).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_04_03);
            builder.Property(c => c.UnitDiscountValue).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(c => c.QuantityDiscountValue).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(c => c.QuantityPrice).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);

            // Only the first tax slot demands a tax type; slots two to five take a null code when
            // unused, but their rate and value columns are NOT NULL in every slot.
            builder.Property(c => c.Tax1TypeCode).IsRequired();
            builder.Property(c => c.Tax1TypeRate).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_04_03);
            builder.Property(c => c.Tax1TypeValue).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);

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
            // Notes may be null, and their length is capped by a shared constant rather than a
            // literal.
            builder.Property(c => c.Notes).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);

            //Relations
            builder.HasOne(r => r.SalesInvoice).WithMany(r => r.SalesInvoiceDetails).HasForeignKey(f => f.SalesInvoiceCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.CostCenterChart).WithMany(r => r.SalesInvoiceDetails).HasForeignKey(f => f.CostCenterChartCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.Store).WithMany(r => r.SalesInvoiceDetails).HasForeignKey(f => f.StoreCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.ItemCard).WithMany(r => r.SalesInvoiceDetails).HasForeignKey(f => f.ItemCardCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.ItemUnit).WithMany(r => r.SalesInvoiceDetails).HasForeignKey(f => f.ItemUnitCode).OnDelete(DeleteBehavior.Restrict);

            // With a nullable DiscountTypeCode this relationship is optional, while Restrict still
            // blocks deleting a discount type that lines use.
            builder.HasOne(r => r.DiscountType).WithMany(r => r.SalesInvoiceDetails).HasForeignKey(f => f.DiscountTypeCode).OnDelete(DeleteBehavior.Restrict);

            // EF Core lets a navigation take part in only one relationship, so each tax slot pairs
            // with its own inverse collection, SalesInvoiceDetails1 through SalesInvoiceDetails5.
            builder.HasOne(r => r.Tax1Type).WithMany(r => r.SalesInvoiceDetails1).HasForeignKey(f => f.Tax1TypeCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.Tax2Type).WithMany(r => r.SalesInvoiceDetails2).HasForeignKey(f => f.Tax2TypeCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.Tax3Type).WithMany(r => r.SalesInvoiceDetails3).HasForeignKey(f => f.Tax3TypeCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.Tax4Type).WithMany(r => r.SalesInvoiceDetails4).HasForeignKey(f => f.Tax4TypeCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.Tax5Type).WithMany(r => r.SalesInvoiceDetails5).HasForeignKey(f => f.Tax5TypeCode).OnDelete(DeleteBehavior.Restrict);
        }
    }
}
