namespace Models.ERP.eInvoice
{
    public class TokenResponseDto
    {
        public TokenResponseDto()
        {
            // Because expiry starts at the current time, IsTokenValid reads false until
            // ExpireDateTime is set later; nothing here derives it from expires_in.
            ExpireDateTime = System.DateTime.Now;
        }
        public string access_token { get; set; }
        public string token_type { get; set; }
        public int expires_in { get; set; }
        public DateTime ExpireDateTime { get; set; }
        public bool IsTokenValid
        {
            get
            {
                // The comparison is strictly greater and uses local time, so a token that expires
                // exactly now is already invalid.
                return ExpireDateTime > System.DateTime.Now;
            }
        }
        public string? refresh_token { get; set; }
        public string example_parameter { get; set; }
    }
}
