/*
 * Store repository contract: a full list, lookup by id, and serial numbering and existence checks
 * that take an optional parent id.
 */
using DAL.ERP.Entities.INV;
using SST.ArchitectureBase.IRepositories;
using System;
using System.Collections.Generic;

namespace DAL.ERP.IRepositories
{
    public interface IStoreRepo<TStore> : IDisposable, IDomainRepository<TStore>
    {
        IEnumerable<TStore> GetAll();
        TStore GetById(int id);
        string GetNextSerialNo(int? parentId);
        bool CheckSerialNoExistInStore(string storeSerial, int? storeCode, int? parentId);
    }
}
