/*
 * Maps Store to Inv.Store, keyed by StoreCode, with a unique StoreSerial, required bilingual names
 * and optional addresses. A store may be linked to a cost-center chart, an accounts chart and a
 * financial branch. Each link is optional and uses Restrict on delete. An owned Audit value adds
 * creator and creation time, plus an optional modification time.
 */
using DAL.ERP.Entities.INV;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration;

public class StoreConfig : IEntityTypeConfiguration<Store>
{
    public void Configure(EntityTypeBuilder<Store> builder)
    {
        builder.ToTable("Store","Inv");
        
        builder.HasKey(c => c.StoreCode);

        // The unique index makes the database reject a second store with the same StoreSerial,
        // independently of the StoreCode key.
        builder
            .HasIndex(c => c.StoreSerial)
            .IsUnique();
        
        builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields._250_);

        builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields._250_);  

        builder.Property(c => c.AddressAr).IsRequired(false).HasMaxLength(PropertiesLengthFields._250_);

        builder.Property(c => c.AddressEn).IsRequired(false).HasMaxLength(PropertiesLengthFields._250_);

        // These three foreign keys are optional, so a store can be saved without a cost center,
        // account or branch; the relationships below use them.
        builder.Property(c => c.CostCenterChartCode).IsRequired(false);

        builder.Property(c => c.AccountsChartCode).IsRequired(false);

        builder.Property(c => c.FinancialBranchCode).IsRequired(false);
        
        // Restrict prevents deleting a cost-center chart, accounts chart or financial branch row
        // while any store still references it.
        builder
            .HasOne(r => r.CostCenterChart)
            .WithMany(r => r.Stores)
            .HasForeignKey(f => f.CostCenterChartCode)
            .OnDelete(DeleteBehavior.Restrict);

        builder
            .HasOne(r => r.AccountsChart)
            .WithMany(r => r.Stores)
            .HasForeignKey(f => f.AccountsChartCode)
            .OnDelete(DeleteBehavior.Restrict);
        
        builder
            .HasOne(r => r.FinancialBranch)
            .WithMany(r => r.Stores)
            .HasForeignKey(f => f.FinancialBranchCode)
            .OnDelete(DeleteBehavior.Restrict);
        
        builder.OwnsOne(b => b.Audit);
        
        builder
            .OwnsOne(b => b.Audit)
            .Property(b => b.CreatedBy)
            .IsRequired();

        builder
            .OwnsOne(b => b.Audit)
            .Property(b => b.CreationDate)
            .IsRequired()
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);


        // ModificationDate is nullable, so a store can be saved with no modification time, unlike
        // the required creation fields above.
        builder
            .OwnsOne(b => b.Audit)
            .Property(b => b.ModificationDate)
            .IsRequired(false)
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
    }
}
