/*
 * Ties an app module code to an optional journal type, so a module can be stored with no journal
 * type; audit data is included.
 */
using SharedKernel.Global.Entities;

namespace DAL.ERP.Entities.GL
{
    public class GeneralPreparation
    {
        public int GeneralPreparationCode { get; set; }
        public int AppModuleCode { get; set; }
        public int? JournalTypeCode { get; set; }

        public virtual CreateModify Audit { get; set; }
        public virtual JournalType JournalTypeNavigation { get; set; }
    }
}
