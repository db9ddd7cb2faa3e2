/*
 * Stages journal-type changes on a shared InventoryContext and reads journal types back, either as
 * sorted lists, as single records or as quick-search pages. It also proposes and checks serial
 * numbers. No method calls SaveChanges, so staged adds, edits and removals take effect only when
 * the caller saves the context. Disposing the repository disposes that context.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.GL;
using DAL.ERP.IRepositories.GL;
using DAL.ERP;
using Microsoft.EntityFrameworkCore;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;

namespace DAL.ERP.Repositories.GL
{


    public class JournalTypeRepo : IJournalTypeRepo<JournalType>
    {

        /// <summary>
        /// Set to null by Dispose, so any call made after disposal fails with a
        /// NullReferenceException.
        /// </summary>
        private InventoryContext _context;
        public JournalTypeRepo(InventoryContext context)
        {

            _context = context;

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;
            if (_context == null) return;
            _context.Dispose();
            _context = null;

        }



        public void Add(JournalType entity)
        {
            _context.JournalTypes.AddRange(new[] { entity });
        }


        public void Add(List<JournalType> entities)
        {
            _context.JournalTypes.AddRange(entities);
        }

        public void Edit(JournalType entity)
        {
            // Throws on the Entry call below when no row has this code.
            var dbEntity = _context.JournalTypes.SingleOrDefault(c => c.JournalTypeCode == entity.JournalTypeCode);
            // Audit is loaded explicitly so its stored creation values exist before they are
            // copied onto the incoming entity.
            _context.Entry(dbEntity).Reference(p => p.Audit).Load();
            // Restoring CreationDate and CreatedBy keeps an edit from overwriting who created the
            // record and when.
            entity.Audit.CreationDate = dbEntity.Audit.CreationDate;
            entity.Audit.CreatedBy = dbEntity.Audit.CreatedBy;
            _context.Entry(dbEntity).CurrentValues.SetValues(entity);
            _context.Entry(dbEntity.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public PagingResult<JournalType> GetPaged(QuickSearchDto search)
        {
            // Filters only when quick search is on and the text is non-empty, otherwise every row
            // is paged. Names match by substring, while SerialNo must match exactly.
            IQueryable<JournalType> entity = _context.JournalTypes.WhereIf<JournalType>(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                                                    p => (p.Arabic_Name.Contains(search.SrchQuickSearch) || p.Name.Contains(search.SrchQuickSearch) || p.SerialNo == search.SrchQuickSearch)
                                               );


            return entity.ToPagingResult(search.PagingRequest);
        }

   
        public List<JournalType> GetAll()
        {
            // Sorts numerically, so "10" comes after "9". Non-numeric serials come after the
            // numeric ones, in text order.
            return _context.JournalTypes
                 .AsEnumerable()
                 .OrderBy(p => int.TryParse(p.SerialNo, out var n) ? n : int.MaxValue)
                 .ThenBy(p => p.SerialNo)
                 .ToList();
        }

        public JournalType GetById(int JournalTypeCode)
        {
            return _context.JournalTypes
                           .FirstOrDefault(x => x.JournalTypeCode == JournalTypeCode);
        }



        public void Remove(JournalType entity)
        {

            _context.JournalTypes.Remove(entity);


        }

        public string GetNextSerialNo()
        {
            // Picks the row with the highest JournalTypeCode above zero, not the highest serial,
            // and increments that row's serial.
            var codeResult = _context.JournalTypes.OrderBy(x => x.JournalTypeCode).LastOrDefault(x => x.JournalTypeCode > 0);

            if (codeResult == null)
                return "1";
            try
            {
                // Numeric serial "7" gives "8".
                return (Convert.ToInt32(codeResult.SerialNo) + 1).ToString();
            }
            catch (Exception)
            {
                // A non-numeric serial gets the text "1" appended, so "A" gives "A1".
                return codeResult.SerialNo + 1.ToString();
            }
        }

        public bool CheckSerialNoExist(string serialNo, int? JournalTypeCode)
        {
            // Passing the code of the record being edited excludes it, so it does not clash with
            // itself. Passing null checks every row.
            return _context.JournalTypes.Any(p => p.SerialNo == serialNo
                    && (JournalTypeCode == null || p.JournalTypeCode != JournalTypeCode)
                    );
        }
    }
}
