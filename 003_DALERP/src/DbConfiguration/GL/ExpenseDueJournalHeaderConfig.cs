/*
 * Maps ExpenseDueJournalHeader, a link row in Acc.ExpenseDueJournalHeaders that ties an expense
 * due to a journal header and records the posting date. It has its own key rather than using the
 * pair of codes. Both sides use Restrict, so neither the due nor the journal header can be deleted
 * while a link row points at it.
 */
using SharedKernel.Global;
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.ERP.DbConfiguration.GL
{
    public class ExpenseDueJournalHeaderConfig : IEntityTypeConfiguration<ExpenseDueJournalHeader>
    {
        public void Configure(EntityTypeBuilder<ExpenseDueJournalHeader> builder)
        {
            builder.ToTable("ExpenseDueJournalHeaders", "Acc");
            // Primary Key
            builder.HasKey(c => c.ExpenseDueJournalHeaderCode);

            //Properties
            builder.Property(c => c.ExpenseDueCode).IsRequired();
            builder.Property(c => c.JournalHeaderCode).IsRequired();
            builder.Property(c => c.PostingDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();

            //Foreign keys
            builder.HasOne(d => d.ExpenseDue)
                .WithMany(r => r.ExpenseDueJournalHeaders)
                .HasForeignKey(d => d.ExpenseDueCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(d => d.JournalHeader)
                .WithMany(r => r.ExpenseDueJournalHeaders)
                .HasForeignKey(d => d.JournalHeaderCode)
                .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
