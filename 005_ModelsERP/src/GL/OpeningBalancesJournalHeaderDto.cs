/*
 * Links an opening balance to a journal header by both codes, with optional navigation objects for
 * each side.
 */
using SharedKernel.Global.Dto;

namespace Models.ERP.GL
{
    public class OpeningBalancesJournalHeaderDto
    {
        public int? OpeningBalancesJournalHeaderCode { get; set; }
        public int OpeningBalanceCode { get; set; }
        public int JournalHeaderCode { get; set; }
        public OpeningBalanceDto OpeningBalance { get; set; }
        public JournalHeaderDto JournalHeader { get; set; }
    }
}
