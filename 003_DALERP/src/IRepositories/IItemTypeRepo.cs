/*
 * Item type repository contract with a full list and lookup by id, in addition to the shared
 * domain members.
 */
using DAL.ERP.Entities.INV;
using SST.ArchitectureBase.IRepositories;
using System;
using System.Collections.Generic;

namespace DAL.ERP.IRepositories
{
    public interface IItemTypeRepo<TItemType> : IDisposable, IDomainRepository<TItemType>
    {
        IEnumerable<TItemType> GetAll();
        TItemType GetById(int id);
    }
}
