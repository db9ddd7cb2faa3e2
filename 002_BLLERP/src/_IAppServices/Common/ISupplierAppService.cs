/*
 * Supplier contract: base CRUD over PersonDto with LogData, plus paged supplier search and the
 * next serial.
 */
using Models.ERP.Common;
using SST.ArchitectureBase.Service.Contarct;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP._IAppServices.Common
{
    public interface ISupplierAppService : IAppServiceBase<PersonDto>, ILogData
    {
        PagingResult<PersonDto> GetSupplier(DAL.ERP.Model.Common.SearchPersonModel search);
        string GetNextSerialNo();
    }
}
