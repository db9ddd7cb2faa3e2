/*
 * Maps link rows between a cash transaction and the invoices or invoice returns it concerns to
 * Acc.CashTransactionInvoiceReturns. Each row needs a cash transaction and four decimal amounts,
 * while its four document references are nullable. Audit fields are stored as plain columns of the
 * same table.
 */
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration.GL
{
    public class CashTransactionInvoiceReturnConfig : IEntityTypeConfiguration<CashTransactionInvoiceReturn>
    {
        public void Configure(EntityTypeBuilder<CashTransactionInvoiceReturn> builder)
        {
            builder.ToTable("CashTransactionInvoiceReturns", "Acc");

            builder.HasKey(c => c.CashTransactionInvoiceReturnCode);

            builder.Property(c => c.CashTransactionCode).IsRequired(true);
            // The four document codes are nullable columns, so a row may carry any combination of
            // them, including none; the model does not pick one.
            builder.Property(c => c.PurchasesInvoiceCode).IsRequired(false);
            builder.Property(c => c.PurchasesInvoiceReturnCode).IsRequired(false);
            builder.Property(c => c.SalesInvoiceCode).IsRequired(false);
            builder.Property(c => c.SalesInvoiceReturnCode).IsRequired(false);
            // All four amounts use the shared decimal column type from PropertiesDataTypeSQL. The
            // model does not compute RemainingAmount from TotalAmount and PaidAmount, so whatever
            // the caller sets is stored.
            builder.Property(c => c.TotalAmount).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired(true);
            builder.Property(c => c.PaidAmount).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired(true);
            builder.Property(c => c.RemainingAmount).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired(true);
            builder.Property(c => c.Amount).HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04).IsRequired(true);

            // Audit is an owned type kept in this table. Each OwnsOne call below configures that
            // same owned Audit. HasColumnName replaces EF Core's default Audit_ prefix, so the
            // columns are named CreatedBy, CreationDate, ModifiedBy and ModificationDate.
            builder.OwnsOne(b => b.Audit);
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired(true).HasColumnName("CreatedBy");
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).IsRequired(true).HasColumnName("CreationDate").HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
            builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy).IsRequired(false).HasColumnName("ModifiedBy");
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).IsRequired(false).HasColumnName("ModificationDate").HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

            // Marking the owned navigation required tells EF Core that every row has an Audit
            // instance. CreatedBy and CreationDate are non-nullable, while the two modification
            // columns may stay null.
            builder.Navigation(e => e.Audit).IsRequired(true);

            // All five relationships use Restrict, so a cash transaction, invoice or invoice
            // return cannot be deleted while a link row still references it.
            builder.HasOne(d => d.CashTransaction).WithMany(r => r.CashTransactionInvoiceReturns).HasForeignKey(d => d.CashTransactionCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(d => d.PurchasesInvoice).WithMany(r => r.CashTransactionInvoiceReturns).HasForeignKey(d => d.PurchasesInvoiceCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(d => d.PurchasesInvoiceReturn).WithMany(r => r.CashTransactionInvoiceReturns).HasForeignKey(d => d.PurchasesInvoiceReturnCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(d => d.SalesInvoice).WithMany(r => r.CashTransactionInvoiceReturns).HasForeignKey(d => d.SalesInvoiceCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(d => d.SalesInvoiceReturn).WithMany(r => r.CashTransactionInvoiceReturns).HasForeignKey(d => d.SalesInvoiceReturnCode).OnDelete(DeleteBehavior.Restrict);
        }
    }
}
