/*
 * Maps link rows that tie a sales invoice return to a general-ledger journal header, each with a
 * required posting date, into the Sal schema. Both foreign keys use Restrict, so neither a return
 * nor a journal header can be deleted while a link row refers to it.
 */
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.SAL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration.SAL
{
    public class SalesInvoiceReturnJournalHeaderConfig : IEntityTypeConfiguration<SalesInvoiceReturnJournalHeader>
    {
        public void Configure(EntityTypeBuilder<SalesInvoiceReturnJournalHeader> builder)
        {
            builder.ToTable("SalesInvoiceReturnJournalHeaders", "Sal");
            // Each link has its own key, so nothing in this mapping stops the same return and
            // journal header pair from appearing twice.
            builder.HasKey(c => c.SalesInvoiceReturnJournalHeaderCode);
            builder.Property(c => c.SalesInvoiceReturnCode).IsRequired();
            builder.Property(c => c.JournalHeaderCode).IsRequired();
            builder.Property(c => c.PostingDate).IsRequired();
            builder.HasOne(r => r.SalesInvoiceReturn)
            .WithMany(r => r.SalesInvoiceReturnJournalHeaders)
            .HasForeignKey(f => f.SalesInvoiceReturnCode)
            .OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.JournalHeader)
                .WithMany(r => r.SalesInvoiceReturnJournalHeaders)
                .HasForeignKey(f => f.JournalHeaderCode)
                .OnDelete(DeleteBehavior.Restrict);


        }
    }
}
