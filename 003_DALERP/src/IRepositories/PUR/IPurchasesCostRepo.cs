/*
 * Declares the data-access contract for purchases costs: paged and full listings, lookup by code,
 * batch insertion, and a check-and-reset pair for the default item.
 */
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
using System.Linq.Expressions;
using EntitiesPRHR = DAL.ERP.Entities.PUR;
using IDisposable = System.IDisposable;

namespace DAL.ERP.IRepositories.PUR
{
    public interface IPurchasesCostRepo<PurchasesCost> : IDisposable, IDomainRepository<PurchasesCost>
    {
        PagingResult<PurchasesCost> GetPaged(QuickSearchDto search);
        IEnumerable<PurchasesCost> GetAll();
        PurchasesCost GetById(int purchasesCostCode);
        void Add(List<PurchasesCost> entities);
        /// <summary>
        /// Takes a nullable code and pairs with ResetIsDefault, following the same default-item
        /// pattern as the payment-term contract.
        /// </summary>
        bool CheckIfThereIsOtherDefaultItem(int? purchasesCostCode);
        void ResetIsDefault();
    }
}
