/*
 * Maps the JournalHeader entity to the JournalHeaders table in the Acc schema, keyed by
 * JournalHeaderCode, and sets which columns are required, their lengths and their date column
 * types. EF Core calls Configure while it builds the model, so every rule here becomes part of the
 * schema that migrations produce. The Audit values are stored as an owned type in the same table.
 * The relations to financial year, financial branch and journal type all use Restrict, so none of
 * those parent rows can be deleted while a journal header still points at it.
 */
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.INV;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.ERP.DbConfiguration.GL;

public class JournalHeaderConfig : IEntityTypeConfiguration<JournalHeader>
{
    public void Configure(EntityTypeBuilder<JournalHeader> builder)
    {
        builder.ToTable("JournalHeaders", "Acc");
        //Primary key
        builder.HasKey(c => c.JournalHeaderCode);

        #region Configuration
        //JournalHeader
        builder.Property(c => c.FinancialBranchCode).IsRequired(true);
        builder.Property(c => c.JournalHeaderSerial).IsRequired(true);
        builder.Property(c => c.JournalTypeFinancialBranchSerial).IsRequired(true);
        builder.Property(c => c.JournalTypeCode).IsRequired(true);

        builder.Property(c => c.JournalDate)
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
            .IsRequired(true);

        builder.Property(c => c.JournalDescription)
            .IsRequired(false)
            .HasMaxLength(PropertiesLengthFields._500_);

        builder.Property(c => c.JournalArabicDescription)
            .IsRequired(false)
            .HasMaxLength(PropertiesLengthFields._500_);

        // Both totals are required, so a header must carry a debit and a credit total when it is
        // saved, even when they are zero.
        builder.Property(c => c.EqTotalDebit).IsRequired(true);
        builder.Property(c => c.EqTotalCredit).IsRequired(true);
        builder.Property(c => c.ActualNumber).IsRequired(false).HasMaxLength(PropertiesLengthFields._200_);

        builder.Property(c => c.CanceledDate)
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
            .IsRequired(false);

        builder.Property(c => c.UnCanceledDate)
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
            .IsRequired(false);

        builder.Property(c => c.YearMonth).IsRequired(false);
        // If JournalStatus still holds its CLR default at insert, EF Core leaves the column out of
        // the INSERT and the database default of 0 is stored.
        builder.Property(c => c.JournalStatus).IsRequired(true).HasDefaultValue(0);

        #endregion
        //Audit
        builder.OwnsOne(b => b.Audit);

        // Each repeated OwnsOne call returns the builder for the same owned Audit type rather than
        // adding a new one, so each of these lines only adds a rule to it.
        builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired(true);

        builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate)
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(true);

        // ModificationDate is optional, so a header that has never been edited can keep it null.
        builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate)
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);

        #region Relations
        // 1. العلاقة: رأس القيد ← السنة المالية
        builder.HasOne(d => d.FinancialYear)
            .WithMany(r => r.JournalHeaders)
            .HasForeignKey(d => d.FinancialYearCode)
            .OnDelete(DeleteBehavior.Restrict);
        
        // 2. العلاقة: رأس القيد ←  الفرع المالي
        builder.HasOne(d => d.FinancialBranch)
            .WithMany(r => r.JournalHeaders)
            .HasForeignKey(d => d.FinancialBranchCode)
            .OnDelete(DeleteBehavior.Restrict);
        
        /// Add Relation  between JournalHeader and JournalType
        builder.HasOne(d => d.JournalType)
            .WithMany(r => r.JournalHeaders)
            .HasForeignKey(d => d.JournalTypeCode)
            .OnDelete(DeleteBehavior.Restrict);
        
        #endregion
    }
}
