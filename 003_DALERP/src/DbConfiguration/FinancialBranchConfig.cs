/*
 * Maps financial branches to the Inv.FinancialBranches table with required, length-capped English
 * and Arabic names and branch serial, plus an owned audit block stored in the same row.
 */
using DAL.ERP.Entities.INV;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.ERP;

namespace DAL.ERP.DbConfiguration
{
    /// <summary>
    /// FinancialBranch Entity Database Configuration Class
    /// </summary>
    public class FinancialBranchConfig : IEntityTypeConfiguration<FinancialBranch>
    {
        #region Methods
        public void Configure(EntityTypeBuilder<FinancialBranch> builder)
        {
            builder.ToTable("FinancialBranches", "Inv");

            builder.HasKey(c => c.FinancialBranchCode);

            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields._250_);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields._250_);
            builder.Property(c => c.BranchSerial).IsRequired().HasMaxLength(PropertiesLengthFields._50_);

            #region "Owned Types Configs" 
            // Audit is an owned type, so its fields become columns of this table rather than a
            // separate one; the repeated OwnsOne calls below reuse that same ownership and only
            // add per-property settings.
            builder.OwnsOne(b => b.Audit);
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();
            // ModificationDate is the only nullable audit column, so a branch row can be stored
            // with it empty.
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);

            #endregion
        }
        #endregion
    }
}
