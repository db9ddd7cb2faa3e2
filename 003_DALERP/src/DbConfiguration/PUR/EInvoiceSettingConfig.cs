/*
 * Maps the e-invoice setting entity to table eInvoiceSettings in schema Inv, keyed by
 * EInvoiceSettingCode, with three required text columns and audit fields stored in the same table.
 */
using DAL.ERP.Entities.PUR;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.ERP.DbConfiguration.PUR
{
    public class EInvoiceSettingConfig : IEntityTypeConfiguration<EInvoiceSetting>
    {
        public void Configure(EntityTypeBuilder<EInvoiceSetting> builder)
        {

            builder.ToTable("eInvoiceSettings", "Inv");

            builder.HasKey(c => c.EInvoiceSettingCode);

            builder.Property(c => c.RegistrationNumber).IsRequired().HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(c => c.Client_Id).IsRequired().HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(c => c.Client_Secret).IsRequired().HasMaxLength(PropertiesLengthFields._500_);

           
            // Audit is owned, so its properties become columns of this table; the explicit names
            // replace EF Core's default Audit_ prefix, and only ModifiedBy and ModificationDate
            // accept null.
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



            // A required owned navigation means every loaded row gets an Audit instance, even when
            // its nullable columns are empty.
            builder.Navigation(e => e.Audit).IsRequired();

        }
    }
}
