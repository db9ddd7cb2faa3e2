/*
 * Maps sales order lines to table SalesOrderDetails in schema Sal and links each line to its
 * order, item card and item unit, with quantity and prices in a shared decimal column type.
 */
using DAL.ERP.Entities.SAL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration.SAL
{
    public class SalesOrderDetailConfig : IEntityTypeConfiguration<SalesOrderDetail>
    {
        public void Configure(EntityTypeBuilder<SalesOrderDetail> builder)
        {
            builder.ToTable("SalesOrderDetails", "Sal");

            builder.HasKey(c => c.SalesOrderDetailCode);

            builder.Property(c => c.ItemCardCode).IsRequired();

            builder.Property(c => c.ItemUnitCode).IsRequired();

            // Quantity, UnitPrice and TotalPrice are each stored in their own column; nothing in
            // this mapping makes the database compute TotalPrice from the other two.
            builder.Property(c => c.Quantity).IsRequired()
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);

            builder.Property(c => c.UnitPrice).IsRequired()
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);

            builder.Property(c => c.TotalPrice).IsRequired()
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);



            // Restrict here and on the two links below means an order, item card or unit that
            // lines still point at cannot be deleted; those lines must be removed first.
            builder.HasOne(r => r.SalesOrder)
                .WithMany(r => r.SalesOrderDetails)
                .HasForeignKey(f => f.SalesOrderCode)
                .OnDelete(DeleteBehavior.Restrict);


            builder.HasOne(r => r.ItemCard)
                .WithMany(r => r.SalesOrderDetails)
                .HasForeignKey(f => f.ItemCardCode)
                .OnDelete(DeleteBehavior.Restrict);


            builder.HasOne(r => r.ItemUnit)
                .WithMany(r => r.SalesOrderDetails)
                .HasForeignKey(f => f.ItemUnitCode)
                .OnDelete(DeleteBehavior.Restrict);




        }
    }
}
