/*
 * Customer contract: base CRUD over PersonDto with LogData, plus paged customer search and the
 * next serial.
 */
using Models.ERP.Common;
using SST.ArchitectureBase.Service.Contarct;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP._IAppServices.Common
{
    public interface ICustomerAppService : IAppServiceBase<PersonDto>, ILogData
    {
        PagingResult<PersonDto> GetCustomer(DAL.ERP.Model.Common.SearchPersonModel search);
        string GetNextSerialNo();
    }
}
