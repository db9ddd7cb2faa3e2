/*
 * Declares the journal header contract: serial lookups, id lookup, list and paged search, save,
 * remove, repeat and reverse of an entry, draft save, and posting or cancelling posting of all or
 * selected headers.
 */
using Models.ERP.GL;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP._IAppServices.GL
{
    public interface IJournalHeaderService : ILogData
    {
        /// <summary>
        /// The serial is scoped by financial branch, journal type and financial year date together,
        /// unlike GetJournalHeaderSerial, which takes only the date.
        /// </summary>
        string GetJournalTypeFinancialBranchSerial(int financialBranchCode,int journalTypeCode, DateTime financialYearDate);
        string GetJournalHeaderSerial(DateTime financialYearDate);
        JournalHeaderDto GetById(int id);
        List<JournalHeaderGridDto> GetAll();
        List<JournalHeaderGridDto> SearchJournalHeadersList(DAL.ERP.Model.SearchJournalHeaderModel search);
        PagingResult<JournalHeaderGridDto> SearchJournalHeadersPaged(DAL.ERP.Model.SearchJournalHeaderModel search);
        int Save(JournalHeaderDto model, int id = 0);
        int Remove(int id);
        /// <summary>
        /// Repeat and reverse both take an existing header code and return a JournalHeaderDto.
        /// </summary>
        JournalHeaderDto RepeatJournalEntry(int journalHeaderCode);
        JournalHeaderDto ReverseJournalEntry(int journalHeaderCode);
        /// <summary>
        /// Drafts use their own JournalHeaderDraftDto type, separate from the JournalHeaderDto that
        /// Save takes.
        /// </summary>
        int SaveDraft(JournalHeaderDraftDto value, int id = 0);

        /// <summary>
        /// The four posting members return void, so callers get no count back; the Selected
        /// variants take a JournalHeaderPostingDto, while the All variants take no arguments.
        /// </summary>
        void JournalHeaderPostAll();
        void JournalHeaderPostCancelAll();
        void JournalHeaderPostSelected(JournalHeaderPostingDto value);
        void JournalHeaderPostCancelSelected(JournalHeaderPostingDto value);

    }
}
