// Stand-in for the tax authority's e-invoicing portal (not part of the product): its token endpoint and document search.
using System.Collections.Concurrent;
using System.Globalization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;

namespace EInvoicePortalStandIn
{
    /// <summary>
    /// A document the portal holds. Whether it is Sent or Received depends on the signed-in taxpayer:
    /// Sent when the taxpayer issued it, Received when the taxpayer is its receiver.
    /// </summary>
    public class PortalDocument
    {
        public string uuid { get; set; }
        public string internalId { get; set; }
        /// <summary>
        /// The portal's short code: i, c, d, ii, ei, ec, ed.
        /// </summary>
        public string typeName { get; set; }
        public string status { get; set; }
        public string issuerId { get; set; }
        public string issuerType { get; set; }
        public string receiverId { get; set; }
        public string receiverType { get; set; }
        public DateTime dateTimeIssued { get; set; }
        public DateTime dateTimeReceived { get; set; }
    }

    /// <summary>
    /// Runs on 127.0.0.1 (port 0 takes a free port). Clients and documents are added by whoever starts it;
    /// a token is issued for a known client id and secret and opens the search of that taxpayer's documents.
    /// </summary>
    public sealed class EInvoicePortal : IAsyncDisposable
    {
        readonly WebApplication _app;
        readonly ConcurrentDictionary<string, (string Secret, string TaxpayerId)> _clients = new();
        readonly ConcurrentDictionary<string, (string TaxpayerId, DateTime Expires)> _tokens = new();
        readonly ConcurrentQueue<PortalDocument> _documents = new();

        public string TokenUrl => _app.Urls.First() + "/connect/token";
        public string DocumentSearchUrl => _app.Urls.First() + "/api/v1.0/documents/search";

        EInvoicePortal(int port)
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
            _app = builder.Build();
            _app.MapPost("/connect/token", IssueToken);
            _app.MapGet("/api/v1.0/documents/search", Search);
        }

        public static async Task<EInvoicePortal> StartAsync(int port = 0)
        {
            var portal = new EInvoicePortal(port);
            await portal._app.StartAsync();
            return portal;
        }

        public void AddClient(string clientId, string clientSecret, string taxpayerId) => _clients[clientId] = (clientSecret, taxpayerId);

        public void AddDocument(PortalDocument document) => _documents.Enqueue(document);

        /// <summary>
        /// The body is read as a form (application/x-www-form-urlencoded), as a token endpoint reads it.
        /// </summary>
        async Task<IResult> IssueToken(HttpRequest request)
        {
            var body = (await request.ReadFormAsync()).ToDictionary(field => field.Key, field => field.Value.ToString());
            if (body.GetValueOrDefault("grant_type") != "client_credentials")
                return Results.Json(new { error = "unsupported_grant_type" }, statusCode: 400);
            if (!_clients.TryGetValue(body.GetValueOrDefault("client_id") ?? "", out var client) || client.Secret != body.GetValueOrDefault("client_secret"))
                return Results.Json(new { error = "invalid_client" }, statusCode: 400);
            var token = Guid.NewGuid().ToString("N");
            _tokens[token] = (client.TaxpayerId, DateTime.UtcNow.AddHours(1));
            return Results.Json(new { access_token = token, token_type = "Bearer", expires_in = 3600, scope = body.GetValueOrDefault("scope") });
        }

        /// <summary>
        /// Every filter given narrows the taxpayer's documents; continuationToken is the position the next page starts at.
        /// </summary>
        IResult Search(HttpRequest request)
        {
            var authorization = request.Headers.Authorization.ToString();
            if (!authorization.StartsWith("Bearer ") || !_tokens.TryGetValue(authorization[7..], out var session) || session.Expires < DateTime.UtcNow)
                return Results.Json(new { error = "invalid_token" }, statusCode: 401);
            var me = session.TaxpayerId;
            string Term(string key) => request.Query[key].FirstOrDefault();
            bool Is(string key, string value) => Term(key) == null || Term(key) == value;
            bool Within(string from, string to, DateTime value) =>
                (Term(from) == null || value >= DateTime.Parse(Term(from), CultureInfo.InvariantCulture))
                && (Term(to) == null || value <= DateTime.Parse(Term(to), CultureInfo.InvariantCulture));
            var found = _documents.Where(d => (d.issuerId == me && Is("direction", "Sent")) || (d.receiverId == me && Is("direction", "Received")))
                .Where(d => Is("status", d.status) && Is("documentType", d.typeName) && Is("uuid", d.uuid) && Is("internalID", d.internalId)
                            && Is("issuerType", d.issuerType) && Is("issuerId", d.issuerId) && Is("receiverType", d.receiverType) && Is("receiverId", d.receiverId)
                            && Within("submissionDateFrom", "submissionDateTo", d.dateTimeReceived) && Within("issueDateFrom", "issueDateTo", d.dateTimeIssued))
                .ToList();
            var start = int.TryParse(Term("continuationToken"), out var position) ? position : 0;
            var pageSize = int.Parse(Term("pageSize") ?? "100");
            var next = start + pageSize < found.Count ? (start + pageSize).ToString() : null;
            return Results.Json(new { result = found.Skip(start).Take(pageSize), metadata = new { continuationToken = next } });
        }

        public async ValueTask DisposeAsync()
        {
            await _app.StopAsync();
            await _app.DisposeAsync();
        }
    }
}
