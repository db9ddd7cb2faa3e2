/*
 * Declares the data-access contract for discount types. It covers a serial, paged and full
 * listings, lookup by code, batch insertion, and a check-and-reset pair for the default type.
 */
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
using System.Linq.Expressions;
using EntitiesBNK = DAL.ERP.Entities.SAL;
using IDisposable = System.IDisposable;

namespace DAL.ERP.IRepositories.SAL
{
    public interface IDiscountTypeRepo<DiscountType> : IDisposable, IDomainRepository<DiscountType>
    {
        int GetSerial();
        PagingResult<DiscountType> GetPaged(QuickSearchDto search);
        IEnumerable<DiscountType> GetAll();
        DiscountType GetById(int discountTypeCode);
        void Add(List<DiscountType> entities);
        /// <summary>
        /// Takes a nullable code like the other default-item checks in this layer, and pairs with
        /// ResetIsDefault below.
        /// </summary>
        bool CheckIfExistDefaultItem(int? discountTypeCode);
        void ResetIsDefault();
    }
}
