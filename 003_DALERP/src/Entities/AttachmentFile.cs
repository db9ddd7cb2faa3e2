/*
 * Ties a file name to some other row, named by a long row code plus a row type code.
 */
namespace DAL.ERP.Entities
{
    public class AttachmentFile
    {
        public int AttachmentFileCode { get; set; }
        public long RelatedRowCode { get; set; }
        public string FileName{ get; set; }
        public int AttachmentRelatedRowTypeCode { get; set; }

    }
}
