/*
 * Manages persons, split by RowType, on an InventoryContext that the repository owns. It stages
 * adds, edits and removals together with each person's contact data, searches with either
 * field-by-field or quick text criteria and pages the result, and proposes and checks serial
 * numbers. Edit and Remove keep contact rows in step with their person by replacing or deleting
 * them in the same unit of work. Nothing is saved here; the caller saves the shared context.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities;
using DAL.ERP.Entities.Common;
using DAL.ERP.IRepositories.Common;
using DAL.ERP.IRepositories.PUR;
using DAL.ERP.Model.Common;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;
using Microsoft.EntityFrameworkCore;

namespace DAL.ERP.Repositories.Common
{
    public class PersonRepo : IPersonRepo<Person>
    {
        InventoryContext _context;
        public PersonRepo(InventoryContext context)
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
            if (!disposing)
                return;

            if (_context == null)
                return;

            {
                _context.Dispose();
                _context = null;
            }
        }
        public void Add(Person entity)
        {
            _context.Persons.Add(entity);
        }

        public void Edit(Person entity)
        {
            // Loads the stored person with its audit and contact rows, so the creation audit
            // fields can be kept and the contact rows replaced.
            var oldData = _context.Persons.Include(x => x.Audit)
                                          .Include(p => p.PersonContactData).FirstOrDefault(p => p.PersonCode == entity.PersonCode);

            entity.Audit.CreationDate = oldData.Audit.CreationDate;
            entity.Audit.CreatedBy = oldData.Audit.CreatedBy;

            _context.Entry(oldData).CurrentValues.SetValues(entity);
            _context.Entry(oldData.Audit).CurrentValues.SetValues(entity.Audit);

            // Contact data is replaced wholesale: every stored row is deleted and every row on the
            // incoming entity is added. An edit with an empty list therefore leaves the person
            // with no contact data.
            _context.PersonContactData.RemoveRange(oldData.PersonContactData);
            _context.PersonContactData.AddRange(entity.PersonContactData);
        }

        public List<Person> GetAll()
        {
          // Only active persons are returned here. Inactive ones are still reachable through
          // GetById and the searches.
          return _context.Persons.Where(p => p.IsActive).ToList();
        }
        public Person GetById(int id)
        {
            return _context.Persons.Include(p => p.PersonGroup).Include(p => p.PersonContactData).FirstOrDefault(p => p.PersonCode == id);
        }

        public void Remove(Person entity)
        {
            // Removes only the contact rows present on the passed entity, such as those GetById
            // loads, before removing the person itself.
            _context.PersonContactData.RemoveRange(entity.PersonContactData);
            _context.Persons.Remove(entity);
        }
        public PagingResult<Person> GetPerson(SearchPersonModel search)
        {
            // The row type applies to both searches.
            IQueryable<Person> lstEntities = _context.Persons.WhereIf(search.SrchRowType.HasValue, p => p.RowType == search.SrchRowType);
            // In a detailed search each criterion is skipped when it is empty or null. A name must
            // equal either name field exactly, and codes and tax numbers must also match exactly.
            // A quick search with empty text leaves only the row type filter.
            if (!search.IsQuickSearch)
            {
                lstEntities = lstEntities.Where(p => String.IsNullOrEmpty(search.SrchPersonCode) || p.PersonSerial == search.SrchPersonCode)
                .Where(p => String.IsNullOrEmpty(search.SrchPersonName) || p.Arabic_Name == search.SrchPersonName || p.Name == search.SrchPersonName)
                .Where(p => String.IsNullOrEmpty(search.TaxIdNo) || p.TaxIdNo == search.TaxIdNo)
                .Where(p => String.IsNullOrEmpty(search.TaxFileNo) || p.TaxFileNo == search.TaxFileNo)
                .Where(p => search.SrchPersonGroupCode == null || p.PersonGroupCode == search.SrchPersonGroupCode)
                .Where(p => search.SrchAccountsChartCode == null || p.AccountsChartCode == search.SrchAccountsChartCode)
                .AsQueryable();
            }
            else if (search.IsQuickSearch && !String.IsNullOrEmpty(search.SrchQuickSearch))
            {
                lstEntities = ApplayQuickSearch(search, lstEntities);
            }


            return lstEntities.ToPagingResult(search.PagingRequest);
        }

        /// <summary>
        /// Serial and tax numbers must match exactly, while person names and the group's names
        /// match as substrings. So "Ali" finds any person or group whose name contains it.
        /// </summary>
        private static IQueryable<Person> ApplayQuickSearch(SearchPersonModel search, IQueryable<Person> lstEntities)
        {
            lstEntities = lstEntities.Where(p => p.PersonSerial == search.SrchQuickSearch
                   || p.Arabic_Name.Contains(search.SrchQuickSearch)
                   || p.Name.Contains(search.SrchQuickSearch)
                   || p.TaxIdNo == search.SrchQuickSearch
                   || p.TaxFileNo == search.SrchQuickSearch
                   || p.PersonGroup.Name.Contains(search.SrchQuickSearch)
                   || p.PersonGroup.Arabic_Name.Contains(search.SrchQuickSearch)

               ).AsQueryable();
            return lstEntities;
        }
        public bool CheckSerialNoExistInStore(string supplierSerial, int? supplierCode, int rowType)
        {
            // supplierCode excludes the person being edited from the check. Passing null for a new
            // person makes any row with the same serial and row type count as a duplicate.
            return _context.Persons.Any(p => p.PersonSerial == supplierSerial && p.RowType == rowType && (supplierCode == null || p.PersonCode != supplierCode));
        }
        public string GetNextSerialNo(int rowType)
        {
            // Takes the person with the highest positive code in the row type, not the one with
            // the highest serial, and derives the next serial from that person.
            var person = _context.Persons.Where(p => p.RowType == rowType)
                                              .OrderBy(x => x.PersonCode)
                                              .LastOrDefault(x => x.PersonCode > 0);
            if (person == null)
            {
                return "1";
            }
            else
            {
                string result = string.Empty;
                try
                {
                    // A numeric serial "41" gives "42", and a null serial converts to 0 and gives
                    // "1".
                    result = (Convert.ToInt32(person.PersonSerial) + 1).ToString();
                }
                catch (Exception)
                {
                    // A serial that isn't an integer gets the text "1" appended, so "A7" becomes
                    // "A71".
                    result = person.PersonSerial + 1.ToString();
                }
                return result;
            }
        }

        public List<Person> GetByParent(int supplierGroupCode, int rowType, int? accountsChartCode = null)
        {
            // Rows whose accounts chart code is null match any requested code. Otherwise the row's
            // code must equal accountsChartCode.
            return _context.Persons.Where(p => p.PersonGroupCode == supplierGroupCode
                                          && p.RowType == rowType
                                          && (p.AccountsChartCode == null || p.AccountsChartCode == accountsChartCode)).ToList();
                                         
        }
    }
}
