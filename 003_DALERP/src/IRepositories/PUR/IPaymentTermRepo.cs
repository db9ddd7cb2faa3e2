/*
 * Declares the data-access contract for payment terms: paged and full listings, lookup by code,
 * batch insertion, and a check-and-reset pair for the default term.
 */
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
using System.Linq.Expressions;
using EntitiesPRHR = DAL.ERP.Entities.PUR;
using IDisposable = System.IDisposable;

namespace DAL.ERP.IRepositories.PUR
{
    public interface IPaymentTermRepo<PaymentTerm> : IDisposable, IDomainRepository<PaymentTerm>
    {
        PagingResult<PaymentTerm> GetPaged(QuickSearchDto search);
        IEnumerable<PaymentTerm> GetAll();
        PaymentTerm GetById(int paymentTermCode);
        void Add(List<PaymentTerm> entities);
        /// <summary>
        /// The code is nullable, so callers may run the check without passing one. ResetIsDefault
        /// below clears the default flag.
        /// </summary>
        bool CheckIfThereIsOtherDefaultItem(int? paymentTermCode);
        void ResetIsDefault();
    }
}
