/*
 * Transaction type repository contract: a list optionally filtered by the need-approval flag,
 * paged quick search, lookup by id, and a separate edit method for predefined types.
 */
using DAL.ERP.Entities.INV;
using SharedKernel.Global.Dto;
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;

namespace DAL.ERP.IRepositories
{
    public interface ITransactionTypeRepo<TTransactionType> : IDisposable, IDomainRepository<TTransactionType>
    {
        IEnumerable<TTransactionType> GetAll(bool? isNeedApprove = null);
        void EditPredefined(TransactionType entity);
        PagingResult<TTransactionType> GetPaged(QuickSearchDto search);
        TTransactionType GetById(int id);
    }
}
