/*
 * Configures ExpensesCategory in Acc.ExpensesCategories, keyed by ExpensesCategoryCode, with
 * required Name and Arabic_Name, optional descriptions, active and default flags, and an owned
 * Audit block. Categories are the parent side of the Restrict links from expenses and expense due
 * details, so a category in use cannot be deleted.
 */
using DAL.ERP.Entities.Common;
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global.Entities;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration.GL;

public class ExpensesCategoryConfig : IEntityTypeConfiguration<ExpensesCategory>
{
    public void Configure(EntityTypeBuilder<ExpensesCategory> builder)
    {
        builder.ToTable("ExpensesCategories", "Acc");
        // Primary Key
        builder.HasKey(c => c.ExpensesCategoryCode);

        // Properties
        builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
        builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
        builder.Property(c => c.DescriptionEn).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
        builder.Property(c => c.DescriptionAr).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
        builder.Property(c => c.IsActive).IsRequired().HasDefaultValue(true);
        // An insert that leaves IsDefault out is stored as false, and one that leaves IsActive out
        // is stored as true.
        builder.Property(c => c.IsDefault).IsRequired().HasDefaultValue(false);

        // owned entities
        builder.OwnsOne(b => b.Audit);
        builder.OwnsOne(b => b.Audit)
               .Property(b => b.CreatedBy)
               .IsRequired();


        // CreationDate uses the shared DataTypeDateTime column type, as in the other expense
        // configurations.
        builder.OwnsOne(b => b.Audit)
               .Property(b => b.CreationDate)
               .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
               .IsRequired();


        builder.OwnsOne(b => b.Audit)
               .Property(b => b.ModificationDate)
               .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
               .IsRequired(false);
    }
}
