/*
 * Maps purchase-return detail lines to the PurchasesInvoiceReturnDetails table in the Inv schema
 * for Entity Framework Core. Configure sets the key and makes the reference codes and numeric
 * columns required, with shared SQL decimal types. It links each line to its return header, cost
 * center, store, item, unit and up to five tax types. Every relationship uses Restrict, so a
 * referenced row can't be deleted through a cascade while detail lines still point at it.
 */
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.INV;
using DAL.ERP.Entities.PUR;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;
using System;

namespace DAL.ERP.DbConfiguration.PUR
{
    public class PurchasesInvoiceReturnDetailConfig : IEntityTypeConfiguration<PurchasesInvoiceReturnDetail>
    {
        /// <summary>
        /// EF Core calls this while it builds the model; the method describes the schema only and
        /// reads or writes no data.
        /// </summary>
        public void Configure(EntityTypeBuilder<PurchasesInvoiceReturnDetail> builder)
        {
            // Table & Schema Mapping
            builder.ToTable("PurchasesInvoiceReturnDetails", "Inv");

            // Primary Key
            builder.HasKey(c => c.PurchasesInvoiceReturnDetailCode);

            // Properties
            builder.Property(c => c.PurchasesInvoiceReturnCode).IsRequired();
            // A detail row can't be saved without a cost center, store, item and unit; the
            // matching navigations are mapped under Relationships.
            builder.Property(c => c.CostCenterChartCode).IsRequired();
            builder.Property(c => c.StoreCode).IsRequired();
            builder.Property(c => c.ItemCardCode).IsRequired();
            builder.Property(c => c.ItemUnitCode).IsRequired();
            // Quantities, prices, discount values and totals share one decimal constant, while
            // discount and tax rates use another, so editing either constant changes every column
            // that uses it.
            builder.Property(c => c.Quantity).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            builder.Property(c => c.Count).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            builder.Property(c => c.UnitPrice).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            builder.Property(c => c.DiscountRate).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_04_03).IsRequired();
            builder.Property(c => c.UnitDiscountValue).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            builder.Property(c => c.QuantityDiscountValue).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            builder.Property(c => c.QuantityPrice).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            // Only the first tax slot's code is mandatory, so every line carries at least one tax
            // type.
            builder.Property(c => c.Tax1TypeCode).IsRequired();
            builder.Property(c => c.Tax1TypeRate).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_04_03).IsRequired();
            builder.Property(c => c.Tax1TypeValue).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            // The second code may be NULL, yet its rate and value stay NOT NULL, so a line with no
            // second tax still stores numbers there; slots three to five follow the same pattern.
            builder.Property(c => c.Tax2TypeCode).IsRequired(false);
            builder.Property(c => c.Tax2TypeRate).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_04_03).IsRequired();
            builder.Property(c => c.Tax2TypeValue).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            builder.Property(c => c.Tax3TypeCode).IsRequired(false);
            builder.Property(c => c.Tax3TypeRate).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_04_03).IsRequired();
            builder.Property(c => c.Tax3TypeValue).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            builder.Property(c => c.Tax4TypeCode).IsRequired(false);
            builder.Property(c => c.Tax4TypeRate).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_04_03).IsRequired();
            builder.Property(c => c.Tax4TypeValue).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            builder.Property(c => c.Tax5TypeCode).IsRequired(false);
            builder.Property(c => c.Tax5TypeRate).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_04_03).IsRequired();
            builder.Property(c => c.Tax5TypeValue).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            builder.Property(c => c.TotalPrice).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            // Notes is the one free-text field here; it is optional and capped by the shared
            // length constant.
            builder.Property(c => c.Notes).HasMaxLength(PropertiesLengthFields._500_).IsRequired(false);

            // Relationships
            builder.HasOne(r => r.PurchasesInvoiceReturn)
                .WithMany(r => r.PurchasesInvoiceReturnDetails)
                .HasForeignKey(f => f.PurchasesInvoiceReturnCode)
                .OnDelete(DeleteBehavior.Restrict);

            // Restrict means deleting a cost center, store, item or unit that still has return
            // lines fails, instead of cascading or clearing the key.
            builder.HasOne(r => r.CostCenterChart)
                .WithMany(r => r.PurchasesInvoiceReturnDetails)
                .HasForeignKey(f => f.CostCenterChartCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Store)
                .WithMany(r => r.PurchasesInvoiceReturnDetails)
                .HasForeignKey(f => f.StoreCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.ItemCard)
                .WithMany(r => r.PurchasesInvoiceReturnDetails)
                .HasForeignKey(f => f.ItemCardCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.ItemUnit)
                .WithMany(r => r.PurchasesInvoiceReturnDetails)
                .HasForeignKey(f => f.ItemUnitCode)
                .OnDelete(DeleteBehavior.Restrict);

            // Each tax slot needs its own inverse collection on the tax type, numbered one to
            // five, because one navigation can belong to only one relationship.
            builder.HasOne(r => r.Tax1Type)
                .WithMany(r => r.PurchasesInvoiceReturnDetails1)
                .HasForeignKey(f => f.Tax1TypeCode)
                .OnDelete(DeleteBehavior.Restrict);

            // Because Tax2TypeCode is optional, this relationship is optional too; a line with a
            // null code has no Tax2Type.
            builder.HasOne(r => r.Tax2Type)
                .WithMany(r => r.PurchasesInvoiceReturnDetails2)
                .HasForeignKey(f => f.Tax2TypeCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Tax3Type)
                .WithMany(r => r.PurchasesInvoiceReturnDetails3)
                .HasForeignKey(f => f.Tax3TypeCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Tax4Type)
                .WithMany(r => r.PurchasesInvoiceReturnDetails4)
                .HasForeignKey(f => f.Tax4TypeCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Tax5Type)
                .WithMany(r => r.PurchasesInvoiceReturnDetails5)
                .HasForeignKey(f => f.Tax5TypeCode)
                .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
