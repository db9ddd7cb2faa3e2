/*
 * Maps the sales invoice return line entity to an EF Core table. The mapping sets the line's key,
 * its required columns and the decimal column types for quantities, prices, discounts and five tax
 * slots. It also sets foreign keys to the return header, cost center, store, item card, item unit
 * and up to five tax types. EF Core calls Configure while it builds the model. Every relationship
 * here uses Restrict, so deleting any referenced row is rejected while a return line still points
 * to it.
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
    /// <summary>
    /// Each row is one item line of a sales invoice return and is keyed by its own
    /// SalesInvoiceReturnDetailCode, not by the return code plus a line position.
    /// </summary>
    public class SalesInvoiceReturnDetailConfig : IEntityTypeConfiguration<SalesInvoiceReturnDetail>
    {
        public void Configure(EntityTypeBuilder<SalesInvoiceReturnDetail> builder)
        {
            // The table is SalesInvoiceReturnDetails in the Sal schema, and changing either name
            // needs a new migration that moves the table.
            builder.ToTable("SalesInvoiceReturnDetails", "Sal");
            builder.HasKey(c => c.SalesInvoiceReturnDetailCode);
            builder.Property(c => c.SalesInvoiceReturnCode).IsRequired();
            builder.Property(c => c.CostCenterChartCode).IsRequired();
            builder.Property(c => c.StoreCode).IsRequired();
            builder.Property(c => c.ItemCardCode).IsRequired();
            builder.Property(c => c.ItemUnitCode).IsRequired();
            // Quantity, count, prices, discounts, tax values and the total all share one decimal
            // column type from PropertiesDataTypeSQL, so their precision changes in one place. The
            // tax rates below use a separate constant.
            builder.Property(c => c.Quantity).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            builder.Property(c => c.Count).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            builder.Property(c => c.UnitPrice).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            builder.Property(c => c.UnitDiscountValue).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            builder.Property(c => c.QuantityDiscountValue).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            builder.Property(c => c.QuantityPrice).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            builder.Property(c => c.Tax1TypeCode).IsRequired();
            // Tax slot 1 is mandatory: every line must store its tax type code, its rate and its
            // value.
            builder.Property(c => c.Tax1TypeRate).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_04_03).IsRequired();
            builder.Property(c => c.Tax1TypeValue).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            // Codes for tax slots 2 to 5 are optional, so a line may carry fewer taxes. Their rate
            // and value columns are still marked required, so a line without a second tax still
            // stores numbers in Tax2TypeRate and Tax2TypeValue.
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
            // Notes may be null, and its length cap comes from PropertiesLengthFields, so changing
            // the cap needs a migration.
            builder.Property(c => c.Notes).HasMaxLength(PropertiesLengthFields._500_).IsRequired(false);
            // With Restrict on the header link, EF Core will not cascade a delete. A sales invoice
            // return cannot be deleted while any of its lines remain, so its lines must be removed
            // first.
            builder.HasOne(r => r.SalesInvoiceReturn)
            .WithMany(r => r.SalesInvoiceReturnDetails)
            .HasForeignKey(f => f.SalesInvoiceReturnCode)
            .OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.CostCenterChart)
                .WithMany(r => r.SalesInvoiceReturnDetails)
                .HasForeignKey(f => f.CostCenterChartCode)
                .OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.Store)
                .WithMany(r => r.SalesInvoiceReturnDetails)
                .HasForeignKey(f => f.StoreCode)
                .OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.ItemCard)
                .WithMany(r => r.SalesInvoiceReturnDetails)
                .HasForeignKey(f => f.ItemCardCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.ItemUnit)
                .WithMany(r => r.SalesInvoiceReturnDetails)
                .HasForeignKey(f => f.ItemUnitCode)
                .OnDelete(DeleteBehavior.Restrict);


            // Each tax slot pairs with its own inverse collection on the tax type,
            // SalesInvoiceReturnDetails1 to 5. EF Core needs distinct navigations to keep five
            // relationships between the same two entity types apart, so adding a slot also needs a
            // new collection there.
            builder.HasOne(r => r.Tax1Type)
                .WithMany(r => r.SalesInvoiceReturnDetails1)
                .HasForeignKey(f => f.Tax1TypeCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Tax2Type)
                .WithMany(r => r.SalesInvoiceReturnDetails2)
                .HasForeignKey(f => f.Tax2TypeCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Tax3Type)
                .WithMany(r => r.SalesInvoiceReturnDetails3)
                .HasForeignKey(f => f.Tax3TypeCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Tax4Type)
                .WithMany(r => r.SalesInvoiceReturnDetails4)
                .HasForeignKey(f => f.Tax4TypeCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Tax5Type)
                .WithMany(r => r.SalesInvoiceReturnDetails5)
                .HasForeignKey(f => f.Tax5TypeCode)
                .OnDelete(DeleteBehavior.Restrict);
                }

    }
}
