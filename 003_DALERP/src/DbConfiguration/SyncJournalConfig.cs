/*
 * Maps SyncJournal to the Inv.SyncJournals table and links each row to a store transaction master,
 * an account chart entry and a cost center chart entry. The account and cost center links are
 * optional. All three relationships use Restrict, so deleting a referenced parent fails while
 * journal rows still point to it. IsSynced defaults to false in the database.
 */
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.INV;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration
{
    public class SyncJournalConfig : IEntityTypeConfiguration<SyncJournal>
    {
        public void Configure(EntityTypeBuilder<SyncJournal> builder)
        {
            //= Table Name
            builder.ToTable("SyncJournals", "Inv");

            builder.HasKey(c => c.SyncJournalCode);

            // LineType is limited to PropertiesLengthFields._1_ characters, and longer strings do
            // not fit the column.
            builder.Property(c => c.LineType)
                .HasMaxLength(PropertiesLengthFields._1_);

            // Amount is nullable and uses the same decimal column type as DiscountType.Value.
            builder.Property(c => c.Amount)
                .IsRequired(false)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);

            builder.Property(c => c.TransactionDate)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDate);

            builder.Property(c => c.Notes)
                .HasMaxLength(PropertiesLengthFields._500_);
     
            builder.Property(c => c.IsSynced)
                .HasDefaultValue(false);

            builder.Property(c => c.SyncDateTime)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

            // Making the two chart codes optional makes those foreign keys nullable, so a journal
            // line can be saved without an account or a cost center.
            builder.Property(c => c.AccountsChartCode)
                .IsRequired(false);

            builder.Property(c => c.CostCenterChartCode)
                .IsRequired(false);


            // Restrict means EF does not cascade deletes. Deleting a store transaction master that
            // still has journal rows fails instead of removing those rows.
            builder.HasOne(r => r.StoreTransactionMaster)
                .WithMany(r => r.SyncJournals)
                .HasForeignKey(f => f.StoreTransactionMasterCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.AccountsChart)
               .WithMany(r => r.SyncJournals)
               .HasForeignKey(f => f.AccountsChartCode)
               .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.CostCenterChart)
               .WithMany(r => r.SyncJournals)
               .HasForeignKey(f => f.CostCenterChartCode)
               .OnDelete(DeleteBehavior.Restrict);

            
        }
    }
}
