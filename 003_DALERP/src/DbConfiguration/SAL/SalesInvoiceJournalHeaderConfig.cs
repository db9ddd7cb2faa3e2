/*
 * Maps the link between a sales invoice and a journal header to table SalesInvoiceJournalHeaders
 * in schema Sal, keyed by its own code. Both link columns and the posting date are NOT NULL, and
 * Restrict blocks deleting either side while a link row exists.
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
    public class SalesInvoiceJournalHeaderConfig : IEntityTypeConfiguration<SalesInvoiceJournalHeader>
    {
        public void Configure(EntityTypeBuilder<SalesInvoiceJournalHeader> builder)
        {
            builder.ToTable("SalesInvoiceJournalHeaders", "Sal");
            builder.HasKey(c => c.SalesInvoiceJournalHeaderCode);

            builder.Property(c => c.SalesInvoiceCode).IsRequired();
            builder.Property(c => c.JournalHeaderCode).IsRequired();
            builder.Property(c => c.PostingDate).IsRequired();

            //Relations
            builder.HasOne(r => r.SalesInvoice).WithMany(r => r.SalesInvoiceJournalHeaders).HasForeignKey(f => f.SalesInvoiceCode).OnDelete(DeleteBehavior.Restrict);
            // With two one-to-many relationships, an invoice can reach several journal headers and
            // a journal header several invoices through these rows.
            builder.HasOne(r => r.JournalHeader).WithMany(r => r.SalesInvoiceJournalHeaders).HasForeignKey(f => f.JournalHeaderCode).OnDelete(DeleteBehavior.Restrict);

        }
    }
}
