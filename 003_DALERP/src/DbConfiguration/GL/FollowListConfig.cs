/*
 * Maps FollowList to Acc.FollowList with FollowListCode as the key, requiring both names within
 * their length limits and requiring the PostToNextYear flag. Audit is an owned type stored in the
 * same table, and ModificationDate is its only nullable field.
 */
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using SharedKernel.ERP;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration.GL;

public class FollowListConfig : IEntityTypeConfiguration<FollowList>
{
    public void Configure(EntityTypeBuilder<FollowList> builder)
    {
        builder.ToTable("FollowList", "Acc");

        builder.HasKey(c => c.FollowListCode);


        builder.Property(c => c.Name)
                 .IsRequired()
                 .HasMaxLength(PropertiesLengthFields.NameMaxLength);

        builder.Property(c => c.Arabic_Name)
               .IsRequired()
               .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

        // IsRequired makes the column NOT NULL even if the property type is nullable, so every row
        // must hold a value for this flag.
        builder.Property(c => c.PostToNextYear)
               .IsRequired();

        builder.OwnsOne(d => d.Audit);

        // Repeated OwnsOne calls return the builder for the same owned Audit type, so these lines
        // refine a single mapping.
        builder.OwnsOne(d => d.Audit).Property(b => b.CreatedBy).IsRequired();

        builder.OwnsOne(d => d.Audit).Property(b => b.CreationDate).IsRequired().
           HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
        builder.OwnsOne(d => d.Audit).Property(b => b.ModificationDate).IsRequired(false).
            HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
    }
}
