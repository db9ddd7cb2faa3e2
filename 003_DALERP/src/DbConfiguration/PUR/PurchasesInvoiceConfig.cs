/*
 * Maps the purchase invoice entity for Entity Framework Core onto the PurchasesInvoices table in
 * the Inv schema. Configure sets which columns are required, their column types and database
 * defaults, and links the invoice to its order, supplier, cost center, payment term, currency and
 * up to five tax types. Every link uses restricted deletes. Audit fields are stored as extra
 * columns of the same table.
 */
using DAL.ERP.Entities;
using DAL.ERP.Entities.PUR;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.ERP;


namespace DAL.ERP.DbConfiguration.PUR
{
    public class PurchasesInvoiceConfig : IEntityTypeConfiguration<PurchasesInvoice>
    {
        public void Configure(EntityTypeBuilder<PurchasesInvoice> builder)
        {
            // The second argument is the schema, so the table is created as Inv.PurchasesInvoices
            // rather than under the default schema.
            builder.ToTable("PurchasesInvoices", "Inv");


            builder.HasKey(c => c.PurchasesInvoiceCode);

            builder.Property(c => c.PurchasesInvoiceSerial).IsRequired(true);
            // Leaving the order code optional lets an invoice be saved with no purchase order,
            // which also makes the PurchasesOrder relationship below optional.
            builder.Property(p => p.PurchasesOrderCode).IsRequired(false);
            builder.Property(p => p.SupplierCode).IsRequired(true);
            // The database default only applies when EF omits the column on insert, which happens
            // when the property still holds its CLR default. An invoice saved with
            // CostCenterChartCode left at 0 gets 1 from the database, while an explicit 5 is sent
            // as is.
            builder.Property(p => p.CostCenterChartCode).IsRequired(true).HasDefaultValue(1);
            builder.Property(p => p.PaymentTermCode).IsRequired(true);
            builder.Property(c => c.PurchasesInvoiceDate).IsRequired(true).HasColumnType(PropertiesDataTypeSQL.DataTypeDate); ;
            builder.Property(c => c.DescriptionEn).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(c => c.DescriptionAr).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            // The default is cast to byte so its type matches the property; EF rejects a default
            // value whose type differs from the property's type.
            builder.Property(c => c.CurrencyCode).IsRequired(true).HasDefaultValue((byte)0);
            // Decimal column types come from shared constants so every money and rate column uses
            // one definition.
            builder.Property(c => c.ExchangeRate).IsRequired(true).HasDefaultValue(1m).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(p => p.Tax1TypeCode).IsRequired(true);
            builder.Property(p => p.Tax1TypeValue).IsRequired(true).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            // Only the first tax slot requires a type code, but the value column of every slot is
            // required, so an unused slot has a null code and still needs a stored value.
            builder.Property(p => p.Tax2TypeCode).IsRequired(false);
            builder.Property(p => p.Tax2TypeValue).IsRequired(true).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(p => p.Tax3TypeCode).IsRequired(false);
            builder.Property(p => p.Tax3TypeValue).IsRequired(true).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(p => p.Tax4TypeCode).IsRequired(false);
            builder.Property(p => p.Tax4TypeValue).IsRequired(true).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(p => p.Tax5TypeCode).IsRequired(false);
            builder.Property(p => p.Tax5TypeValue).IsRequired(true).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(p => p.InvoiceItemsDiscountValue).IsRequired(true).HasDefaultValue(0m).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            // The discount rate uses a separate decimal constant from the amount columns beside
            // it.
            builder.Property(p => p.InvoiceDiscountRate).IsRequired(true).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_04_03);
            builder.Property(p => p.InvoiceDiscountValue).IsRequired(true).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(p => p.TotalAdditionalCosts).IsRequired(true).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(p => p.NetPrice).IsRequired(true).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(p => p.TotalPrice).IsRequired(true).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(p => p.PaidAmount).IsRequired(true).HasDefaultValue(0m).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);
            builder.Property(p => p.Status).IsRequired(true);
            builder.Property(p => p.StatusDate).IsRequired(true).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

            builder.Property(p => p.StatusBy).IsRequired(true);


            // Restrict keeps the database from deleting an order that invoices still point to,
            // instead of cascading the delete or clearing the link.
            builder.HasOne(r => r.PurchasesOrder)
                    .WithMany(r => r.PurchasesInvoices)
                    .HasForeignKey(f => f.PurchasesOrderCode)
                    .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Supplier)
                    .WithMany(r => r.PurchasesInvoices)
                    .HasForeignKey(f => f.SupplierCode)
                    .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.CostCenterChart)
                    .WithMany(r => r.PurchasesInvoices)
                    .HasForeignKey(f => f.CostCenterChartCode)
                    .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.PaymentTerm)
                    .WithMany(r => r.PurchasesInvoices)
                    .HasForeignKey(f => f.PaymentTermCode)
                    .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Currency)
                    .WithMany(r => r.PurchasesInvoices)
                    .HasForeignKey(f => f.CurrencyCode)
                    .OnDelete(DeleteBehavior.Restrict);

            // Each tax slot pairs with its own collection on the tax type entity, because one
            // inverse collection can't serve five different foreign keys.
            builder.HasOne(r => r.Tax1Type)
                    .WithMany(r => r.PurchasesInvoices1)
                    .HasForeignKey(f => f.Tax1TypeCode)
                    .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Tax2Type)
                   .WithMany(r => r.PurchasesInvoices2)
                   .HasForeignKey(f => f.Tax2TypeCode)
                   .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Tax3Type)
                   .WithMany(r => r.PurchasesInvoices3)
                   .HasForeignKey(f => f.Tax3TypeCode)
                   .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Tax4Type)
                   .WithMany(r => r.PurchasesInvoices4)
                   .HasForeignKey(f => f.Tax4TypeCode)
                   .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Tax5Type)
                   .WithMany(r => r.PurchasesInvoices5)
                   .HasForeignKey(f => f.Tax5TypeCode)
                   .OnDelete(DeleteBehavior.Restrict);

            // Owned, not a separate entity, so the audit fields live in this table. The explicit
            // column names replace EF's default prefixed names such as Audit_CreatedBy.
            builder.OwnsOne(b => b.Audit, b =>
            {
                b.Property(b => b.CreatedBy).IsRequired(true).HasColumnName("CreatedBy");
                b.Property(b => b.CreationDate).IsRequired(true).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("CreationDate");
                b.Property(b => b.ModifiedBy).IsRequired(false).HasColumnName("ModifiedBy");
                b.Property(b => b.ModificationDate).IsRequired(false).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("ModificationDate");
            });
            // Marking the owned navigation as required means an invoice always has an Audit
            // instance, even though ModifiedBy and ModificationDate may be null.
            builder.Navigation(e => e.Audit).IsRequired(true);
        }
    }
}
