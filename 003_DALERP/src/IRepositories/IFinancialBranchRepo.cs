/*
 * Financial branch repository contract: a full list, paged quick search, lookup by branch serial
 * together with an optional code, and lookup by id.
 */
using DAL.ERP.Entities.INV;
using SharedKernel.Global.Dto;
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;

namespace DAL.ERP.IRepositories
{
    public interface IFinancialBranchRepo<TFinancialBranch> : IDisposable, IDomainRepository<TFinancialBranch>
    {
        IEnumerable<TFinancialBranch> GetAll();
        PagingResult<TFinancialBranch> GetAll_Read(QuickSearchDto search);
        TFinancialBranch GetByBranchSerial(string branchSerial, int? code);
        TFinancialBranch GetById(int id);
    }
}
