/*
 * Adds the branch, the journal type, attachments and a JournalFooterDto line list to the draft
 * header; the line list hides the inherited one.
 */
using Models.ERP.INV;
using SharedKernel.Global.Dto;
using System.Collections.Generic;

namespace Models.ERP.GL
{
    public class JournalHeaderDto : JournalHeaderDraftDto
    {
        public Models.ERP.INV.FinancialBranchListDto FinancialBranch { get; set; }
        public JournalTypeListDto JournalType { get; set; }
        public List<JournalFooterDto> JournalFooters { get; set; }
        public List<AttachmentRowDto> AttachmentRows { get; set; }
    }
}
