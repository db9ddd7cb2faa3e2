/*
 * Manages expense categories on the injected InventoryContext and keeps track of which category is
 * the default. The write methods only stage changes, and saving is left to the caller.
 * CheckIfThereIsOtherDefaultItem reports whether another category is already the default.
 * ResetIsDefault queues a cleared flag on every category, so a later save writes false to all of
 * them.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.GL;
using DAL.ERP.IRepositories.GL;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.ERP.Repositories.GL
{
   public class ExpensesCategoryRepo : IExpensesCategoryRepo<ExpensesCategory>
    {
        private InventoryContext _context;
        public ExpensesCategoryRepo(InventoryContext context)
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
            // A second Dispose call finds the context already null and returns without doing
            // anything.
            if (_context == null) return;

            _context.Dispose();
            _context = null;
        }
        public void Add(ExpensesCategory entity)
        {
            _context.ExpensesCategories.Add(entity);
        }

        public void Add(List<ExpensesCategory> entities)
        {
            _context.ExpensesCategories.AddRange(entities);
        }

        public void Edit(ExpensesCategory entity)
        {
            // The audit creation fields are taken from the stored row before SetValues copies the
            // incoming values onto it.
            ExpensesCategory dbEntity = _context.ExpensesCategories.SingleOrDefault(c => c.ExpensesCategoryCode == entity.ExpensesCategoryCode);

            // Load Audit Info
            _context.Entry(dbEntity).Reference(p => p.Audit).Load();

            // Handle Audit Info
            entity.Audit.CreationDate = dbEntity.Audit.CreationDate;
            entity.Audit.CreatedBy = dbEntity.Audit.CreatedBy;

            // Set Main Entity Values
            _context.Entry(dbEntity).CurrentValues.SetValues(entity);

            // Set Audit Values
            _context.Entry(dbEntity.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public IEnumerable<ExpensesCategory> GetAll()
        {
            // Only active categories are returned, and the query runs when the caller enumerates
            // it.
            var entities = _context.ExpensesCategories.Where(p => p.IsActive == true);
            return entities;
        }

        public SST.ExtensionMethods.Paging.PagingResult<ExpensesCategory> GetPaged(QuickSearchDto search)
        {
            // The text filter applies only when quick search is on and its text is non-empty.
            // Sorting by IsDefault puts non-default categories (false) before default ones (true),
            // and the sort happens before the result is paged.
            var paged = _context.ExpensesCategories.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p => p.Arabic_Name.Contains(search.SrchQuickSearch) || p.Name.Contains(search.SrchQuickSearch) || p.DescriptionAr.Contains(search.SrchQuickSearch) || p.DescriptionEn.Contains(search.SrchQuickSearch)).OrderBy(p => p.IsDefault).ToPagingResult(search.PagingRequest);
            return paged;
        }

        public ExpensesCategory GetById(int expensesCategoryCode)
        {
            var entity = _context.ExpensesCategories.FirstOrDefault(x => x.ExpensesCategoryCode == expensesCategoryCode);
            return entity;
        }

        public void Remove(ExpensesCategory entity)
        {
            _context.ExpensesCategories.Remove(entity);
        }

        /// <summary>
        /// With a null code, this reports whether any category is the default. With a code, that
        /// category is left out, so if category 4 is the only default, calling with 4 gives false
        /// and calling with 7 gives true.
        /// </summary>
        public bool CheckIfThereIsOtherDefaultItem(int? expensesCategoryCode)
        {

            if (expensesCategoryCode == null)
            {
                return _context.ExpensesCategories.Any(p => p.IsDefault);
            }
            return _context.ExpensesCategories.Any(p => p.IsDefault && p.ExpensesCategoryCode != expensesCategoryCode.Value);
        }

        public void ResetIsDefault()
        {
            // Loads every category and sets IsDefault to false. Each flag is marked as modified,
            // so the update is written even for rows where the flag was already false.
            _context.ExpensesCategories.ToList().ForEach(p => { p.IsDefault = false; _context.Entry(p).Property(x => x.IsDefault).IsModified = true; });
        }
    }//Cls_End
}
