/*
 * Declares the data-access contract for general preparation settings: reading them all, and saving
 * a list together with the modifying user and time, both nullable.
 */
using SST.ArchitectureBase.IRepositories;
using DALEntities = DAL.ERP.Entities.GL;

namespace DAL.ERP.IRepositories.GL
{
    public interface IGeneralPreparationRepo<GeneralPreparation> : System.IDisposable, IDomainRepository<GeneralPreparation>
    {
        IEnumerable<GeneralPreparation> GetAll();
        void SaveGeneralPreparation(List<GeneralPreparation> entities, int? modifiedBy, DateTime? modificationDate);
    }
}
