using DAL.ERP.Model.Common;
using Models.ERP.Common;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP._IAppServices.Common
{
    /// <summary>
    /// Groups for suppliers, sharing the person group model with customer groups.
    /// Implemented by SupplierGroupAppService for supplier groups.
    /// </summary>
    public interface IPersonGroupAppService:ILogData
    {
        PersonGroupDto GetById(int id);
        PagingResult<PersonGroupDto> GetAll(SearchPersonModel search);
        List<PersonGroupDto> GetAll();
        int Save(PersonGroupDto model, int id = 0);
        /// <summary>
        /// Returns only the groups that belong to suppliers.
        /// </summary>
        List<PersonGroupDto> GetSupplierGroups();
        int Remove(int id);
    }
}
