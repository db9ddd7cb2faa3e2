/*
 * Declares the item type contract: id lookup, full read, save and remove.
 */
using Models.ERP.INV;

namespace BLL.ERP._IAppServices.INV
{
    public interface IItemTypeAppService:ILogData
    {
        ItemTypeDto GetById(int id);
        List<ItemTypeDto> GetAll();
        int Save(ItemTypeDto model, int id = 0);
        int Remove(int id);
    }
}
