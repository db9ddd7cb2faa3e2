/*
 * Maps the CashTransaction entity onto the Acc.CashTransactions table for EF Core. It sets which
 * columns are required, their SQL types and lengths, the database defaults, the owned Audit
 * columns and fourteen foreign-key relationships. EF Core calls Configure while it builds the
 * model, so every rule here shapes both migrations and the SQL that EF emits. Most referenced
 * entities appear in paired From/To or D/C foreign keys, and all relationships block deletes
 * rather than cascading them.
 */
using DAL.ERP.Entities;
using DAL.ERP.Entities.INV;
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;
using SharedKernel.Global.Entities;


namespace DAL.ERP.DbConfiguration.GL
{
    public class CashTransactionConfig : IEntityTypeConfiguration<CashTransaction>
    {
        public void Configure(EntityTypeBuilder<CashTransaction> builder)
        {
            builder.ToTable("CashTransactions", "Acc");
            builder.HasKey(c => c.CashTransactionCode);

            // A required scalar becomes a NOT NULL column, and IsRequired(false) leaves the column
            // nullable; for the foreign keys below, this also decides whether the relationship is
            // optional.
            builder.Property(c => c.CashTransactionTypeCode).IsRequired(true);
            builder.Property(c => c.CashTransReasonCode).IsRequired(false);
            builder.Property(c => c.CashTransactionSerial).IsRequired(true);
            // The column type comes from PropertiesDataTypeSQL.DataTypeDate instead of EF's
            // default mapping for the property's CLR type.
            builder.Property(c => c.CashTransactionDate).IsRequired(true).HasColumnType(PropertiesDataTypeSQL.DataTypeDate);
            builder.Property(c => c.Amount).IsRequired(true);
            builder.Property(c => c.CurrencyCode).IsRequired(true);
            builder.Property(c => c.CheckNO).IsRequired(false).HasMaxLength(PropertiesLengthFields._200_);
            builder.Property(c => c.CheckDueDate).IsRequired(false).HasColumnType(PropertiesDataTypeSQL.DataTypeDate);
            // Of the paired source and destination columns, only the source branch is required;
            // the destination branch and both bank-account and safe codes may be null, so a row
            // can name any mix of them.
            builder.Property(c => c.FromFinancialBranchCode).IsRequired(true);
            builder.Property(c => c.FromBanksAccountCode).IsRequired(false);
            builder.Property(c => c.FromSafeCode).IsRequired(false);
            builder.Property(c => c.ToFinancialBranchCode).IsRequired(false);
            builder.Property(c => c.ToBanksAccountCode).IsRequired(false);
            builder.Property(c => c.ToSafeCode).IsRequired(false);
            builder.Property(c => c.TargetTypeCodeD).IsRequired(false);
            builder.Property(c => c.AccountsChartCodeD).IsRequired(false);
            builder.Property(c => c.TargetTypeCodeC).IsRequired(false);
            builder.Property(c => c.AccountsChartCodeC).IsRequired(false);
            // HasDefaultValue makes EF leave the column out of an insert while the property still
            // holds its CLR default; for example, an ExchangeRate left at 0 is not sent and the
            // database stores 1, and an unset EqAmount is stored as 0.
            builder.Property(c => c.ExchangeRate).IsRequired(true).HasDefaultValue(1);
            builder.Property(c => c.EqAmount).IsRequired(true).HasDefaultValue(0);
            // This follows the same mechanism: a FinancialYearCode left at its CLR default is
            // omitted and the database supplies 1054, which must then match an existing financial
            // year because of the foreign key below.
            builder.Property(c => c.FinancialYearCode).IsRequired(true).HasDefaultValue(1054);
            builder.Property(c => c.YearMonth).IsRequired(false);
            builder.Property(c => c.ExpenseDueCode).IsRequired(false);
            builder.Property(c => c.ToCurrencyCode).IsRequired(false);
            builder.Property(c => c.Notes).IsRequired(true).HasMaxLength(PropertiesLengthFields._500_);
             // Audit is an owned type, so its properties are stored as columns of CashTransactions
             // rather than in a separate table; each later OwnsOne call on the same navigation
             // reaches that one owned type to add a column rule.
             builder.OwnsOne(b => b.Audit);

            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired(true);
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).IsRequired(true)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).IsRequired(false)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

            // Every relationship uses DeleteBehavior.Restrict, so deleting a referenced row (a
            // type, reason, year, branch, account, safe, expense due or currency) fails while any
            // cash transaction still points at it.
            builder.HasOne(d => d.CashTransactionType).WithMany(r => r.CashTransactions)
                   .HasForeignKey(d => d.CashTransactionTypeCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(d => d.CashTransReason).WithMany(r => r.CashTransactions)
                   .HasForeignKey(d => d.CashTransReasonCode).OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(d => d.FinancialYear).WithMany(r => r.CashTransactions)
                   .HasForeignKey(d => d.FinancialYearCode).OnDelete(DeleteBehavior.Restrict);
            // An entity referenced twice, such as the branch here and the bank account, safe and
            // currency below, gets a separate inverse collection for each foreign key so that EF
            // keeps the From and To relationships apart.
            builder.HasOne(d => d.FromFinancialBranch).WithMany(r => r.FromCashTransactions)
                   .HasForeignKey(d => d.FromFinancialBranchCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(d => d.ToFinancialBranch).WithMany(r => r.ToCashTransactions)
                   .HasForeignKey(d => d.ToFinancialBranchCode).OnDelete(DeleteBehavior.Restrict);
            // The D and C chart-of-accounts keys are both nullable, and each has its own
            // collection on the account entity, so the two links stay distinct relationships.
            builder.HasOne(d => d.AccountsChartD).WithMany(r => r.CashTransactionsD)
                .HasForeignKey(d => d.AccountsChartCodeD).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(d => d.AccountsChartC).WithMany(r => r.CashTransactionsC)
                .HasForeignKey(d => d.AccountsChartCodeC).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(d => d.FromBanksAccount).WithMany(r => r.FromCashTransactions)
                .HasForeignKey(d => d.FromBanksAccountCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(d => d.ToBanksAccount).WithMany(r => r.ToCashTransactions)
                .HasForeignKey(d => d.ToBanksAccountCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(d => d.FromSafe).WithMany(r => r.FromCashTransactions)
                .HasForeignKey(d => d.FromSafeCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(d => d.ToSafe).WithMany(r => r.ToCashTransactions)
                .HasForeignKey(d => d.ToSafeCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(d => d.ExpenseDue).WithMany(r => r.CashTransactions)
                .HasForeignKey(d => d.ExpenseDueCode).OnDelete(DeleteBehavior.Restrict);
            // CurrencyCode is required while ToCurrencyCode is optional, and the main currency
            // links through the collection named FromCashTransactions.
            builder.HasOne(d => d.Currency).WithMany(r => r.FromCashTransactions)
                .HasForeignKey(d => d.CurrencyCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(d => d.ToCurrency).WithMany(r => r.ToCashTransactions)
                .HasForeignKey(d => d.ToCurrencyCode).OnDelete(DeleteBehavior.Restrict);
        }
    }
}
