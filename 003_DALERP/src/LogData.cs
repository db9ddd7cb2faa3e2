namespace DAL.ERP
{
    /// <summary>
    /// Who did what, from which menu, for the audit log written on Commit. The caller sets the
    /// codes and the auditing switch; Commit fills in the user and menu descriptions.
    /// </summary>
    public class LogData
    {
        public bool IsAuditingDataEnabled { get; set; }
        public int UserCode { get; set; }
        public int MenuCode { get; set; }
        public string UserDescription { get; set; }
        public string UserDescriptionAr { get; set; }
        public string MenuDescription { get; set; }
        public string MenuDescriptionAr { get; set; }
    }
}
