/*
 * Maps Safe to Acc.Safes, with SafeCode as the key. Each safe must have a currency and may point
 * to an account; both links use Restrict, so neither the currency nor the account can be deleted
 * while a safe uses it. Several flags and the overdraft value get database defaults, and Audit is
 * stored in the same table.
 */
using DAL.ERP.Entities.Common;
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;

namespace DAL.ERP.DbConfiguration.GL;

public class SafeConfig : IEntityTypeConfiguration<Safe>
{
    public void Configure(EntityTypeBuilder<Safe> builder)
    {
        builder.ToTable("Safes", "Acc");

        builder.HasKey(c => c.SafeCode);

        builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);

        builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

        builder.Property(c => c.IsVisible).IsRequired().HasDefaultValue(true);

        // "((0))" is a SQL default of zero, used when EF leaves OverDraftValue out of the INSERT
        // because it holds its CLR default.
        builder.Property(c => c.OverDraftValue).IsRequired().HasDefaultValueSql("((0))");

        // Required here, and also the foreign key to Currency below, so a safe can never exist
        // without a currency.
        builder.Property(c => c.CurrencyCode).IsRequired();

        // These two flags start as false in the database when EF leaves them out of the INSERT.
        builder.Property(c => c.IsDefaultPurchases).IsRequired().HasDefaultValue(false);

        builder.Property(c => c.IsDefaultSales).IsRequired().HasDefaultValue(false);


        builder.HasOne(d => d.AccountsChart).WithMany(r => r.Saves)
            .HasForeignKey(d => d.AccountsChartCode)
            .OnDelete(DeleteBehavior.Restrict);


        // Each currency can have many safes; deleting a currency that is still in use fails.
        builder.HasOne(d => d.Currency).WithMany(r => r.Safes)
            .HasForeignKey(d => d.CurrencyCode)
            .OnDelete(DeleteBehavior.Restrict);


        // Audit columns are kept in Safes; CreatedBy and CreationDate must be set before saving,
        // and ModificationDate may be null.
        builder.OwnsOne(b => b.Audit);

        builder.OwnsOne(b => b.Audit)
            .Property(b => b.CreatedBy)
            .IsRequired();

        builder.OwnsOne(b => b.Audit)
            .Property(b => b.CreationDate)
            .HasColumnType(SharedKernel.Global.PropertiesDataTypeSQL.DataTypeDateTime)
            .IsRequired();


        builder.OwnsOne(b => b.Audit)
            .Property(b => b.ModificationDate)
            .HasColumnType(SharedKernel.Global.PropertiesDataTypeSQL.DataTypeDateTime)
            .IsRequired(false);
    }
}
