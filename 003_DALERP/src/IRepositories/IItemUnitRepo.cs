/*
 * Item unit repository contract: a full list, paged quick search, lookup by id, and an Add
 * overload that takes a whole list of units.
 */
using DAL.ERP.Entities.INV;
using SharedKernel.Global.Dto;
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;

namespace DAL.ERP.IRepositories
{
    public interface IItemUnitRepo<TItemUnit> : IDisposable, IDomainRepository<TItemUnit>
    {
        IEnumerable<TItemUnit> GetAll();
        void Add(List<TItemUnit> entities);
        PagingResult<TItemUnit> GetPaged(QuickSearchDto search);
        TItemUnit GetById(int id);
    }
}
