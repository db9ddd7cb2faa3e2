/*
 * Item category repository contract that adds a full list, paged quick search and lookup by id to
 * the shared domain repository members.
 */
using DAL.ERP.Entities.INV;
using SharedKernel.Global.Dto;
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;

namespace DAL.ERP.IRepositories
{
    public interface IItemCategoryRepo<TItemCategory> : IDisposable, IDomainRepository<TItemCategory>
    {
        IEnumerable<TItemCategory> GetAll();
        PagingResult<TItemCategory> GetPaged(QuickSearchDto search);
        TItemCategory GetById(int id);
    }
}
