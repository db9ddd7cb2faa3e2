/*
 * Maps Person to Inv.Persons, with PersonCode as the key. It links each person to a group, an
 * account and an advance-payments account, each with delete restricted, and stores the Audit owned
 * type in the same table.
 */
using DAL.ERP.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;

namespace DAL.ERP.DbConfiguration.Common;

public class PersonConfig : IEntityTypeConfiguration<Person>
{
    public void Configure(EntityTypeBuilder<Person> builder)
    {
        builder.ToTable("Persons", "Inv");

        builder.HasKey(c => c.PersonCode);

        // The index is not unique, so the database allows two persons with the same serial.
        builder.HasIndex(c => c.PersonSerial);

        builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields._250_);

        builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields._250_);

        // A person may have no account at all.
        builder.Property(c => c.AccountsChartCode).IsRequired(false);

        // When RowType holds its CLR default, EF leaves it out of the INSERT and the database
        // fills in 1.
        builder.Property(c => c.RowType).IsRequired().HasDefaultValueSql("1");



    // Because of Restrict, a group that still has persons cannot be deleted until they are moved
    // or removed.
    builder.HasOne(r => r.PersonGroup).WithMany(r => r.Person)
        .HasForeignKey(f => f.PersonGroupCode).OnDelete(DeleteBehavior.Restrict);

        builder.HasOne(r => r.AccountsChart).WithMany(r => r.Person)
            .HasForeignKey(f => f.AccountsChartCode)
            .OnDelete(DeleteBehavior.Restrict);

        builder.HasOne(r => r.AdvancePaymentsAccountsChart).WithMany(r => r.PersonAdvancePayments)
            .HasForeignKey(f => f.AdvancePaymentsAccountChartCode)
            .OnDelete(DeleteBehavior.Restrict);

        // Later OwnsOne calls on Audit configure this same owned type, whose columns live in
        // Persons; only ModificationDate may be null.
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
