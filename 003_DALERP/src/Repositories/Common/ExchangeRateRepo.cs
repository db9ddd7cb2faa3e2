/*
 * Stages creates, updates and deletes of exchange rates on an InventoryContext that the repository
 * owns, and looks up the rate that applies to a currency at a given date. No method here calls
 * SaveChanges. The caller commits the staged changes through the same context before disposing the
 * repository.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.Common;
using DAL.ERP.IRepositories.Common;
using SST.ExtensionMethods;

namespace DAL.ERP.Repositories.Common
{
    public class ExchangeRateRepo : IExchangeRateRepo<ExchangeRate>
    {
        InventoryContext _context;
        public ExchangeRateRepo(InventoryContext context)
        {
            _context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Disposes the owned context once and then nulls the field. A second Dispose returns
        /// early, but any other method called afterwards finds a null context.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;

            if (_context == null)
                return;

            {
                _context.Dispose();
                _context = null;
            }
        }
        public void Add(ExchangeRate entity)
        {
            _context.ExchangeRates.Add(entity);
        }

        public void Edit(ExchangeRate entity)
        {
            var oldData = _context.ExchangeRates.SingleOrDefault(c => c.ExchangeRateId == entity.ExchangeRateId);

            // Loads the stored audit row explicitly, then copies its creation fields onto the
            // incoming entity. This way an edit can never change who created the rate or when.
            _context.Entry(oldData).Reference(p => p.Audit).Load();
            entity.Audit.CreationDate = oldData.Audit.CreationDate;
            entity.Audit.CreatedBy = oldData.Audit.CreatedBy;

            _context.Entry(oldData).CurrentValues.SetValues(entity);
            _context.Entry(oldData.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public IEnumerable<ExchangeRate> GetAll()
        {
            return  _context.ExchangeRates.ToList();
        }

        public ExchangeRate GetById(int exchangeRateId)
        {
            return _context.ExchangeRates.FirstOrDefault(x => x.ExchangeRateId == exchangeRateId);
        }

        public void Remove(ExchangeRate entity)
        {
            _context.ExchangeRates.Remove(entity);
        }

        public double GetExchangeRate(int currencyCode, DateTime? exchangeDate)
        {
            // Picks the newest rate for the currency. When a date is given, only rates dated on or
            // before it count, so a rate dated later never applies backwards. If nothing
            // qualifies, the method throws instead of returning zero.
            var rate = _context.ExchangeRates
                       .Where(x => x.CurrencyCode == currencyCode)
                       .WhereIf(exchangeDate != null, x => x.RateDate <= exchangeDate)
                       .OrderByDescending(x => x.RateDate)
                       .FirstOrDefault();
            if (rate == null)
                throw new InvalidOperationException($"No exchange rate found for currency {currencyCode} on or before the given date.");
            return rate.Rate;
        }
    }
}
