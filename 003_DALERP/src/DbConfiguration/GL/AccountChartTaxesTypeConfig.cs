/*
 * Maps the link between an account chart entry and a taxes type to table AccountChartTaxesTypes in
 * schema Acc. Rows are keyed by their own code rather than by the two foreign keys, so nothing
 * configured here stops the same pair from appearing twice.
 */
using DAL.ERP.Entities;
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;


namespace DAL.ERP.DbConfiguration.GL;
public class AccountChartTaxesTypeConfig : IEntityTypeConfiguration<AccountChartTaxesType>
{

    public void Configure(EntityTypeBuilder<AccountChartTaxesType> builder)
    {
         builder.ToTable("AccountChartTaxesTypes","Acc");
         builder.HasKey(c => c.AccountChartTaxesTypeCode); 
       
        
         builder.Property(c => c.AccountsChartCode).IsRequired(true); 
            builder.Property(c => c.TaxesTypeCode).IsRequired(true); 
            
            // With Restrict, deleting an account chart entry or a taxes type that a row here still
            // links to fails. The link rows are not removed with it.
            builder.HasOne(d => d.AccountChartNavigation).WithMany(r => r.AccountChartTaxesTypeNavigation).HasForeignKey(d => d.AccountsChartCode).OnDelete(DeleteBehavior.Restrict); 
            
            builder.HasOne(d => d.TaxesTypeNavigation).WithMany(r => r.AccountChartTaxesTypeNavigation).HasForeignKey(d => d.TaxesTypeCode).OnDelete(DeleteBehavior.Restrict); 
            
    } 
}
