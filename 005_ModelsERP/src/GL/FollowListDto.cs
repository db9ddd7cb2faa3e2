/*
 * Follow list record holding both names, a post-to-next-year flag and audit data.
 */
using SharedKernel.Global.Dto;

namespace Models.ERP.GL
{
    public class FollowListDto
    {
        public int FollowListCode { get; set; }
        public string  Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool PostToNextYear { get; set; }
        public CreateModifyDto Audit { get; set; }
    }
}
