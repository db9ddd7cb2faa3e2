/*
 * Links users to stores: reads by user or by store and user, bulk add, removal by user code, and
 * the store ids of a user or the user ids of a store.
 */
using DAL.ERP.Entities.INV;
using System;
using System.Collections.Generic;

namespace DAL.ERP.IRepositories
{
    public interface IStoreUserPrivilegeRepo<TStoreUserPrivilege> : IDisposable
    {
        IEnumerable<TStoreUserPrivilege> Get(int? userCode);
        TStoreUserPrivilege Get(int storeCode, int userCode);
        void Add(List<TStoreUserPrivilege> entities);
        void Remove(int userCode);
        List<int> GetStoreIdz(int userCode);
        List<int> GetStoreUserIdz(int storeCode);
    }
}
