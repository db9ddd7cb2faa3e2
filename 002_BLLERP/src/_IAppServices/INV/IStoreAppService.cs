/*
 * Declares the store contract: id lookup, full read, save, remove, and next serial under an
 * optional parent.
 */
using Models.ERP.INV;

namespace BLL.ERP._IAppServices.INV
{
    public interface IStoreAppService : ILogData
    {
        StoreDto GetById(int id);
        List<StoreDto> GetAll();
        int Save(StoreDto model, int id = 0);
        int Remove(int id);
        string GetNextSerialNo(int?parentId);
    }
}
