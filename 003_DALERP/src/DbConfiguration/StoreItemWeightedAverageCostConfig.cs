/*
 * Maps weighted average cost records to Inv.StoreItemWeightedAverageCost. Each row covers one item
 * card, store and transaction date and holds a required WeightedAverageCost.
 */
using DAL.ERP.Entities.INV;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.ERP.DbConfiguration;

public class StoreItemWeightedAverageCostConfig : IEntityTypeConfiguration<StoreItemWeightedAverageCost>
{
    public void Configure(EntityTypeBuilder<StoreItemWeightedAverageCost> builder)
    {
        builder.ToTable("StoreItemWeightedAverageCost", "Inv");
        // The anonymous-type member names rename nothing: the key is ItemCardCode, StoreCode and
        // TransactionDate, so a second row with the same three values is rejected.
        builder.HasKey(c => new { ItemCode = c.ItemCardCode, StoreCode = c.StoreCode, TransactionDate = c.TransactionDate});

        builder.Property(c => c.WeightedAverageCost).IsRequired();


        builder.HasOne(r => r.ItemCard)
            .WithMany(r => r.StoreItemWeightedAverageCosts)
            .HasForeignKey(f => f.ItemCardCode)
            .OnDelete(DeleteBehavior.Restrict);

        builder.HasOne(r => r.Store)
            .WithMany(r => r.StoreItemWeightedAverageCosts)
            .HasForeignKey(f => f.StoreCode)
            .OnDelete(DeleteBehavior.Restrict);
    }
}
