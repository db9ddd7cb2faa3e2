/*
 * Maps the StoreTransactionDetail entity onto the StoreTransactionDetail table in the Inv schema
 * for Entity Framework Core, one row per line of a store transaction. EF Core calls Configure
 * while building the model. It sets the key, which columns are required, their SQL types and
 * lengths, and four required foreign keys to the master, store, item and unit.
 */
using DAL.ERP.Entities.INV;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;


namespace DAL.ERP.DbConfiguration
{
    public class StoreTransactionDetailConfig : IEntityTypeConfiguration<StoreTransactionDetail>
    {
        public void Configure(EntityTypeBuilder<StoreTransactionDetail> builder)
        {
            builder.ToTable("StoreTransactionDetail", "Inv");

            // StoreTransactionDetailCode alone is the primary key; StoreTransactionMasterCode is
            // an ordinary required foreign key and is not part of the key.
            builder.HasKey(c => c.StoreTransactionDetailCode);

            builder.Property(c => c.StoreTransactionMasterCode).IsRequired();
            builder.Property(c => c.StoreCode).IsRequired();
            builder.Property(c => c.ItemCode).IsRequired();
            builder.Property(c => c.UnitCode).IsRequired();
            builder.Property(c => c.Quantity).IsRequired();
            builder.Property(c => c.Indicator).IsRequired();
            builder.Property(c => c.UnitPrice).IsRequired();
            // ExpireDate, the two notes, the status audit fields and AdditionalUnit may be null.
            // The column type and length come from the shared SharedKernel constants that the
            // master configuration also uses.
            builder.Property(c => c.ExpireDate).IsRequired(false).HasColumnType(PropertiesDataTypeSQL.DataTypeDate);
            builder.Property(c => c.NoteEn).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(c => c.NoteAr).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(c => c.TransactionStatus).IsRequired();
            builder.Property(c => c.TransactionStatusDate).IsRequired(false).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
            builder.Property(c => c.TransactionStatusBy).IsRequired(false);
            builder.Property(c => c.TransactionStatusComment).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(c => c.AdditionalUnit).IsRequired(false);


            // Restrict means that deleting a master, store, item or unit that still has detail
            // rows is rejected rather than cascading to those rows, so the details must be removed
            // or repointed first.
            builder.HasOne(r => r.StoreTransactionMaster).WithMany(r => r.StoreTransactionDetails).HasForeignKey(f => f.StoreTransactionMasterCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.Store).WithMany(r => r.StoreTransactionDetails).HasForeignKey(f => f.StoreCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.Item).WithMany(r => r.StoreTransactionDetails).HasForeignKey(f => f.ItemCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.Unit).WithMany(r => r.StoreTransactionDetails).HasForeignKey(f => f.UnitCode).OnDelete(DeleteBehavior.Restrict);

        }
    }
}
