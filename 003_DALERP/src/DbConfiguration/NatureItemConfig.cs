/*
 * Maps NatureItem to Inv.NatureItem keyed by NatureItemCode. It configures only two required
 * names, both capped by the shared length constant, and no audit data.
 */
using DAL.ERP.Entities.INV;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;

namespace DAL.ERP.DbConfiguration;

public class NatureItemConfig : IEntityTypeConfiguration<NatureItem>
{
    public void Configure(EntityTypeBuilder<NatureItem> builder)
    {
        builder.ToTable("NatureItem","Inv");
        
        builder.HasKey(c => c.NatureItemCode);
        
        builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields._250_);

        builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields._250_);

    }
}
