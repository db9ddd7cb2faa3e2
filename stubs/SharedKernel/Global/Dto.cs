// Stand-in for the maker's library SharedKernel (SharedKernel.Global.Dto): shared DTOs and DTO attributes.
using System.Text;
using SST.ExtensionMethods.Paging;

namespace SharedKernel.Global.Dto
{
    /// <summary>
    /// Base of the search models: the quick-search text and the paging request.
    /// </summary>
    public class QuickSearchDto
    {
        public bool IsQuickSearch { get; set; }
        public string SrchQuickSearch { get; set; }
        public PagingRequest PagingRequest { get; set; } = new PagingRequest();
    }

    public class CreateModifyDto
    {
        public int? CreatedBy { get; set; }
        public DateTime? CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }

        public static CreateModifyDto CreateFactory(int createdBy, DateTime creationDate)
            => new CreateModifyDto { CreatedBy = createdBy, CreationDate = creationDate };
    }

    public class CreationDto
    {
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }

        public static CreationDto CreateFactory(int createdBy, DateTime creationDate)
            => new CreationDto { CreatedBy = createdBy, CreationDate = creationDate };
    }

    /// <summary>
    /// One attachment of a record: the stored file name, the name the screen sent, and the content.
    /// </summary>
    public class AttachmentRowDto
    {
        public int AttachmentFileCode { get; set; }
        public long RelatedRowCode { get; set; }
        public string FileName { get; set; }
        public string FrontFileName { get; set; }
        public int AttachmentRelatedRowTypeCode { get; set; }
        public byte[] FileContent { get; set; }
    }

    /// <summary>
    /// A file sent by the screen (or sent back to it), with who sent it and the problems found in it.
    /// </summary>
    public class PostedFileDataDto
    {
        public string FileExtension { get; set; }
        public byte[] FileContent { get; set; }
        public CreationDto Audit { get; set; }
        public List<PostedFileProblem> Problems { get; set; }
    }

    public class PostedFileProblem
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public StringBuilder DescriptionStringBuilder { get; set; } = new StringBuilder();
        public string Description => DescriptionStringBuilder?.ToString();
    }

    /// <summary>
    /// The outcome of a call to another web API: whether it succeeded, its status, the parsed body
    /// or the failure message.
    /// </summary>
    public class WebApiResponse<T>
    {
        public bool IsSucceded { get; set; }
        public string Message { get; set; }
        public T Response { get; set; }
        public System.Net.HttpStatusCode StatusCode { get; set; }
    }

    /// <summary>
    /// A row of the client database's Branches table.
    /// </summary>
    public class BranchModel
    {
        public int BranchId { get; set; }
        public string Name { get; set; }
        public string DCenterFolderName { get; set; }
    }

    /// <summary>
    /// Marks a DTO member whose value is carried over when the record is copied.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class AllowCopyAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a string member whose value is trimmed; names the member it belongs to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class TrimValueAttribute : Attribute
    {
        public TrimValueAttribute(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; }
    }
}
