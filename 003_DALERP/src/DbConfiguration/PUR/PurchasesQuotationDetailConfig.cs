/*
 * Maps purchase quotation lines to table PurchasesQuotationDetails in schema Inv, following the
 * order-line mapping without its status fields. Item, unit, quantity and prices are required. Each
 * line belongs to a quotation, an item card and an item unit, and none of these can be deleted
 * while lines reference them.
 */
using DAL.ERP.Entities;
using DAL.ERP.Entities.PUR;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;


namespace DAL.ERP.DbConfiguration.PUR;
public class PurchasesQuotationDetailConfig : IEntityTypeConfiguration<PurchasesQuotationDetail>
{

    public void Configure(EntityTypeBuilder<PurchasesQuotationDetail> builder)
    {
         builder.ToTable("PurchasesQuotationDetails","Inv");
         builder.HasKey(c => c.PurchasesQuotationDetailCode); 
       
        
         
            builder.Property(c => c.ItemCardCode).IsRequired(true); 
            builder.Property(c => c.ItemUnitCode).IsRequired(true); 
            // TotalPrice is stored next to Quantity and UnitPrice, and nothing here derives it
            // from the other two. All three share the decimal type used by order lines.
            builder.Property(c => c.Quantity).IsRequired(true).HasColumnType(SharedKernel.Global.PropertiesDataTypeSQL.DataTypeDecimal_18_04); 
            builder.Property(c => c.UnitPrice).IsRequired(true).HasColumnType(SharedKernel.Global.PropertiesDataTypeSQL.DataTypeDecimal_18_04); 
            builder.Property(c => c.TotalPrice).IsRequired(true).HasColumnType(SharedKernel.Global.PropertiesDataTypeSQL.DataTypeDecimal_18_04); 
            
            // The quotation key has no IsRequired call, so its nullability follows the CLR type of
            // PurchasesQuotationCode.
            builder.HasOne(r => r.PurchasesQuotation).WithMany(r => r.PurchasesQuotationDetails).HasForeignKey(f => f.PurchasesQuotationCode).OnDelete(DeleteBehavior.Restrict); 
            
            builder.HasOne(r => r.ItemCard).WithMany(r => r.PurchasesQuotationDetails).HasForeignKey(f => f.ItemCardCode).OnDelete(DeleteBehavior.Restrict); 
            
            builder.HasOne(r => r.ItemUnit).WithMany(r => r.PurchasesQuotationDetails).HasForeignKey(f => f.ItemUnitCode).OnDelete(DeleteBehavior.Restrict); 
            
    } 
}
