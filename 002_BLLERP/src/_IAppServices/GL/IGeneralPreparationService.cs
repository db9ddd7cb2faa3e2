/*
 * Declares reading all general preparation records and saving one with an optional modifier id and
 * modification date.
 */
using Models.ERP.GL;

namespace BLL.ERP._IAppServices.GL
{
    public interface IGeneralPreparationService:ILogData
    {
        List<GeneralPreparationDto> GetAll();
        void SaveGeneralPreparation(GeneralPreparationDto entity, int? ModifiedBy, DateTime? ModificationDate);
        
    }
}
