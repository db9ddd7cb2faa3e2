/*
 * Stages changes to general preparation rows on a shared EF Core context without saving them.
 * SaveGeneralPreparation is a batch upsert keyed by AppModuleCode. It loads every stored row with
 * its audit, inserts incoming entries whose module code is not stored yet, and copies the others
 * onto the matching stored rows while keeping their key and creation audit. Stored rows missing
 * from the batch are left in place.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.GL;
using DAL.ERP.IRepositories.GL;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.ERP.Repositories.GL
{
    public class GeneralPreparationRepo : IGeneralPreparationRepo<GeneralPreparation>
    {
        private InventoryContext _context;


        public GeneralPreparationRepo(InventoryContext context)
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



        public void Add(GeneralPreparation entity)
        {
            _context.GeneralPreparations.Add(entity);
        }

        public void Edit(GeneralPreparation entity)
        {
            // Follows the same pattern as the financial year edit: the stored row and its audit
            // are loaded so the creation fields survive the overwrite.
            GeneralPreparation dbEntity = _context.GeneralPreparations.SingleOrDefault(c => c.GeneralPreparationCode == entity.GeneralPreparationCode);
            _context.Entry(dbEntity).Reference(p => p.Audit).Load();
            entity.Audit.CreationDate = dbEntity.Audit.CreationDate;
            entity.Audit.CreatedBy = dbEntity.Audit.CreatedBy;


            _context.Entry(dbEntity).CurrentValues.SetValues(entity);
            _context.Entry(dbEntity.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public void SaveGeneralPreparation(List<GeneralPreparation> entities, int? modifiedBy, DateTime? modificationDate)
        {
            List<GeneralPreparation> entityGeneralPreparations = _context.GeneralPreparations.ToList();
            // Audit references are loaded row by row, one query for each stored entry.
            entityGeneralPreparations.ForEach(x => _context.Entry(x).Reference(p => p.Audit).Load());

            // When nothing is stored yet, the whole batch is inserted by the final AddRange.
            if (entityGeneralPreparations.Count() > 0)
            {
                // Incoming entries whose AppModuleCode matches no stored row become inserts.
                var newEntities = entities.Where(x => !entityGeneralPreparations.Select(p => p.AppModuleCode).Contains(x.AppModuleCode)).ToList();
                foreach (var generalPreparation in entities.Join(entityGeneralPreparations, e => e.AppModuleCode, dbE => dbE.AppModuleCode, (e, dbE) => e).ToList())
                {
                    // This lookup throws if two stored rows share an AppModuleCode.
                    GeneralPreparation dbE = entityGeneralPreparations.SingleOrDefault(x => x.AppModuleCode == generalPreparation.AppModuleCode);
                    generalPreparation.Audit.CreationDate = dbE.Audit.CreationDate;
                    generalPreparation.Audit.CreatedBy = dbE.Audit.CreatedBy;
                    // The stored key is copied so that SetValues leaves the tracked row's primary
                    // key unchanged.
                    generalPreparation.GeneralPreparationCode = dbE.GeneralPreparationCode;
                    // The modification audit is stamped only when the journal type changes;
                    // otherwise the stored audit row keeps its values.
                    if (generalPreparation.JournalTypeCode != dbE.JournalTypeCode)
                    {
                        generalPreparation.Audit.ModifiedBy = modifiedBy;
                        generalPreparation.Audit.ModificationDate = modificationDate;
                        _context.Entry(dbE.Audit).CurrentValues.SetValues(generalPreparation.Audit);
                    }
                    _context.Entry(dbE).CurrentValues.SetValues(generalPreparation);
                }
                // The method returns here so the batch is not inserted a second time below.
                _context.GeneralPreparations.AddRange(newEntities);
                return;
            }
            _context.GeneralPreparations.AddRange(entities);
        }
        public IEnumerable<GeneralPreparation> GetAll() => _context.GeneralPreparations.ToList();

        public GeneralPreparation GetById(int safeCode) => _context.GeneralPreparations.Where(x => x.GeneralPreparationCode == safeCode).FirstOrDefault();


        public void Remove(GeneralPreparation entity)
        {
            _context.GeneralPreparations.Remove(entity);
        }
    }
}
