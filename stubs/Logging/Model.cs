// Stand-in for the maker's library Logging (Logging.Model): what the audit log records.
namespace Logging.Model
{
    /// <summary>
    /// Who made the changes and from which menu.
    /// </summary>
    public class LogDataModel
    {
        public bool IsAuditingDataEnabled { get; set; }
        public int UserCode { get; set; }
        public int MenuCode { get; set; }
        public string UserDescription { get; set; }
        public string UserDescriptionAr { get; set; }
        public string MenuDescription { get; set; }
        public string MenuDescriptionAr { get; set; }
    }

    /// <summary>
    /// One changed row: its table, the action, its key and the values before and after (JSON), and
    /// who changed it.
    /// </summary>
    public class AuditDataModel : LogDataModel
    {
        public string TableName { get; set; }
        public string ActionType { get; set; }
        public string KeyValues { get; set; }
        public string OldValues { get; set; }
        public string NewValues { get; set; }
        public DateTime ActionDate { get; set; }

        /// <summary>
        /// The tracked entry, so that keys the database generates can be read after the save.
        /// </summary>
        internal Microsoft.EntityFrameworkCore.ChangeTracking.EntityEntry Entry { get; set; }
    }
}
