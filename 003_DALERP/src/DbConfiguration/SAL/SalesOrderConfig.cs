/*
 * Maps the sales order header, setting its table, key and date column type. It requires links to a
 * customer, payment term, sales quotation and currency, and stores an owned audit block in the
 * same table. All four relationships use Restrict, so a referenced customer, term, quotation or
 * currency cannot be deleted while orders point to it.
 */
using DAL.ERP.Entities;
using DAL.ERP.Entities.Common;
using DAL.ERP.Entities.PUR;
using DAL.ERP.Entities.SAL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.ERP.DbConfiguration.SAL
{
    public class SalesOrderConfig : IEntityTypeConfiguration<SalesOrder>
    {
        public void Configure(EntityTypeBuilder<SalesOrder> builder)
        {
            builder.ToTable("SalesOrders", "Sal");
            builder.HasKey(c => c.SalesOrderCode);
           
            // SalesOrderDate uses the shared date column type, not a date-time type.
            builder.Property(c => c.SalesOrderDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDate).IsRequired();
            builder.Property(c => c.CustomerCode).IsRequired();
            builder.Property(c => c.PaymentTermCode).IsRequired();
            // SalesQuotationCode is required, so every order must reference an existing quotation
            // and cannot be saved without one.
            builder.Property(c => c.SalesQuotationCode).IsRequired();
            // The database default of 0 applies when an insert leaves CurrencyCode out. Because
            // the column is also a foreign key to Currency, that default only succeeds if a
            // Currency row with key 0 exists.
            builder.Property(c => c.CurrencyCode).HasDefaultValue(0).IsRequired();
            builder.Property(c => c.Notes).HasMaxLength(PropertiesLengthFields._1000_);
            builder.HasOne(r => r.Customer)
            .WithMany(r => r.SalesOrders)
            .HasForeignKey(f => f.CustomerCode)
            .OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.PaymentTerm)
                .WithMany(r => r.SalesOrders)
                .HasForeignKey(f => f.PaymentTermCode)
                .OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.SalesQuotation)
                .WithMany(r => r.SalesOrders)
                .HasForeignKey(f => f.SalesQuotationCode)
                .OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.Currency)
                .WithMany(r => r.SalesOrders)
                .HasForeignKey(f => f.CurrencyCode)
                .OnDelete(DeleteBehavior.Restrict);
            // Audit is an owned type, so its four properties become columns of SalesOrders.
            // HasColumnName with the CreateModify member names drops EF Core's default owner
            // prefix, which gives CreatedBy rather than Audit_CreatedBy.
            builder.OwnsOne(b => b.Audit, nb =>
            {
                nb.Property(b => b.CreatedBy).HasColumnName(nameof(CreateModify.CreatedBy)).IsRequired();
                nb.Property(b => b.CreationDate).HasColumnName(nameof(CreateModify.CreationDate)).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();
                // The modifier and modification date are nullable, so an order that was created
                // but never edited is valid.
                nb.Property(b => b.ModifiedBy).HasColumnName(nameof(CreateModify.ModifiedBy)).IsRequired(false);
                nb.Property(b => b.ModificationDate).HasColumnName(nameof(CreateModify.ModificationDate)).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);
            }
            );
            // The Audit navigation is marked required, so EF Core treats the audit columns as
            // always present and expects every SalesOrder to carry an Audit value.
            builder.Navigation(e => e.Audit).IsRequired();
        }
    }
}
