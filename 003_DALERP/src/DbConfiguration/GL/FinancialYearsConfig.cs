/*
 * Maps the FinancialYear entity to the Acc.FinancialYears table for EF Core, keyed by
 * FinancialYearCode. Configure sets column rules one property at a time: both names are required
 * and length-capped, the start and end dates use a date-only SQL type, and two flags get database
 * defaults. Audit is mapped as an owned type, so its fields are stored in the same table as the
 * year rather than in a table of their own.
 */
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using SharedKernel.ERP;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration.GL;

public class FinancialYearsConfig : IEntityTypeConfiguration<FinancialYear>
{
    public void Configure(EntityTypeBuilder<FinancialYear> builder)
    {
        builder.ToTable("FinancialYears", "Acc");

        builder.HasKey(c => c.FinancialYearCode);

        builder.Property(b => b.Arabic_Name)
              .IsRequired()
              .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

        builder.Property(b => b.Name)
              .IsRequired()
              .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

        // The date column type keeps only the calendar day, with no time part, for both bounds of
        // the year.
        builder.Property(c => c.StartingYearDate)
               .IsRequired()
               .HasColumnType(PropertiesDataTypeSQL.DataTypeDate);

        builder.Property(b => b.EndingYearDate)
               .IsRequired()
               .HasColumnType(PropertiesDataTypeSQL.DataTypeDate);

        // No options are set on these two flags, so whether their columns accept null follows the
        // properties' CLR types.
        builder.Property(b => b.IsActive);

        builder.Property(b => b.IsClosed);

        builder.Property(b => b.IsWorkingWithExpensesDue)
               .IsRequired()
              .HasDefaultValue(true);

        builder.Property(b => b.IsWorkingInvoicesPay)
               .IsRequired()
               .HasDefaultValue(false);

        builder.OwnsOne(d => d.Audit);

        // Each OwnsOne call on Audit reaches the same owned type, so these lines add rules to one
        // mapping rather than declaring a second.
        builder.OwnsOne(d => d.Audit).Property(b => b.CreatedBy).IsRequired();

        builder.OwnsOne(d => d.Audit).Property(b => b.CreationDate).IsRequired().
           HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
        builder.OwnsOne(d => d.Audit).Property(b => b.ModificationDate).IsRequired(false).
            HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
    }

  
}
