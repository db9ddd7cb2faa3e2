/*
 * Reads and writes weighted average cost per item, store and transaction date. Unlike most
 * repositories here, it does not extend IDomainRepository, so Save and Remove are its only write
 * methods.
 */
using DAL.ERP.Entities.INV;

namespace DAL.ERP.IRepositories
{
    public interface IStoreItemWeightedAverageCostRepo<TStoreItemWeightedAverageCost> : IDisposable
    {
        double GetItemWeightedAverageCost(int itemCardCode, int storeCode, DateTime transactionDate);
        /// <summary>
        /// The isGreaterThanOrEqual argument is false when omitted.
        /// </summary>
        List<StoreItemWeightedAverageCost> GetItemWeightedAverageCosts(int itemCardCode, int storeCode, DateTime transactionDate, bool isGreaterThanOrEqual = false);
        void Save(int itemCardCode, int storeCode, DateTime transactionDate, double weightedAverageCost);
        void Remove(int itemCardCode, int storeCode, DateTime transactionDate);
    }
}
