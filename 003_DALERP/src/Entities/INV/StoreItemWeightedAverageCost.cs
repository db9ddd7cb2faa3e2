/*
 * Records a weighted average cost for one item in one store as of a transaction date; the entity
 * has no id column of its own.
 */
using System;

namespace DAL.ERP.Entities.INV
{
    public class StoreItemWeightedAverageCost
    {
        public int ItemCardCode { get; set; }
        public int StoreCode { get; set; }
        public DateTime TransactionDate { get; set; }
        public double WeightedAverageCost { get; set; }

        public virtual ItemCard ItemCard { get; set; } 
        public virtual Store Store { get; set; } 
    }
}
