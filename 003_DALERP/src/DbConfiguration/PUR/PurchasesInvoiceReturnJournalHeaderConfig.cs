/*
 * Maps the link rows that tie a purchase return to the journal headers posted for it, stored in
 * the Inv schema. Each row holds both foreign keys and a required posting date. Restrict on both
 * relationships blocks deleting a return or a journal header while a link row still refers to it.
 */
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.PUR;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.ERP.DbConfiguration.PUR
{
    public class PurchasesInvoiceReturnJournalHeaderConfig : IEntityTypeConfiguration<PurchasesInvoiceReturnJournalHeader>
    {
        public void Configure(EntityTypeBuilder<PurchasesInvoiceReturnJournalHeader> builder)
        {
            // Table & Schema Mapping
            builder.ToTable("PurchasesInvoiceReturnJournalHeaders", "Inv");

            // Primary Key
            builder.HasKey(c => c.PurchasesInvoiceReturnJournalHeaderCode);

            // Properties
            builder.Property(c => c.PurchasesInvoiceReturnCode).IsRequired();
            builder.Property(c => c.JournalHeaderCode).IsRequired();
            builder.Property(c => c.PostingDate).IsRequired();

            // Relationships
            builder.HasOne(r => r.PurchasesInvoiceReturn)
                .WithMany(r => r.PurchasesInvoiceReturnJournalHeaders)
                .HasForeignKey(f => f.PurchasesInvoiceReturnCode)
                .OnDelete(DeleteBehavior.Restrict);

            // Both sides hold many link rows, so this table acts as a many-to-many join that has
            // its own key.
            builder.HasOne(r => r.JournalHeader)
                .WithMany(r => r.PurchasesInvoiceReturnJournalHeaders)
                .HasForeignKey(f => f.JournalHeaderCode)
                .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
