/*
 * Maps the OpeningBalancesJournalHeaders table in the Acc schema, which links opening balances to
 * journal headers through its own key, OpeningBalancesJournalHeaderCode. Both foreign keys are
 * required. Both sides are one-to-many, so one opening balance can be linked to several journal
 * headers and one journal header to several opening balances.
 */
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.ERP.DbConfiguration.GL
{
    public class OpeningBalancesJournalHeaderConfig : IEntityTypeConfiguration<OpeningBalancesJournalHeader>
    {
        public void Configure(EntityTypeBuilder<OpeningBalancesJournalHeader> builder)
        {
            builder.ToTable("OpeningBalancesJournalHeaders", "Acc");

            // Primary Key
            builder.HasKey(c => c.OpeningBalancesJournalHeaderCode);

            // Properties
            builder.Property(c => c.OpeningBalanceCode)
                .IsRequired(true);

            builder.Property(c => c.JournalHeaderCode)
                .IsRequired(true);

            // Relations
            builder.HasOne(d => d.OpeningBalance)
                .WithMany(r => r.OpeningBalancesJournalHeaders)
                .HasForeignKey(d => d.OpeningBalanceCode)
                .OnDelete(DeleteBehavior.Restrict);

            // With Restrict, a journal header that is linked to an opening balance cannot be
            // deleted until its link rows are removed first.
            builder.HasOne(d => d.JournalHeader)
                .WithMany(r => r.OpeningBalancesJournalHeaders)
                .HasForeignKey(d => d.JournalHeaderCode)
                .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
