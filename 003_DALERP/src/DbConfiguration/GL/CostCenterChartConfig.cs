/*
 * Maps the cost center chart, a tree of cost centers stored in Acc.CostCenterChart, where each row
 * may point to a parent row and to a level. Both links restrict deletes, so a parent or a level
 * that still has rows pointing to it cannot be removed. A shared Audit value is stored as owned
 * columns in the same table.
 */
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.ERP.DbConfiguration.GL
{
    public class CostCenterChartConfig : IEntityTypeConfiguration<CostCenterChart>
    {
        public void Configure(EntityTypeBuilder<CostCenterChart> builder)
        {

            builder.ToTable("CostCenterChart" , "Acc");

            builder.HasKey(c => c.CostCenterChartCode);

            builder.Property(c => c.SerialNo).IsRequired().HasMaxLength(PropertiesLengthFields._100_);
            // The unique index makes the database reject a second chart row with the same
            // SerialNo.
            builder.HasIndex(c => c.SerialNo).IsUnique();


            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength( PropertiesLengthFields.Arabic_NameMaxLength);
            
            builder.Property(c => c.ParentId).IsRequired(false);

            builder.Property(c => c.IsMain).IsRequired().HasDefaultValue(false); 

            builder.Property(c => c.CostCenterChartLevelCode).IsRequired(false);

            builder.HasOne(r => r.CostCenterChartLevelNavigation)
            .WithMany(r => r.CostCenterChartsNavigation)
            .HasForeignKey(f => f.CostCenterChartLevelCode)
            .OnDelete(DeleteBehavior.Restrict);

            // ParentId is optional, so a row with a null parent is a root of the tree; deleting a
            // row that still has children fails instead of cascading to them.
            builder.HasOne(d => d.ParentNavigation)
                 .WithMany(r => r.CostCenterChartNavigation)
                       .HasForeignKey(d => d.ParentId)
                       .OnDelete(DeleteBehavior.Restrict);
           


            builder.OwnsOne(b => b.Audit);
            // Repeating OwnsOne returns the ownership already set up above, so these calls only
            // add column rules to the one Audit type rather than defining a new one.
            builder.OwnsOne(b => b.Audit)
                .Property(b => b.CreatedBy).IsRequired();
            builder.OwnsOne(b => b.Audit)
                .Property(b => b.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();
            builder.OwnsOne(b => b.Audit)
                .Property(b => b.ModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);





        }
    }
}
