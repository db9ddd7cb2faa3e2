/*
 * Maps purchase costs charged to a purchase invoice onto PurchasesInvoicePurchasesCosts in the Inv
 * schema, with each row pairing an invoice, a purchase cost and an amount under its own key. Both
 * links use Restrict delete, so neither the invoice nor the cost can be deleted while a row still
 * references it.
 */
using DAL.ERP.Entities.PUR;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration.PUR
{
    public class PurchasesInvoicePurchasesCostConfig : IEntityTypeConfiguration<PurchasesInvoicePurchasesCost>
    {
        public void Configure(EntityTypeBuilder<PurchasesInvoicePurchasesCost> builder)
        {
            // Map to existing table
            builder.ToTable("PurchasesInvoicePurchasesCosts", "Inv");

            // Define keys & relationships
            builder.HasKey(pii => pii.PurchasesInvoicePurchasesCostCode);

            // Property configurations
            builder.Property(pii => pii.PurchasesInvoiceCode).IsRequired();
            builder.Property(pii => pii.PurchasesCostCode).IsRequired();
            // Amount is NOT NULL and uses the same DataTypeDecimal_18_04 column type as the
            // invoice line amounts, so a change to that constant alters both.
            builder.Property(pii => pii.Amount).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDecimal_18_04);

            // Relationships
            builder.HasOne(r => r.PurchasesInvoice)
                .WithMany(r => r.PurchasesInvoicePurchasesCosts)
                .HasForeignKey(f => f.PurchasesInvoiceCode)
                .OnDelete(DeleteBehavior.Restrict);


            builder.HasOne(r => r.PurchasesCost)
                .WithMany(r => r.PurchasesInvoicePurchasesCosts)
                .HasForeignKey(f => f.PurchasesCostCode)
                .OnDelete(DeleteBehavior.Restrict);

        }
    }
}
