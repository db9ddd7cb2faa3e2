/*
 * Maps AppModule for EF Core. AppModuleCode is the key and the table is named after the class.
 * Arabic_Name and Name are required with bounded lengths, while LicenseNumber stays nullable.
 */
using DAL.ERP.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.ERP;

namespace DAL.ERP.DbConfiguration;

public class AppModuleConfig : IEntityTypeConfiguration<AppModule>
{
    public void Configure(EntityTypeBuilder<AppModule> builder)
    {
        builder.HasKey(e => e.AppModuleCode);
        // Because the table name comes from nameof, renaming the class also renames the table.
        builder.ToTable($"{nameof(AppModule)}");
        builder.Property(e => e.Arabic_Name).IsRequired().HasMaxLength(SharedKernel.ERP.PropertiesLengthFields.Arabic_NameMaxLength);
        builder.Property(e => e.LicenseNumber).HasMaxLength(SharedKernel.ERP.PropertiesLengthFields._1000_);
        builder.Property(e => e.Name).IsRequired().HasMaxLength(SharedKernel.ERP.PropertiesLengthFields.NameMaxLength);
    }
}
