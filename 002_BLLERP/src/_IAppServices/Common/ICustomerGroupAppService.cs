/*
 * Customer group contract: base CRUD over PersonGroupDto with LogData, plus the customer group
 * list.
 */
using Models.ERP.Common;
using SST.ArchitectureBase.Service.Contarct;

namespace BLL.ERP._IAppServices.Common
{
    public interface ICustomerGroupAppService : IAppServiceBase<PersonGroupDto>, ILogData
    {
        List<PersonGroupDto> GetCustomerGroups();
    }
}
