using DAL.ERP.Model.Common;
using Models.ERP.Common;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP._IAppServices.Common
{
    /// <summary>
    /// Groups for customers, built on the same PersonGroupDto shape as supplier groups.
    /// </summary>
    public interface ICustomerGroupAppService:ILogData
    {
        PersonGroupDto GetById(int id);
        PagingResult<PersonGroupDto> GetAll(SearchPersonModel search);
        List<PersonGroupDto> GetAll();
        int Save(PersonGroupDto model, int id = 0);
        /// <summary>
        /// Returns only the groups that belong to customers, unlike the unfiltered GetAll
        /// overloads. Customer groups selected by row type through the repository.
        /// </summary>
        List<PersonGroupDto> GetCustomerGroups();
        int Remove(int id);
    }
}
