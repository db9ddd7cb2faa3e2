/*
 * Maps GeneralPreparation to Acc.GeneralPreparations, keyed by GeneralPreparationCode, and links
 * each row to a journal type. AppModuleCode is required, while JournalTypeCode has no required
 * flag, so its nullability follows its CLR type.
 */
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration.GL;

public class GeneralPreparationConfig : IEntityTypeConfiguration<GeneralPreparation>
{
    public void Configure(EntityTypeBuilder<GeneralPreparation> builder)
    {
        builder.ToTable("GeneralPreparations", "Acc");

        builder.HasKey(c => c.GeneralPreparationCode);


        builder.Property(c => c.AppModuleCode)
                 .IsRequired();
        
        builder.Property(c => c.JournalTypeCode);

        // Restrict blocks deleting a journal type while any preparation row still points at it
        // through JournalTypeCode.
        builder.HasOne(d => d.JournalTypeNavigation).WithMany(r => r.GeneralPreparationNavigation)
           .HasForeignKey(f => f.JournalTypeCode)
           .OnDelete(DeleteBehavior.Restrict);

        // Through the owned-type mapping, the Audit fields become columns of this same table.
        builder.OwnsOne(d => d.Audit);

        builder.OwnsOne(d => d.Audit).Property(b => b.CreatedBy).IsRequired();

        builder.OwnsOne(d => d.Audit).Property(b => b.CreationDate).IsRequired().
           HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
        builder.OwnsOne(d => d.Audit).Property(b => b.ModificationDate).IsRequired(false).
            HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

    }
}
