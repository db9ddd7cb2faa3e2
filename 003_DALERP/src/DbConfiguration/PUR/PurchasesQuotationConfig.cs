/*
 * Maps purchase quotations to table PurchasesQuotations in schema Inv. Each quotation is tied to a
 * supplier and a payment term with Restrict deletes, and it stores an owned Audit value in the
 * same table. Quotation and shipment dates use the shared date-only column type, and the audit
 * timestamps use the shared datetime type.
 */
using DAL.ERP.Entities;
using DAL.ERP.Entities.PUR;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;


namespace DAL.ERP.DbConfiguration.PUR;
public class PurchasesQuotationConfig : IEntityTypeConfiguration<PurchasesQuotation>
{

    public void Configure(EntityTypeBuilder<PurchasesQuotation> builder)
    {
         builder.ToTable("PurchasesQuotations","Inv");
         builder.HasKey(c => c.PurchasesQuotationCode); 
       
        
         builder.Property(c => c.SupplierCode).IsRequired(true); 
            builder.Property(c => c.PurchasesQuotationDate).IsRequired(true).HasColumnType(SharedKernel.Global.PropertiesDataTypeSQL.DataTypeDate); 
            builder.Property(c => c.ShipmentDate).IsRequired(true).HasColumnType(SharedKernel.Global.PropertiesDataTypeSQL.DataTypeDate); 
            // Notes has no length limit and no IsRequired call, so its nullability follows the
            // property's CLR type.
            builder.Property(c => c.Notes).HasColumnType("nvarchar(max)"); 
            // The consolidated purchases request code is required, but only as a plain column. No
            // relationship or foreign key constraint is configured for it in this class.
            builder.Property(c => c.ConslidatedPurchasesRequestCode).IsRequired(true); 
            
            builder.HasOne(r => r.Supplier).WithMany(r => r.PurchasesQuotations).HasForeignKey(f => f.SupplierCode).OnDelete(DeleteBehavior.Restrict); 
            
            builder.HasOne(r => r.PaymentTerm).WithMany(r => r.PurchasesQuotations).HasForeignKey(f => f.PaymentTermCode).OnDelete(DeleteBehavior.Restrict); 
            
            // Each OwnsOne call on Audit returns the builder for the same owned type, so the next
            // lines all add to one mapping. With no HasColumnName, EF Core names these columns
            // with an Audit_ prefix, unlike PurchasesSettingConfig.
            builder.OwnsOne(b => b.Audit); 
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired(true); 
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnType(SharedKernel.Global.PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(true);
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnType(SharedKernel.Global.PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);
            
    } 
}
