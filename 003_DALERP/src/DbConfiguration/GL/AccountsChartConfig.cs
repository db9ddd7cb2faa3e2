/*
 * Maps the chart-of-accounts entity for EF Core to the AccountsChart table in the Acc schema. Rows
 * are keyed by AccountsChartCode and have a unique SerialNo. Accounts form a tree through a
 * self-reference on ParentId. Each account can also point at a follow list, a cost center status,
 * a cost center chart and a level. Every one of these links uses Restrict, so a referenced row
 * cannot be deleted while accounts still use it. Audit is mapped as an owned type whose columns
 * live in the same table.
 */
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.ERP.DbConfiguration.GL;

public class AccountsChartConfig : IEntityTypeConfiguration<AccountsChart>
{
    public void Configure(EntityTypeBuilder<AccountsChart> builder)
    {
        builder.ToTable("AccountsChart", "Acc");

        builder.HasKey(c => c.AccountsChartCode);

        builder.Property(c => c.SerialNo).IsRequired().HasMaxLength(PropertiesLengthFields._100_);
        // The unique index makes the database reject a second account with the same SerialNo, so
        // inserts must check for duplicates or handle the resulting update exception.
        builder
            .HasIndex(c => c.SerialNo)
            .IsUnique();

        builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
        builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
        // Optional so that top-level accounts can exist with no parent. The self-relation on
        // ParentNavigation and AccountsChartNavigation below joins on this column.
        builder.Property(c => c.ParentId).IsRequired(false);
        builder.Property(c => c.CostCenterChartCode).IsRequired(false);
        builder.Property(c => c.IsMain).IsRequired().HasDefaultValue(false);
        builder.Property(c => c.IsRelatedToTaxes).IsRequired().HasDefaultValue(false);
        builder.Property(c => c.AccountsChartLevelCode).IsRequired(false);
        builder.Property(c => c.CategoryCode).IsRequired(false);

        //start Configure Relations from the Parent side
        builder.HasOne<AccountsChart>(d => d.ParentNavigation)
                .WithMany(r => r.AccountsChartNavigation)
                .HasForeignKey(d => d.ParentId)
                .OnDelete(DeleteBehavior.Restrict);

        // Like the parent link, each of these four relations uses Restrict. Deleting a follow
        // list, status, cost center or level therefore fails while any account still references
        // it, instead of cascading to the accounts.
        builder.HasOne(r => r.FollowListNavigation)
                .WithMany(r => r.AccountsChartNavigation)
                .HasForeignKey(f => f.FollowListCode)
                .OnDelete(DeleteBehavior.Restrict);

        builder.HasOne(r => r.CostCenterStatusNavigation)
                .WithMany(r => r.AccountsChartNavigation)
                .HasForeignKey(f => f.CostCenterStatusCode)
                .OnDelete(DeleteBehavior.Restrict);

        builder.HasOne(r => r.CostCenterChartNavigation)
                .WithMany(r => r.AccountsChartNavigation)
                .HasForeignKey(f => f.CostCenterChartCode)
                .OnDelete(DeleteBehavior.Restrict);

        builder.HasOne(r => r.AccountsChartLevelNavigation)
                .WithMany(r => r.AccountsChartsNavigation)
                .HasForeignKey(f => f.AccountsChartLevelCode)
                .OnDelete(DeleteBehavior.Restrict);
        //end Configure Relations from the Parent side

        //start Configure Relations from the Child side
        builder.OwnsOne(b => b.Audit);

        // Repeated OwnsOne calls return the same owned Audit mapping, so each call only adds
        // settings to it. Here CreatedBy must be non-null when the account is saved.
        builder.OwnsOne(b => b.Audit)
            .Property(b => b.CreatedBy)
            .IsRequired();

        builder.OwnsOne(b => b.Audit)
        .Property(b => b.CreationDate)
        .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
        .IsRequired();

        // ModificationDate stays nullable so a newly created account can be saved before it has
        // ever been edited.
        builder.OwnsOne(b => b.Audit)
        .Property(b => b.ModificationDate)
        .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
        .IsRequired(false);
        //end Configure Relations from the Child side
    }
}
