// Stand-in for the maker's library SharedKernel (SharedKernel.Global.Entities): owned audit types.
namespace SharedKernel.Global.Entities
{
    /// <summary>
    /// Who created and last modified a row, and when.
    /// </summary>
    public class CreateModify
    {
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }

        public static CreateModify CreateFactory(int createdBy, DateTime creationDate)
            => new CreateModify { CreatedBy = createdBy, CreationDate = creationDate };
    }

    /// <summary>
    /// Who created a row, and when.
    /// </summary>
    public class Creation
    {
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
    }

    /// <summary>
    /// Marks an entity kept per tenant (client).
    /// </summary>
    public interface ITenantEntity
    {
    }
}
