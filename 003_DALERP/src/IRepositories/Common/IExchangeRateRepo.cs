/*
 * Exchange-rate repository contract: a full list, lookup by id, and the rate of a currency for an
 * optional date, returned as a double.
 */
using SST.ArchitectureBase.IRepositories;
using System;
using System.Collections.Generic;

namespace DAL.ERP.IRepositories.Common
{
    public interface IExchangeRateRepo<ExchangeRate> : IDisposable, IDomainRepository<ExchangeRate>
    {
        IEnumerable<ExchangeRate> GetAll();
        ExchangeRate GetById(int exchangeRateId);
        double GetExchangeRate(int currencyCode, DateTime? exchangeDate);
    }
}
