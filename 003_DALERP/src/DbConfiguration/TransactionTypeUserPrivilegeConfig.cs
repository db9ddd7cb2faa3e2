/*
 * Maps TransactionTypeUserPrivilege to Inv.TransactionTypeUserPrivilege. Each row pairs a
 * transaction type with a security user code and carries its own audit data.
 */
using DAL.ERP.Entities.INV;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.ERP.DbConfiguration
{
    public class TransactionTypeUserPrivilegeConfig : IEntityTypeConfiguration<TransactionTypeUserPrivilege>
    {
        public void Configure(EntityTypeBuilder<TransactionTypeUserPrivilege> builder)
        {
            //= Table Name
            builder.ToTable("TransactionTypeUserPrivilege", "Inv");

            builder.HasKey(c => c.TransactionTypeUserPrivilegeCode);
            // Both codes are required, so a privilege row cannot be saved without a transaction
            // type and a user. SecurityUserCode has no relationship configured here and is stored
            // as a plain value.
            builder.Property(c => c.TransactionTypeCode).IsRequired(true);
            builder.Property(c => c.SecurityUserCode).IsRequired(true);

            // Restrict stops a transaction type from being deleted while privilege rows still
            // reference it.
            builder.HasOne(r => r.TransactionType)
                .WithMany(r => r.TransactionTypeUserPrivileges)
                .HasForeignKey(f => f.TransactionTypeCode)
                .OnDelete(DeleteBehavior.Restrict);

            // Audit columns follow EF's default owned-type naming, the same as in
            // TransactionTypeConfig.
            builder.OwnsOne(b => b.Audit);
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired(true);

            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate)
                   .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                   .IsRequired(true);

            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate)
                   .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                   .IsRequired(false);


        }
    }
}
