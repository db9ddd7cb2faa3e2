/*
 * Maps cost center statuses to Acc.CostCenterStatus with a code key, required English and Arabic
 * names capped by the shared length constants, and audit columns owned by the row.
 */
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.ERP.DbConfiguration.GL
{
    public class CostCenterStatusConfig : IEntityTypeConfiguration<CostCenterStatus>
    {
        public void Configure(EntityTypeBuilder<CostCenterStatus> builder)
        {

            builder.ToTable("CostCenterStatus", "Acc");

            builder.HasKey(c => c.CostCenterStatusCode);

            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);


            // Without HasColumnName the audit columns take EF's default owned-type names, prefixed
            // with the navigation name, so CreatedBy is stored as Audit_CreatedBy.
            builder.OwnsOne(b => b.Audit);
            builder.OwnsOne(b => b.Audit)
                .Property(b => b.CreatedBy).IsRequired();
            builder.OwnsOne(b => b.Audit)
                .Property(b => b.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();
            builder.OwnsOne(b => b.Audit)
                .Property(b => b.ModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);


        }
    }
}
