/*
 * Maps PersonContactData to Inv.PersonContactData. Each row belongs to one person through
 * PersonCode. A contact name and a first phone are required, and the other contact fields are
 * optional with fixed maximum lengths.
 */
using DAL.ERP.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;

namespace DAL.ERP.DbConfiguration.Common;

public class PersonContactDataConfig : IEntityTypeConfiguration<PersonContactData>
{
    public void Configure(EntityTypeBuilder<PersonContactData> builder)
    {
        builder.ToTable("PersonContactData", "Inv");

        builder.HasKey(c => c.PersonContactDataCode);

        // Required, so every contact row must belong to a person.
        builder.Property(c => c.PersonCode).IsRequired();

        builder.Property(c => c.ResponsiblePersonName)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields._500_);

        builder.Property(c => c.Phone1)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields._50_);

        // Unlike Phone1, the second phone, email, fax and position may all be null.
        builder.Property(c => c.Phone2)
            .IsRequired(false)
            .HasMaxLength(PropertiesLengthFields._50_);

        builder.Property(c => c.Email)
            .IsRequired(false)
            .HasMaxLength(PropertiesLengthFields._50_);

        builder.Property(c => c.Fax)
            .IsRequired(false)
            .HasMaxLength(PropertiesLengthFields._50_);

        builder.Property(c => c.Position)
            .IsRequired(false)
            .HasMaxLength(PropertiesLengthFields._200_);



    // A person can have many contact rows; Restrict means a person who still has any cannot be
    // deleted until those rows are removed.
    builder.HasOne(r => r.Person).WithMany(r => r.PersonContactData)
        .HasForeignKey(f => f.PersonCode).OnDelete(DeleteBehavior.Restrict);
    }
}
