namespace Models.ERP.eInvoice
{
    public class TokenRequestDto
    {
        /// <summary>
        /// Fixes grant_type to client_credentials, the OAuth 2.0 client credentials grant, and sets
        /// scope to InvoicingAPI unless another scope is passed.
        /// </summary>
        public TokenRequestDto(string scope = "InvoicingAPI")
        {
            this.grant_type = "client_credentials";
            this.scope = scope;
        }

        public string grant_type { get; set; }
        public string? client_id { get; set; }
        public string? client_secret { get; set; }
        public string? refresh_token { get; set; }
        public string scope { get; set; }
    }
}
