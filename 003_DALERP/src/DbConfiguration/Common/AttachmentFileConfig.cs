/*
 * Maps AttachmentFile to the Inv.AttachmentFiles table, with AttachmentFileCode as the key.
 * RelatedRowCode and AttachmentRelatedRowTypeCode are required columns that point a file at a row,
 * but no foreign key is declared for them.
 */
using DAL.ERP.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;

namespace DAL.ERP.DbConfiguration.Common;

public class AttachmentFileConfig : IEntityTypeConfiguration<AttachmentFile>
{
    public void Configure(EntityTypeBuilder<AttachmentFile> builder)
    {
        builder.ToTable("AttachmentFiles", "Inv");

        builder.HasKey(c => c.AttachmentFileCode);

        builder.Property(c => c.RelatedRowCode).IsRequired();

        builder.Property(c => c.FileName).IsRequired().HasMaxLength(PropertiesLengthFields._250_);

        builder.Property(c => c.AttachmentRelatedRowTypeCode).IsRequired();
    }
}
