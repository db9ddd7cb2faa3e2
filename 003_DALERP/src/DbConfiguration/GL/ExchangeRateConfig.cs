/*
 * Maps exchange rates to dbo.ExchangeRates; each row holds a required rate for one currency on one
 * date. Audit columns are named and defaulted the same way as in CurrencyConfig. Each rate belongs
 * to one Currency and appears in that currency's ExchangeRates collection.
 */
using DAL.ERP.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.ERP.DbConfiguration.GL
{
    public class ExchangeRateConfig : IEntityTypeConfiguration<ExchangeRate>
    {
        public void Configure(EntityTypeBuilder<ExchangeRate> builder)
        {

            builder.ToTable("ExchangeRates" ,"dbo");

            // Rows are identified by ExchangeRateId alone, so several rates may share a currency
            // and a date.
            builder.HasKey(c => c.ExchangeRateId);

            builder.Property(c => c.CurrencyCode).IsRequired();

            builder.Property(c => c.Rate).IsRequired();
           
            builder.Property(c => c.RateDate).IsRequired();


            #region CreateModify

            builder.OwnsOne(b => b.Audit);
            builder.OwnsOne(b => b.Audit)
                .Property(b => b.CreatedBy).IsRequired().HasColumnName(PropertiesColumnNameSQL.ColumnCreatedBy).HasDefaultValueSql(PropertiesDefaultValueSQL._1_); ;
            builder.OwnsOne(b => b.Audit)
                .Property(b => b.ModifiedBy).IsRequired(false).HasColumnName(PropertiesColumnNameSQL.ColumnModifiedBy);
            builder.OwnsOne(b => b.Audit)
                .Property(b => b.CreationDate).HasColumnName(PropertiesColumnNameSQL.ColumnCreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasDefaultValueSql(PropertiesDefaultValueSQL.GetDateFunctionSQL).IsRequired();
            // ModificationDate has no database default and may stay null, while CreatedBy and
            // CreationDate are filled by the database when an insert omits them.
            builder.OwnsOne(b => b.Audit)
                .Property(b => b.ModificationDate).HasColumnName(PropertiesColumnNameSQL.ColumnModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);


            //Restrict for Deleting Master - Delete First all Childs Records
            builder.HasOne(d => d.Currency)
                   .WithMany(r => r.ExchangeRates)
                   .HasForeignKey(d => d.CurrencyCode)
                   .OnDelete(DeleteBehavior.Restrict);

            #endregion


        }
    }
}
