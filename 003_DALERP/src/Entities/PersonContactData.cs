/*
 * Contact entry for a person, joined by PersonCode; every contact field is a nullable string, and
 * Person holds a collection of these, so one person can have many contacts.
 */
namespace DAL.ERP.Entities
{
    public class PersonContactData
    {
        public int PersonContactDataCode { get; set; }
        public int PersonCode { get; set; }
        public string? ResponsiblePersonName { get; set; }
        public string? Phone1 { get; set; }
        public string? Phone2 { get; set; }
        public string? Email { get; set; }
        public string? Fax { get; set; }
        public string? Position { get; set; }

        // Navigation properties 
        public virtual Person Person { get; set; }
    }
}
