/*
 * Currency repository contract that adds paged quick search, a full list and lookup by currency
 * code to the shared domain repository members.
 */
using SharedKernel.Global.Dto;
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;

namespace DAL.ERP.IRepositories.Common
{
    /// <summary>
    /// Currency is a type parameter here, not the entity class, and IUnitOfWork binds it to
    /// Entities.Common.Currency.
    /// </summary>
    public interface ICurrencyRepo<Currency> : IDisposable, IDomainRepository<Currency>
    {
        PagingResult<Currency> GetPaged(QuickSearchDto search);
        IEnumerable<Currency> GetAll();
        Currency GetById(int currencyCode);
    }
}
