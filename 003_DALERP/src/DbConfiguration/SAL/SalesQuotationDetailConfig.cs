/*
 * Maps sales quotation lines to table SalesQuotationDetails in schema Sal, in the same shape as
 * the sales order line mapping: each line is tied to its quotation, item card and item unit.
 */
using DAL.ERP.Entities.SAL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration.SAL
{
    public class SalesQuotationDetailConfig : IEntityTypeConfiguration<SalesQuotationDetail>
    {
        public void Configure(EntityTypeBuilder<SalesQuotationDetail> builder)
        {
            builder.ToTable("SalesQuotationDetails", "Sal");

            builder.HasKey(c => c.SalesQuotationDetailCode);

            builder.Property(c => c.ItemCardCode).IsRequired();

            builder.Property(c => c.ItemUnitCode).IsRequired();

            // The three amounts use the shared decimal column type; TotalPrice is stored as
            // supplied, not derived by the database.
            builder.Property(c => c.Quantity).IsRequired()
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);

            builder.Property(c => c.UnitPrice).IsRequired()
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);

            builder.Property(c => c.TotalPrice).IsRequired()
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);



            // With Restrict on all three links, a quotation, item card or unit that still has
            // lines cannot be deleted, and no cascade removes the lines.
            builder.HasOne(r => r.SalesQuotation)
                .WithMany(r => r.SalesQuotationDetails)
                .HasForeignKey(f => f.SalesQuotationCode)
                .OnDelete(DeleteBehavior.Restrict);


            builder.HasOne(r => r.ItemCard)
                .WithMany(r => r.SalesQuotationDetails)
                .HasForeignKey(f => f.ItemCardCode)
                .OnDelete(DeleteBehavior.Restrict);


            builder.HasOne(r => r.ItemUnit)
                .WithMany(r => r.SalesQuotationDetails)
                .HasForeignKey(f => f.ItemUnitCode)
                .OnDelete(DeleteBehavior.Restrict);




        }
    }
}
