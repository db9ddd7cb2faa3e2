/*
 * Maps the Expense entity for EF Core to the Expenses table in the Acc schema, keyed by
 * ExpenseCode, with Name and Arabic_Name required and two optional description columns. Each
 * expense must belong to one expenses category and one accounts-chart entry. Both links use
 * Restrict, so neither parent row can be deleted while expenses still reference it. The Audit
 * value is an owned type stored in the same table, with creator and creation date required and
 * modification date optional.
 */
using DAL.ERP.Entities.Common;
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global.Entities;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration.GL;

public class ExpenseConfig : IEntityTypeConfiguration<Expense>
{
    public void Configure(EntityTypeBuilder<Expense> builder)
    {
        builder.ToTable("Expenses", "Acc");

        // Primary Key
        builder.HasKey(c => c.ExpenseCode);

        // Properties
        builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
        builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
        builder.Property(c => c.DescriptionEn).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
        builder.Property(c => c.DescriptionAr).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
        // The database fills IsActive with true when an insert leaves the column out.
        builder.Property(c => c.IsActive).IsRequired().HasDefaultValue(true);

        builder.Property(c => c.AccountsChartCode).IsRequired();
        
        builder.Property(c => c.ExpensesCategoryCode).IsRequired();

        // Foreign Keys
        builder.HasOne(d => d.ExpensesCategory)
            .WithMany(r => r.Expenses)
            .HasForeignKey(d => d.ExpensesCategoryCode)
            .OnDelete(DeleteBehavior.Restrict);

        // Specifies that while removing AccountsChart with existing expenses, parent AccountsChart won't be deleted
        builder.HasOne(d => d.AccountChartNavigation)
            .WithMany(r => r.Expenses)
            .HasForeignKey(d => d.AccountsChartCode)
            .OnDelete(DeleteBehavior.Restrict);

        // owned entities
        builder.OwnsOne(b => b.Audit);
        // Each OwnsOne call here returns the builder for the same owned Audit type, so these calls
        // add column rules to it rather than creating new owned entities.
        builder.OwnsOne(b => b.Audit)
               .Property(b => b.CreatedBy)
               .IsRequired();


        builder.OwnsOne(b => b.Audit)
               .Property(b => b.CreationDate)
               .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
               .IsRequired();


        builder.OwnsOne(b => b.Audit)
               .Property(b => b.ModificationDate)
               .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
               .IsRequired(false);
    }
}
