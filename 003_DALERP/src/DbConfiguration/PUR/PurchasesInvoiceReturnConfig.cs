/*
 * Maps the purchases invoice return entity onto the Inv.PurchasesInvoiceReturns table for Entity
 * Framework Core. It sets the key, column types, lengths, nullability and database defaults, plus
 * restricted foreign keys to the invoice, currency and five tax-type slots and an owned audit
 * block. EF Core runs Configure while building the model, so these rules shape migrations and the
 * schema rather than adding checks in application code.
 */
using DAL.ERP.Entities.Common;
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.PUR;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.ERP;

namespace DAL.ERP.DbConfiguration.PUR
{
    public class PurchasesInvoiceReturnConfig : IEntityTypeConfiguration<PurchasesInvoiceReturn>
    {
        public void Configure(EntityTypeBuilder<PurchasesInvoiceReturn> builder)
        {

            builder.ToTable("PurchasesInvoiceReturns", schema: "Inv");

            // The code alone is the primary key; the serial is only marked required, and no
            // uniqueness rule is set for it here.
            builder.HasKey(c => c.PurchasesInvoiceReturnCode);
            builder.Property(c => c.PurchasesInvoiceReturnSerial).IsRequired();
            builder.Property(c => c.PurchasesInvoiceCode).IsRequired();
            builder.Property(c => c.PurchasesInvoiceReturnDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDate).IsRequired();
            builder.Property(c => c.DescriptionEn).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(c => c.DescriptionAr).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(c => c.CurrencyCode).IsRequired().HasDefaultValue((byte)0);
            // With a configured default, EF omits a property that still holds its CLR default on
            // insert, so an ExchangeRate left at 0m is stored as 1.0000. A zero rate therefore
            // cannot be written through an EF insert.
            builder.Property(c => c.ExchangeRate).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired().HasDefaultValue(1.0000m);
            builder.Property(c => c.Tax1TypeCode).IsRequired();
            builder.Property(c => c.Tax1TypeValue).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            // Only the first tax slot needs a tax type; slots 2 to 5 may have no type, yet each of
            // their value columns stays non-nullable, so an unused slot still needs a value such
            // as 0.
            builder.Property(c => c.Tax2TypeCode).IsRequired(false);
            builder.Property(c => c.Tax2TypeValue).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            builder.Property(c => c.Tax3TypeCode).IsRequired(false);
            builder.Property(c => c.Tax3TypeValue).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            builder.Property(c => c.Tax4TypeCode).IsRequired(false);
            builder.Property(c => c.Tax4TypeValue).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            builder.Property(c => c.Tax5TypeCode).IsRequired(false);
            builder.Property(c => c.Tax5TypeValue).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            builder.Property(c => c.InvoiceDiscountRate).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_04_03).IsRequired();
            builder.Property(c => c.InvoiceDiscountValue).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            builder.Property(c => c.NetPrice).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            builder.Property(c => c.TotalPrice).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired();
            // A return inserted without a paid amount starts at 0 in the database.
            builder.Property(c => c.PaidAmount).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired().HasDefaultValue(0m);
            builder.Property(c => c.Status).IsRequired();
            builder.Property(c => c.StatusDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();
            builder.Property(c => c.StatusBy).IsRequired();

            #region Define Foreign Keys OnDelete
            // Restrict makes deleting an invoice, currency or tax type fail while any return still
            // references it, instead of cascading the delete to the returns.
            builder.HasOne(r => r.PurchasesInvoice).WithMany(r => r.PurchasesInvoiceReturns).HasForeignKey(f => f.PurchasesInvoiceCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.Currency).WithMany(r => r.PurchasesInvoiceReturns).HasForeignKey(f => f.CurrencyCode).OnDelete(DeleteBehavior.Restrict);
            // Each tax slot pairs with its own inverse collection on the tax type, because EF
            // needs a distinct navigation for each relationship to the same principal type.
            builder.HasOne(r => r.Tax1Type).WithMany(r => r.PurchasesInvoiceReturns1).HasForeignKey(f => f.Tax1TypeCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.Tax2Type).WithMany(r => r.PurchasesInvoiceReturns2).HasForeignKey(f => f.Tax2TypeCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.Tax3Type).WithMany(r => r.PurchasesInvoiceReturns3).HasForeignKey(f => f.Tax3TypeCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.Tax4Type).WithMany(r => r.PurchasesInvoiceReturns4).HasForeignKey(f => f.Tax4TypeCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.Tax5Type).WithMany(r => r.PurchasesInvoiceReturns5).HasForeignKey(f => f.Tax5TypeCode).OnDelete(DeleteBehavior.Restrict);



            #endregion

            // The owned audit values are stored in this same table. HasColumnName drops the owner
            // prefix that EF would otherwise add, giving CreatedBy instead of Audit_CreatedBy.
            builder.OwnsOne(b => b.Audit, options =>
            {
                options.Property(b => b.CreatedBy).HasColumnName(nameof(CreateModify.CreatedBy)).IsRequired();
                options.Property(b => b.CreationDate).HasColumnName(nameof(CreateModify.CreationDate)).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();
                options.Property(b => b.ModifiedBy).HasColumnName(nameof(CreateModify.ModifiedBy)).IsRequired(false);
                options.Property(b => b.ModificationDate).HasColumnName(nameof(CreateModify.ModificationDate)).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);
            });
            // Marking the owned navigation required means every return must carry an Audit
            // instance, so its required columns stay non-nullable.
            builder.Navigation(e => e.Audit).IsRequired();

        }
    }
}
