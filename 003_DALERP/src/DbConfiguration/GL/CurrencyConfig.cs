/*
 * Maps currencies to dbo.Currencies, outside the Acc schema used by the chart tables, with a code
 * key, required names and optional rate, piaster names, salaries account, serial and closed flag.
 * The audit columns get explicit names and database defaults. Exchange rates link back to a
 * currency through the relationship set up in ExchangeRateConfig.
 */
using DAL.ERP.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.ERP.DbConfiguration.GL
{
    public class CurrencyConfig : IEntityTypeConfiguration<Currency>
    {
        public void Configure(EntityTypeBuilder<Currency> builder)
        {
            builder.ToTable("Currencies","dbo");

            builder.HasKey(c => c.CurrencyCode);

            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);

            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

            // Rate and Closed are optional, yet the database writes zero into them when an insert
            // leaves them out.
            builder.Property(c => c.Rate).IsRequired(false).HasDefaultValueSql("((0))");

            builder.Property(c => c.ArabicPiaster).IsRequired(false).HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

            builder.Property(c => c.EnglishAPiaster).IsRequired(false).HasMaxLength(PropertiesLengthFields.NameMaxLength);

            builder.Property(c => c.NetSalariesAccount).IsRequired(false).HasMaxLength(PropertiesLengthFields._30_);

            builder.Property(c => c.Serial).IsRequired(false).HasMaxLength(PropertiesLengthFields.NameMaxLength);

            builder.Property(c => c.Closed).IsRequired(false).HasDefaultValueSql("((0))");


            #region CreateModify


            builder.OwnsOne(b => b.Audit);
            // HasColumnName gives the audit columns flat names from PropertiesColumnNameSQL
            // instead of Audit_ prefixes. With HasDefaultValueSql, EF leaves a property out of the
            // INSERT while it still holds its CLR default, so the database value is used for
            // CreatedBy and CreationDate.
            builder.OwnsOne(b => b.Audit)
                .Property(b => b.CreatedBy).IsRequired().HasColumnName(PropertiesColumnNameSQL.ColumnCreatedBy).HasDefaultValueSql(PropertiesDefaultValueSQL._1_); ;
            builder.OwnsOne(b => b.Audit)
                .Property(b => b.ModifiedBy).IsRequired(false).HasColumnName(PropertiesColumnNameSQL.ColumnModifiedBy);
            builder.OwnsOne(b => b.Audit)
                .Property(b => b.CreationDate).HasColumnName(PropertiesColumnNameSQL.ColumnCreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasDefaultValueSql(PropertiesDefaultValueSQL.GetDateFunctionSQL).IsRequired();
            builder.OwnsOne(b => b.Audit)
                .Property(b => b.ModificationDate).HasColumnName(PropertiesColumnNameSQL.ColumnModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);

        }
    }
            #endregion
}
