using DAL.ERP.Entities.SAL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration.SAL
{
    /// <summary>
    /// Maps price list lines into Sal.PriceListDetails; each line prices one item in one unit on
    /// one price list, with creation audit only.
    /// </summary>
    public class PriceListDetailConfig : IEntityTypeConfiguration<PriceListDetail>
    {
        public void Configure(EntityTypeBuilder<PriceListDetail> builder)
        {
            builder.ToTable("PriceListDetails", "Sal");

            builder.HasKey(c => c.PriceListDetailCode);

            builder.Property(c => c.PriceListCode).IsRequired();
            builder.Property(c => c.ItemCardCode).IsRequired();
            builder.Property(c => c.ItemUnitCode).IsRequired();
            builder.Property(c => c.Price).IsRequired()
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);

            // Restrict blocks deleting a price list, item card or unit while a line still points
            // to it.
            builder.HasOne(r => r.PriceList)
                .WithMany(r => r.PriceListDetails)
                .HasForeignKey(f => f.PriceListCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.ItemCard)
                .WithMany(r => r.PriceListDetails)
                .HasForeignKey(f => f.ItemCardCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.ItemUnit)
                .WithMany(r => r.PriceListDetails)
                .HasForeignKey(f => f.ItemUnitCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.OwnsOne(b => b.Audit, creation =>
            {
                creation.Property(p => p.CreatedBy).IsRequired().HasColumnName("CreatedBy");
                creation.Property(p => p.CreationDate).IsRequired().HasColumnName("CreationDate")
                    .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
            });
        }
    }
}
