/*
 * Maps the purchases settings record to table PurchasesSettings in schema Inv. The record has two
 * fields with database defaults, two optional one-to-one links (to an account chart entry and to a
 * financial branch), and a required owned Audit value whose columns get plain names.
 */
using DAL.ERP.Entities;
using DAL.ERP.Entities.PUR;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;


namespace DAL.ERP.DbConfiguration.PUR;
public class PurchasesSettingConfig : IEntityTypeConfiguration<PurchasesSetting>
{

    public void Configure(EntityTypeBuilder<PurchasesSetting> builder)
    {
         builder.ToTable("PurchasesSettings","Inv");
         builder.HasKey(c => c.PurchasesSettingCode); 
       
        
         
            builder.Property(c => c.IsReceiptPermissionBeforeInvoice).IsRequired(true).HasDefaultValue(false); 
            // EF Core treats a CLR default value as unset when a database default exists. Saving 0
            // for the tax column count therefore stores 3. Saving false for the receipt flag
            // leaves the database default, which is also false.
            builder.Property(c => c.TaxColumnsCountInPurchasesInvoice).IsRequired(true).HasDefaultValue(3); 
            builder.Property(c => c.InvoiceDiscountAccountsChartCode).IsRequired(false); 
            builder.Property(c => c.FinancialBranchCode).IsRequired(false); 
            
            // Both links are one-to-one with the foreign key on this entity, so EF Core puts a
            // unique index on each key column. No two settings rows can point to the same account
            // chart entry or the same branch. Both keys are optional, so a row may have neither
            // link.
            builder.HasOne(d => d.InvoiceDiscountAccountsChart).WithOne(r => r.PurchasesSettingsInvoiceDiscounts).HasForeignKey<PurchasesSetting>(d => d.InvoiceDiscountAccountsChartCode).OnDelete(DeleteBehavior.Restrict); 
            
            builder.HasOne(d => d.FinancialBranch).WithOne(r => r.PurchasesSetting).HasForeignKey<PurchasesSetting>(d => d.FinancialBranchCode).OnDelete(DeleteBehavior.Restrict); 
            
                    builder.OwnsOne(b => b.Audit);
        // HasColumnName drops the default Audit_ prefix, so these columns appear as CreatedBy,
        // CreationDate, ModifiedBy and ModificationDate.
        builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired(true).HasColumnName("CreatedBy");
        builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnType(SharedKernel.Global.PropertiesDataTypeSQL.DataTypeDateTime)
            .IsRequired(true).HasColumnName("CreationDate");
        builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy).IsRequired(false).HasColumnName("ModifiedBy");
        builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnType(SharedKernel.Global.PropertiesDataTypeSQL.DataTypeDateTime)
            .IsRequired(false).HasColumnName("ModificationDate");
        // Marking the navigation required makes EF Core expect an Audit instance on every settings
        // row. All-null audit columns are not read as a missing owned value.
        builder.Navigation(e => e.Audit).IsRequired(true);
        
    } 
}
