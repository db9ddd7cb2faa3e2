/*
 * Person repository contract: a list, lookup by id, paged search, the next serial per row type, a
 * serial-existence check, and the persons under a person group.
 */
using DAL.ERP.Entities;
using DAL.ERP.Model.Common;
using SharedKernel.Global.Dto;
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;

namespace DAL.ERP.IRepositories.Common
{
    public interface IPersonRepo<TPerson> : IDisposable, IDomainRepository<TPerson>
    {
        List<TPerson> GetAll();
        TPerson GetById(int id);
        PagingResult<TPerson> GetPerson(SearchPersonModel search);
        /// <summary>
        /// The serial comes back as a string and depends on the row type passed in.
        /// </summary>
        string GetNextSerialNo(int rowType);
        bool CheckSerialNoExistInStore(string personSerial, int? personCode, int rowType);
        List<Person> GetByParent(int personGroupCode, int rowType, int? accountsChartCode = null);
    }
}
