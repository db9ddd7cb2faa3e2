/*
 * Holds a code, a display name and an optional color for one lookup entry.
 */
namespace Models.ERP.Common
{
    public class LookupDto
    {
        public int LookupCode { get; set; }
        public string? LookupName { get; set; }
        public string? Color { get; set; }
    }
}
