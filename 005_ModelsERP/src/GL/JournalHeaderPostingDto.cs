/*
 * Carries a batch of journal header codes with one shared audit record.
 */
using SharedKernel.Global.Dto;
using System.Collections.Generic;

namespace Models.ERP.GL
{
    public class JournalHeaderPostingDto
    {
        public List<int> JournalHeaderCodes { get; set; }
        public CreateModifyDto Audit { get; set; }
    }
}
