/*
 * Maps purchase order lines to table PurchasesOrderDetails in schema Inv. Each line carries a
 * required item card, item unit, quantity and prices, plus optional status fields, and belongs to
 * one purchases order. All three parent relationships use Restrict, so an order, item card or item
 * unit cannot be deleted while lines still point at it.
 */
using DAL.ERP.Entities;
using DAL.ERP.Entities.PUR;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;


namespace DAL.ERP.DbConfiguration.PUR;
public class PurchasesOrderDetailConfig : IEntityTypeConfiguration<PurchasesOrderDetail>
{

    public void Configure(EntityTypeBuilder<PurchasesOrderDetail> builder)
    {
         builder.ToTable("PurchasesOrderDetails","Inv");
         builder.HasKey(c => c.PurchasesOrderDetailCode); 
       
        
         
            builder.Property(c => c.ItemCardCode).IsRequired(true); 
            builder.Property(c => c.ItemUnitCode).IsRequired(true); 
            // Quantity, unit price and total use one shared decimal column type. Changing that
            // constant changes these three columns and the matching ones in
            // PurchasesQuotationDetailConfig.
            builder.Property(c => c.Quantity).IsRequired(true).HasColumnType(SharedKernel.Global.PropertiesDataTypeSQL.DataTypeDecimal_18_04); 
            builder.Property(c => c.UnitPrice).IsRequired(true).HasColumnType(SharedKernel.Global.PropertiesDataTypeSQL.DataTypeDecimal_18_04); 
            builder.Property(c => c.TotalPrice).IsRequired(true).HasColumnType(SharedKernel.Global.PropertiesDataTypeSQL.DataTypeDecimal_18_04); 
            builder.Property(c => c.Status).IsRequired(true); 
            // Status date, author and comment are optional, so a line can hold a required Status
            // with no record of who set it or when. The comment length is capped by a shared
            // length constant.
            builder.Property(c => c.StatusDate).IsRequired(false).HasColumnType(SharedKernel.Global.PropertiesDataTypeSQL.DataTypeDateTime); 
            builder.Property(c => c.StatusBy).IsRequired(false); 
            builder.Property(c => c.StatusComment).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_); 
            
            // The order key has no IsRequired call, so whether a line may exist without an order
            // follows the CLR type of PurchasesOrderCode.
            builder.HasOne(r => r.PurchasesOrder).WithMany(r => r.PurchasesOrderDetails).HasForeignKey(f => f.PurchasesOrderCode).OnDelete(DeleteBehavior.Restrict); 
            
            builder.HasOne(r => r.ItemCard).WithMany(r => r.PurchasesOrderDetails).HasForeignKey(f => f.ItemCardCode).OnDelete(DeleteBehavior.Restrict); 
            
            builder.HasOne(r => r.ItemUnit).WithMany(r => r.PurchasesOrderDetails).HasForeignKey(f => f.ItemUnitCode).OnDelete(DeleteBehavior.Restrict); 
            
    } 
}
