/*
 * Contract that SupplierGroupAppService implements: base CRUD over PersonGroupDto with LogData,
 * plus GetSupplierGroups.
 */
using Models.ERP.Common;
using SST.ArchitectureBase.Service.Contarct;

namespace BLL.ERP._IAppServices.Common
{
    public interface IPersonGroupAppService : IAppServiceBase<PersonGroupDto>, ILogData
    {
        List<PersonGroupDto> GetSupplierGroups();
    }
}
