/*
 * Bill-of-materials repository contract: a full list, lookups by id or by item code with an active
 * flag, paged search, serial numbering, and checks for an item card or serial that already exists.
 */
using DAL.ERP.Entities.INV;
using DAL.ERP.Model;
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;

namespace DAL.ERP.IRepositories
{
    public interface IBillMaterialRepo<TBillMaterial> : IDisposable, IDomainRepository<TBillMaterial>
    {
        IEnumerable<TBillMaterial> GetAll();
        TBillMaterial GetById(int id);
        TBillMaterial GetByItemCode(int itemCode, bool isActive);
        bool ItemCardExistInBillMaterial(int? billMaterialCode, int itemCardCode);
        PagingResult<TBillMaterial> GetBillMaterial(SearchBillMaterialModel search);
        /// <summary>
        /// Unlike the string serials of item cards, stores and persons, the bill-material serial is
        /// an int, and GetNextSerialNo also returns an int.
        /// </summary>
        bool CheckSerialNoExistInBillMaterial(int serialNo, int? billMaterialCode);
        int GetNextSerialNo();
    }
}
