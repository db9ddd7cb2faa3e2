/*
 * Declares the customer contract over PersonDto: reads by id and in full, save, remove, paged
 * search by SearchPersonModel, and a string next serial number.
 */
using DAL.ERP.Model.Common;
using Models.ERP.Common;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP._IAppServices.Common
{
    public interface ICustomerAppService:ILogData
    {
        PersonDto GetById(int id);
        List<PersonDto> GetAll();
        int Save(PersonDto model, int id = 0);
        int Remove(int id);
        PagingResult<PersonDto> GetCustomer(SearchPersonModel search);

        string GetNextSerialNo();

    }
}
