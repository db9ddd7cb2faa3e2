/*
 * Maps PersonGroup to Inv.PersonGroups, with PersonGroupCode as the key. It requires both names,
 * lets the linked account be null, gives RowType a database default and stores the Audit owned
 * type in the same table.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DAL.ERP.Entities;
using SharedKernel.ERP;

namespace DAL.ERP.DbConfiguration.Common;

public class PersonGroupConfig : IEntityTypeConfiguration<PersonGroup>
{
    public void Configure(EntityTypeBuilder<PersonGroup> builder)
    {
        builder.ToTable("PersonGroups", "Inv");

        builder.HasKey(c => c.PersonGroupCode);

        builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields._250_);

        builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields._250_);

        // A group may have no account, so the foreign key below is optional.
        builder.Property(c => c.AccountsChartCode).IsRequired(false);

        // If RowType is left at its CLR default, EF omits it on insert and the database writes 1.
        builder.Property(c => c.RowType).IsRequired().HasDefaultValueSql("1");


        // Restrict blocks deleting an account while any group still points at it.
        builder.HasOne(r => r.AccountsChart).WithMany(r => r.PersonGroup)
            .HasForeignKey(f => f.AccountsChartCode)
            .OnDelete(DeleteBehavior.Restrict);

        // Audit columns are stored in PersonGroups; creator and creation date are required,
        // modification date is not.
        builder.OwnsOne(b => b.Audit);

        builder.OwnsOne(b => b.Audit)
            .Property(b => b.CreatedBy)
            .IsRequired();

        builder.OwnsOne(b => b.Audit)
            .Property(b => b.CreationDate)
            .HasColumnType(SharedKernel.Global.PropertiesDataTypeSQL.DataTypeDateTime)
            .IsRequired();

        builder.OwnsOne(b => b.Audit)
            .Property(b => b.ModificationDate)
            .HasColumnType(SharedKernel.Global.PropertiesDataTypeSQL.DataTypeDateTime)
            .IsRequired(false);
    }
}
