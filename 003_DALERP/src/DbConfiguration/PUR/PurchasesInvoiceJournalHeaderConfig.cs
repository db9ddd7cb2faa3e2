/*
 * Maps the rows linking a purchase invoice to a journal header onto PurchasesInvoiceJournalHeaders
 * in the Inv schema, each row with its own key. Both links use Restrict delete, so an invoice or
 * journal header that a link row still references cannot be deleted.
 */
using DAL.ERP.Entities.PUR;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.ERP.DbConfiguration.PUR
{
    public class PurchasesInvoiceJournalHeaderConfig : IEntityTypeConfiguration<PurchasesInvoiceJournalHeader>
    {
        public void Configure(EntityTypeBuilder<PurchasesInvoiceJournalHeader> builder)
        {
            // Map to existing table
            builder.ToTable("PurchasesInvoiceJournalHeaders", "Inv");

            // Define keys & relationships
            builder.HasKey(pii => pii.PurchasesInvoiceJournalHeaderCode);

            // Property configurations
            builder.Property(pii => pii.PurchasesInvoiceCode).IsRequired();
            // Both foreign keys and PostingDate are NOT NULL, so a link row is saved only with an
            // invoice, a journal header and a date.
            builder.Property(pii => pii.JournalHeaderCode).IsRequired();
            builder.Property(pii => pii.PostingDate).IsRequired();
                   

            // Relationships
            builder.HasOne(r => r.PurchasesInvoice)
                .WithMany(r => r.PurchasesInvoiceJournalHeaders)
                .HasForeignKey(f => f.PurchasesInvoiceCode)
                .OnDelete(DeleteBehavior.Restrict);
          


            builder.HasOne(r => r.JournalHeader)
                .WithMany(r => r.PurchasesInvoiceJournalHeaders)
                .HasForeignKey(f => f.JournalHeaderCode)
                .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
