/*
 * Provides create, update, delete and lookup operations for expense items on the injected
 * InventoryContext. The write methods only change tracked state and leave saving to the caller.
 * Some lookups return only active items, while others return items whatever their state.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.GL;
using DAL.ERP.IRepositories.GL;
using DAL.ERP.Model;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.ERP.Repositories.GL
{
    public class ExpenseRepo : IExpenseRepo<Expense>
    {
        private InventoryContext _context;
        public ExpenseRepo(InventoryContext context)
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

        public void Add(Expense entity)
        {
            _context.Expenses.Add(entity);
        }

        public void Add(List<Expense> entities)
        {
            _context.Expenses.AddRange(entities);
        }

        public void Edit(Expense entity)
        {
            // The tracked row is loaded so its stored audit fields can be kept and the incoming
            // values copied onto it.
            Expense dbEntity = _context.Expenses.SingleOrDefault(c => c.ExpenseCode == entity.ExpenseCode);

            // Load Audit Info
            _context.Entry(dbEntity).Reference(p => p.Audit).Load();

            // Handle Audit Info
            entity.Audit.CreationDate = dbEntity.Audit.CreationDate;
            // Creation date and creator come from the stored row, so an edit cannot overwrite
            // them.
            entity.Audit.CreatedBy = dbEntity.Audit.CreatedBy;

            // Set Main Entity Values
            _context.Entry(dbEntity).CurrentValues.SetValues(entity);

            // Set Audit Values
            _context.Entry(dbEntity.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public IEnumerable<Expense> GetAll()
        {
            // Only active expenses are returned, and the query runs when the caller enumerates it.
            var entities = _context.Expenses.Where(p => p.IsActive == true);
            return entities;
        }

        public IQueryable<Expense> GetPaged(QuickSearchDto search)
        {
            // The four name and description fields are searched only when quick search is on and
            // its text is non-empty. The query is returned unpaged and unsorted, and it has not
            // yet run.
            var entities = _context.Expenses.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p => p.Arabic_Name.Contains(search.SrchQuickSearch) || p.Name.Contains(search.SrchQuickSearch) || p.DescriptionAr.Contains(search.SrchQuickSearch) || p.DescriptionEn.Contains(search.SrchQuickSearch));
            return entities;
        }

        public Expense GetById(int expenseCode)
        {
            // Returns null when no expense has the code, whether the expense is active or not.
            var entity = _context.Expenses.FirstOrDefault(x => x.ExpenseCode == expenseCode);
            return entity;
        }

        public List<Expense> GetByParentId(int parentId)
        {
            // Returns only the active expenses in the given category.
            var entities = _context.Expenses.Where(x => x.ExpensesCategoryCode == parentId && x.IsActive).ToList();
            return entities;
        }

        public void Remove(Expense entity)
        {
            _context.Expenses.Remove(entity);
        }

        public List<Expense> GetByAccountsChartCode(int accountsChartCode)
        {
            // Inactive expenses are included, so callers see every expense linked to the account.
            var entities = _context.Expenses.Where(p => p.AccountsChartCode == accountsChartCode).ToList<Expense>();
            return entities;
        }
    }//Cls_End
}
