/*
 * Maps the join between cash transactions and journal headers to
 * Acc.CashTransactionJournalHeaders, with a required posting date per row. The join has its own
 * single key rather than a composite of the two codes. As a result, this configuration does not
 * stop the same pair from appearing in several rows.
 */
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration.GL
{
    public class CashTransactionJournalHeaderConfig : IEntityTypeConfiguration<CashTransactionJournalHeader>
    {
        public void Configure(EntityTypeBuilder<CashTransactionJournalHeader> builder)
        {
            builder.ToTable("CashTransactionJournalHeaders", "Acc");

            builder.HasKey(c => c.CashTransactionJournalHeaderCode);

            builder.Property(c => c.CashTransactionCode).IsRequired(true);
            builder.Property(c => c.JournalHeaderCode).IsRequired(true);
            builder.Property(c => c.PostingDate).IsRequired(true).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
            
            // Both ends use Restrict, so neither a cash transaction nor a journal header can be
            // deleted while a link row points to it.
            builder.HasOne(d => d.CashTransaction).WithMany(r => r.CashTransactionJournalHeaders).HasForeignKey(d => d.CashTransactionCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(d => d.JournalHeader).WithMany(r => r.CashTransactionJournalHeaders).HasForeignKey(d => d.JournalHeaderCode).OnDelete(DeleteBehavior.Restrict);
        }
    }
}
