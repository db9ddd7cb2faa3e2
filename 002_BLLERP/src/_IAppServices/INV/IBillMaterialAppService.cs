/*
 * Declares the bill of materials contract: id lookup, full read, save, remove, paged search and
 * next serial.
 */
using DAL.ERP.Model;
using Models.ERP.INV;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP._IAppServices.INV
{
    public interface IBillMaterialAppService : ILogData
    {
        BillMaterialDto GetById(int id);
        List<BillMaterialDto> GetAll();
        int Save(BillMaterialDto model, int id = 0);
        int Remove(int id);
        PagingResult<BillMaterialDto> GetBillMaterial(SearchBillMaterialModel search);
        /// <summary>
        /// The next serial is an int here, whereas items and customers return strings.
        /// </summary>
        int GetNextSerialNo();
    }
}
