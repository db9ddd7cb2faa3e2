/*
 * Maps cost center chart levels to Acc.CostCenterChartLevels with required names, digit counts, a
 * unique serial and audit columns. Chart rows point at these levels through
 * CostCenterChartLevelCode, as configured in CostCenterChartConfig.
 */
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.ERP.DbConfiguration.GL
{
    public class CostCenterChartLevelConfig : IEntityTypeConfiguration<CostCenterChartLevel>
    {
        public void Configure(EntityTypeBuilder<CostCenterChartLevel> builder)
        {

            builder.ToTable("CostCenterChartLevels", "Acc");

            builder.HasKey(c => c.CostCenterChartLevelCode);


            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);


            builder.Property(b => b.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);

            // PrevDigitsSum and NumberOfDigits get no extra rules, so their nullability and column
            // types follow their CLR types.
            builder.Property(b => b.PrevDigitsSum);
            builder.Property(b => b.NumberOfDigits);

            builder.HasIndex(b => b.CostCenterChartLevelSerial).IsUnique();

            builder.OwnsOne(b => b.Audit);
            builder.OwnsOne(b => b.Audit)
                .Property(b => b.CreatedBy).IsRequired();
            builder.OwnsOne(b => b.Audit)
                .Property(b => b.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();
            builder.OwnsOne(b => b.Audit)
                .Property(b => b.ModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);

            // Marking Audit as a required navigation makes EF expect an Audit instance on every
            // level row, instead of reading all-null audit columns as a missing owned object.
            builder.Navigation(e => e.Audit).IsRequired();
        }
    }
}
