/*
 * Maps sales settings to table SalesSettings in schema Sal: two values with database defaults, two
 * optional one-to-one links and owned audit columns. SalesSetting holds both foreign keys, so it
 * is the dependent side of each link.
 */
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.INV;
using DAL.ERP.Entities.PUR;
using DAL.ERP.Entities.SAL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.ERP.DbConfiguration.SAL
{
    public class SalesSettingConfig : IEntityTypeConfiguration<SalesSetting>
    {
        public void Configure(EntityTypeBuilder<SalesSetting> builder)
        {
            builder.ToTable("SalesSettings", "Sal");

            builder.HasKey(c => c.SalesSettingCode);

            // With HasDefaultValue, EF Core leaves a property out of the INSERT when it holds its
            // CLR default, so an unset flag gets the database default false.
            builder.Property(c => c.IsDisbursementPermissionBeforeInvoice).IsRequired().HasDefaultValue(false);

            // Same rule: a value still at its CLR default on insert, such as 0 for an int, is not
            // sent, and the row stores 3.
            builder.Property(c => c.TaxColumnsCountInSalesInvoice).IsRequired().HasDefaultValue(3);


            builder.Property(c => c.InvoiceDiscountAccountsChartCode).IsRequired(false);

            builder.Property(c => c.FinancialBranchCode).IsRequired(false);

            

            // A one-to-one link gives the foreign key a unique index, so at most one setting row
            // can point at a given chart entry; Restrict blocks deleting that entry while it is
            // referenced.
            builder.HasOne(d => d.InvoiceDiscountAccountsChart)
                .WithOne(r => r.SalesSettingsInvoiceDiscounts)
                .HasForeignKey<SalesSetting>(d => d.InvoiceDiscountAccountsChartCode)
                .OnDelete(DeleteBehavior.Restrict);

            // Likewise, each financial branch can be referenced by at most one setting row.
            builder.HasOne(d => d.FinancialBranch)
                .WithOne(r => r.SalesSetting)
                .HasForeignKey<SalesSetting>(d => d.FinancialBranchCode)
                .OnDelete(DeleteBehavior.Restrict);
        

            builder.OwnsOne(b => b.Audit, b =>
            {
                b.Property(b => b.CreatedBy)
                 .HasColumnName("CreatedBy")
                 .IsRequired();

                b.Property(b => b.CreationDate)
                 .HasColumnName("CreationDate")
                 .IsRequired()
                 .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

                b.Property(b => b.ModifiedBy)
                 .HasColumnName("ModifiedBy")
                 .IsRequired(false);

                b.Property(b => b.ModificationDate)
                 .HasColumnName("ModificationDate")
                 .IsRequired(false)
                 .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
            });



            builder.Navigation(e => e.Audit).IsRequired();

        }
    }
}
