/*
 * Maps FinancialYearsSuspendPeriod to Acc.FinancialYearsSuspendPeriods, keyed by
 * SuspendPeriodActionCode, and ties each row to one financial year. Its creation fields are plain
 * columns on the entity, not an owned Audit type.
 */
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using SharedKernel.ERP;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration.GL;

public class FinancialYearsSuspendPeriodConfig : IEntityTypeConfiguration<FinancialYearsSuspendPeriod>
{
    public void Configure(EntityTypeBuilder<FinancialYearsSuspendPeriod> builder)
    {
        builder.ToTable("FinancialYearsSuspendPeriods", "Acc");

        builder.HasKey(c => c.SuspendPeriodActionCode);


        // The suspend date and the status code are both nullable, so a row can be saved with
        // either one missing.
        builder.Property(c => c.SuspendPeriodDate)
               .IsRequired(false)
               .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

        builder.Property(b => b.SuspendStatusCode)
               .IsRequired(false);

        builder.Property(b => b.CreatedBy)
               .IsRequired();

        builder.Property(b => b.CreationDate)
               .IsRequired()
               .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);


        // With Restrict, a financial year that still has suspend-period rows cannot be deleted,
        // and EF Core will not cascade the delete to those rows.
        builder.HasOne(d => d.FinancialYearNavigation).WithMany(r => r.FinancialYearsSuspendPeriod)
           .HasForeignKey(d => d.FinancialYearCode)
           .OnDelete(DeleteBehavior.Restrict);


    }
}
