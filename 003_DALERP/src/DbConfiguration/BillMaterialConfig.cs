/*
 * Maps BillMaterial to a table in the Inv schema, keyed by BillMaterialCode. SerialNo, Date and
 * Quantity are required. Rows link to ItemCard, Recipe and ItemUnit through foreign keys, and the
 * CreateModify audit is stored as an owned type.
 */
using DAL.ERP.Entities.INV;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.ERP;

namespace DAL.ERP.DbConfiguration;

public class BillMaterialConfig : IEntityTypeConfiguration<BillMaterial>
{
    public void Configure(EntityTypeBuilder<BillMaterial> builder)
    {
        builder.ToTable($"{nameof(BillMaterial)}", "Inv");
        builder.HasKey(c => c.BillMaterialCode);
        builder.Property(c => c.SerialNo).IsRequired().HasMaxLength(SharedKernel.ERP.PropertiesLengthFields._100_);
        builder.Property(c => c.Date).IsRequired().IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
        builder.Property(c => c.Quantity).IsRequired();

        // NoAction stops EF Core from carrying a delete of an ItemCard into its BillMaterial rows.
        // The Recipe and ItemUnit relationships below work the same way, so those rows have to be
        // removed or repointed first.
        builder.HasOne(r => r.ItemCard).WithMany(r => r.BillMaterial).HasForeignKey(f => f.ItemCardCode).OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(r => r.Recipe).WithMany(r => r.BillMaterial).HasForeignKey(f => f.RecipeCode).OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(r => r.ItemUnit).WithMany(r => r.BillMaterial).HasForeignKey(f => f.ItemUnitCode).OnDelete(DeleteBehavior.NoAction);

        // By default, an owned type puts CreateModify's properties into columns of the
        // BillMaterial table itself.
        builder.OwnsOne<CreateModify>(b => b.Audit);

        // Each repeated OwnsOne call returns the builder for the same owned Audit navigation, and
        // each call configures one property.
        builder.OwnsOne<CreateModify>(b => b.Audit)
            .Property(b => b.CreatedBy).IsRequired();
        builder.OwnsOne<CreateModify>(b => b.Audit)
            .Property(b => b.CreationDate).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
        // ModificationDate is the only audit column configured as nullable.
        builder.OwnsOne<CreateModify>(b => b.Audit)
            .Property(b => b.ModificationDate).IsRequired(false).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
    }
}
