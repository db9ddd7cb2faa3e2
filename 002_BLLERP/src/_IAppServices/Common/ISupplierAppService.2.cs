/*
 * Declares the supplier contract over PersonDto with the same members as the customer contract,
 * except that the paged search is GetSupplier.
 */
using DAL.ERP.Model.Common;
using Models.ERP.Common;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP._IAppServices.Common
{
    public interface ISupplierAppService: ILogData
    {
        PersonDto GetById(int id);
        List<PersonDto> GetAll();
        int Save(PersonDto model, int id = 0);
        int Remove(int id);
        PagingResult<PersonDto> GetSupplier(SearchPersonModel search);

        string GetNextSerialNo();
    }
}
