/*
 * Maps cash transaction reasons to the Acc.CashTransReasons table, keyed by their code, with
 * required length-limited English and Arabic names and a predefined flag; unlike the other
 * configurations here it sets up no audit columns or relationships.
 */
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.ERP;
using SharedKernel.Global;

namespace DAL.ERP.DbConfiguration.GL
{
    public class CashTransReasonConfig : IEntityTypeConfiguration<CashTransReason>
    {
        public void Configure(EntityTypeBuilder<CashTransReason> builder)
        {

            builder.ToTable("CashTransReasons", "Acc");

            builder.HasKey(c => c.CashTransReasonCode);


            builder.Property(c => c.CashTransReasonCode);

            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);

            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

           // The database fills IsPredefined with false when an insert leaves the column out.
           builder.Property(c => c.IsPredefined).IsRequired().HasDefaultValue(false);



        }
    }
}
