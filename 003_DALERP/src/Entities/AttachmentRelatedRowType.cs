/*
 * Lookup row giving English and Arabic names for a kind of row that AttachmentFile can point at.
 */
namespace DAL.ERP.Entities
{
    public class AttachmentRelatedRowType
    {
        public int AttachmentRelatedRowTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
