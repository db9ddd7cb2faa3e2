/*
 * Journal type in a full shape, with the predefined flag and audit data, and in a list shape with
 * only the code, the serial and the names.
 */
using SharedKernel.Global.Dto;

namespace Models.ERP.GL
{
    public class JournalTypeDto
    {
        public int? JournalTypeCode { get; set; }
        public string SerialNo { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool IsPredefined { get; set; }
        public CreateModifyDto Audit { get; set; }
    }

    public class JournalTypeListDto
    {
        public int? JournalTypeCode { get; set; }
        public string SerialNo { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
