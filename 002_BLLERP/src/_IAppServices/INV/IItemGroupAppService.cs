/*
 * Declares the item group contract: id lookup, full read, save and remove.
 */
using Models.ERP.INV;

namespace BLL.ERP._IAppServices.INV
{
    public interface IItemGroupAppService:ILogData
    {
        ItemGroupDto GetById(int id);
        List<ItemGroupDto> GetAll();
        int Save(ItemGroupDto model, int id = 0);
        int Remove(int id);
    }
}
