/*
 * Declares the data-access contract for purchase quotations. It covers filtered and paged
 * listings, lookup by code or by code plus supplier and consolidated request, details across a
 * consolidated request for comparison, and per-quotation details.
 */
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using System.Linq.Expressions;
using EntitiesPUR = DAL.ERP.Entities.PUR;
using DALModel = DAL.ERP.Model;

namespace DAL.ERP.IRepositories.PUR
{
    public interface IPurchasesQuotationRepo<TPurchasesQuotation> : IDisposable, IDomainRepository<TPurchasesQuotation>
    {
        /// <summary>
        /// Every filter is nullable, so callers can leave the supplier, consolidated request or any
        /// date bound open.
        /// </summary>
        IEnumerable<TPurchasesQuotation> GetAll(int? supplierCode, int? conslidatedPurchasesRequestCode,
            DateTime? fromPurchasesQuotationDate, DateTime? toPurchasesQuotationDate, DateTime? fromShipmentDate, DateTime? toShipmentDate);
        PagingResult<TPurchasesQuotation> GetAll_Read(DALModel.PUR.SearchPurchasesQuotationModel search);
        TPurchasesQuotation GetById(int id);
        TPurchasesQuotation GetPurchasesQuotationByCodeSupplierConslidated(int id,int supplierCode, int conslidatedPurchasesRequestCode);
        /// <summary>
        /// Returns an IList of details across all quotations of one consolidated request, while
        /// GetPurchasesQuotationDetails returns a List for a single quotation.
        /// </summary>
        IList<EntitiesPUR.PurchasesQuotationDetail> GetByConslidatedCodeForCompare(int conslidatedPurchasesRequestCode);
        List<EntitiesPUR.PurchasesQuotationDetail> GetPurchasesQuotationDetails(int purchasesQuotationCode);
    }
}
