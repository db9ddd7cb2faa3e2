/*
 * Maps StoreUserPrivilege, which pairs a required security user code with a required store code,
 * onto the StoreUserPrivilege table in the Inv schema. It also sets a required Audit creator and
 * creation date.
 */
using DAL.ERP.Entities;
using DAL.ERP.Entities.INV;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;


namespace DAL.ERP.DbConfiguration
{
    public class StoreUserPrivilegeConfig : IEntityTypeConfiguration<StoreUserPrivilege>
    {
        public void Configure(EntityTypeBuilder<StoreUserPrivilege> builder)
        {
            builder.ToTable("StoreUserPrivilege", "Inv");

            builder.HasKey(c => c.StoreUserPrivilegeCode);

            builder.Property(c => c.SecurityUserCode).IsRequired();
            builder.Property(c => c.StoreCode).IsRequired();

            builder.OwnsOne(b => b.Audit, creation =>
            {
                creation.Property(p => p.CreatedBy).IsRequired();

                creation.Property(p => p.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();
            });

            // Only the store side is mapped as a relationship here. Restrict rejects deleting a
            // store that still has privilege rows instead of removing those rows with it.
            builder.HasOne(b => b.Store).WithMany(b => b.StoreUserPrivileges).HasForeignKey(b => b.StoreCode).OnDelete(DeleteBehavior.Restrict);


        }
    }
}
