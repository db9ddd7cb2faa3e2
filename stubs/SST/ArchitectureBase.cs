// Stand-in for the maker's library SST (SST.ArchitectureBase.*): repository and service contracts.
namespace SST.ArchitectureBase.IRepositories
{
    /// <summary>
    /// What every entity repository offers; changes are saved by the unit of work's Commit.
    /// </summary>
    public interface IDomainRepository<TEntity>
    {
        void Add(TEntity entity);
        void Edit(TEntity entity);
        void Remove(TEntity entity);
    }
}

namespace SST.ArchitectureBase.Service.Contarct
{
    /// <summary>
    /// The read/save/remove set of an application service over one DTO.
    /// </summary>
    public interface IAppServiceBase<TDto>
    {
        TDto GetById(int id);
        List<TDto> GetAll();
        int Save(TDto model, int id = 0);
        int Remove(int id);
    }
}
