namespace Models.ERP.GL
{
    /// <summary>
    /// The names of a security user, as read from the SecurityUser table.
    /// </summary>
    public class SecurityUserDto
    {
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
    }
}
