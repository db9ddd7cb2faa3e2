/*
 * Maps the StoreTransactionMaster entity onto the StoreTransactionMaster table in the Inv schema;
 * it is the parent of the detail rows that point back through StoreTransactionMasterCode.
 * Configure sets the key, the required serial, date, store, type and status columns, and optional
 * links to stocktaking, supplier, customer, purchasing, sales, accounts and cost-center records,
 * all with Restrict delete. It also maps the owned Audit value, whose creator and creation date
 * are mandatory and whose modification date is optional.
 */
using DAL.ERP.Entities;
using DAL.ERP.Entities.INV;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.ERP.DbConfiguration
{
    public class StoreTransactionMasterConfig : IEntityTypeConfiguration<StoreTransactionMaster>
    {
        public void Configure(EntityTypeBuilder<StoreTransactionMaster> builder)
        {
            builder.ToTable("StoreTransactionMaster", "Inv");

            // StoreTransactionMasterCode is the primary key; StoreTransactionMasterSerial is a
            // separate required column, so the key and the serial are distinct values.
            builder.HasKey(c => c.StoreTransactionMasterCode);


            builder.Property(c => c.StoreTransactionMasterSerial).IsRequired();
            // TransactionDate uses the shared DataTypeDate column type, while
            // TransactionStatusDate below uses DataTypeDateTime.
            builder.Property(c => c.TransactionDate).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDate);
            builder.Property(c => c.TransactionStoreCode).IsRequired();
            builder.Property(c => c.TransactionTypeCode).IsRequired();
            builder.Property(c => c.DescriptionEn).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(c => c.DescriptionAr).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            // Supplier, customer, document number and the link codes below accept null. A
            // transaction can therefore be saved with none of them, and a null code means there is
            // no related row.
            builder.Property(c => c.SupplierCode).IsRequired(false);
            builder.Property(c => c.CustomerCode).IsRequired(false);
            builder.Property(c => c.DocumentNo).IsRequired(false);
            // The status itself is required, while who set it, when, and the comment may be null.
            builder.Property(c => c.TransactionStatus).IsRequired();
            builder.Property(c => c.TransactionStatusDate).IsRequired(false).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
            builder.Property(c => c.TransactionStatusBy).IsRequired(false);
            builder.Property(c => c.TransactionStatusComment).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(c => c.StocktakingMasterCode).IsRequired(false);
            builder.Property(c => c.PurchasesOrderCode).IsRequired(false);
            builder.Property(c => c.PurchasesInvoiceCode).IsRequired(false);
            builder.Property(c => c.SalesOrderCode).IsRequired(false);
            builder.Property(c => c.SalesInvoiceCode).IsRequired(false);
            builder.Property(c => c.AccountsChartCode).IsRequired(false);
            builder.Property(c => c.CostCenterChartCode).IsRequired(false);




            // Each relationship here is optional because its foreign key allows null, except
            // TransactionType and TransactionStore, whose keys are required. Restrict stops a
            // referenced principal, such as a purchase order or a stocktaking, from being deleted
            // while masters still point at it.
            builder.HasOne(r => r.StocktakingMaster).WithMany(r => r.StoreTransactionMasters).HasForeignKey(f => f.StocktakingMasterCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.TransactionType).WithMany(r => r.StoreTransactionMasters).HasForeignKey(f => f.TransactionTypeCode).OnDelete(DeleteBehavior.Restrict);
            // Supplier and Customer each have their own inverse collection,
            // StoreTransactionMasterSuppliers and StoreTransactionMasterCustomers, so the two
            // links stay separate relationships on the principal side.
            builder.HasOne(r => r.Supplier).WithMany(r => r.StoreTransactionMasterSuppliers).HasForeignKey(f => f.SupplierCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.Customer).WithMany(r => r.StoreTransactionMasterCustomers).HasForeignKey(f => f.CustomerCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.TransactionStore).WithMany(r => r.StoreTransactionMasters).HasForeignKey(f => f.TransactionStoreCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.PurchasesOrder).WithMany(r => r.StoreTransactionMasters).HasForeignKey(f => f.PurchasesOrderCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.PurchasesInvoice).WithMany(r => r.StoreTransactionMasters).HasForeignKey(f => f.PurchasesInvoiceCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.SalesOrder).WithMany(r => r.StoreTransactionMasters).HasForeignKey(f => f.SalesOrderCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.SalesInvoice).WithMany(r => r.StoreTransactionMasters).HasForeignKey(f => f.SalesInvoiceCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.AccountsChart).WithMany(r => r.StoreTransactionMasters).HasForeignKey(f => f.AccountsChartCode).OnDelete(DeleteBehavior.Restrict);
            builder.HasOne(r => r.CostCenterChart).WithMany(r => r.StoreTransactionMasters).HasForeignKey(f => f.CostCenterChartCode).OnDelete(DeleteBehavior.Restrict);


            // OwnsOne is called three times for the same Audit navigation. EF Core returns the
            // same owned type each time, so the three property settings accumulate into one owned
            // mapping whose columns are stored in this table by default.
            builder.OwnsOne(b => b.Audit, creation =>
            {
                creation.Property(p => p.CreatedBy).IsRequired();
            });
            builder.OwnsOne(b => b.Audit, creation =>
            {
                creation.Property(p => p.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();
            });
            builder.OwnsOne(b => b.Audit, creation =>
            {
                // CreationDate is required but ModificationDate is not, so a row can be saved with
                // no modification date.
                creation.Property(p => p.ModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);
            });
        }
    }
}
