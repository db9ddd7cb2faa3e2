/*
 * Searches a remote e-invoice document service and returns each document found as a JSON string.
 * The constructor reads the stored e-invoice settings, which hold the client credentials. Each
 * search turns its optional filters into a query string, gets a bearer token through GetToken,
 * sends one GET, and returns the result list. The token is kept in TokenResponse on the instance
 * and reused while it stays valid. Any failure during the request comes back as a CustomException.
 */
using AutoMapper;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.eInvoice;
using DAL.ERP;
using DAL.ERP.Entities.PUR;
using Models.ERP.eInvoice;
using SharedKernel.ERP;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods;
using Microsoft.Extensions.Configuration;
using RestSharp;
using System.Net;
using System.Text;
using System.Text.Json;

namespace BLL.ERP.AppServices.eInvoice
{
    public class EInvoiceService : IEInvoiceService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        private readonly IConfiguration _configuration;
        public LogData LogData { get; set; }
        /// <summary>
        /// Read once in the constructor, so later changes to the stored settings are not seen by
        /// this instance; GetToken takes its client id and secret from here.
        /// </summary>
        public EInvoiceSetting eInvoiceSetting { get; set; }
        /// <summary>
        /// Only GetToken assigns this; it is null until the first search on this instance asks for
        /// a token.
        /// </summary>
        public TokenResponseDto TokenResponse { get; private set; }
        public EInvoiceService(IUnitOfWork unitOfWork, IMapper mapper, IConfiguration configuration)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
            _configuration = configuration;
            eInvoiceSetting = _unitOfWork.CommonRepo.GetEInvoiceSettings();
        }

        /// <summary>
        /// The search as IEInvoiceService declares it: the enum filters come as their numbers.
        /// </summary>
        public Task<List<string>> GetSearchDocuments(DateTime? submissionDateFrom, DateTime? submissionDateTo, DateTime? issueDateFrom, DateTime? issueDateTo,
                                                int pageSize, int? documentDirection, int? documentStatus, int? documentType,
                                                int? receiverType, int? issuerType, string receiverId,
                                                string issuerId, string continuationToken, string uuid, string internalID)
        {
            // The casts do not check the numbers; a value with no named member matches no case in
            // the switches below, so that filter is simply left out.
            return GetSearchDocuments(submissionDateFrom, submissionDateTo, issueDateFrom, issueDateTo,
                                      pageSize, (DocumentDirection?)documentDirection, (DocumentStatus?)documentStatus, (DocumentType?)documentType,
                                      (ReceiverType?)receiverType, (IssuerType?)issuerType, receiverId,
                                      issuerId, continuationToken, uuid, internalID);
        }

        public async Task<List<string>> GetSearchDocuments(DateTime? submissionDateFrom = null, DateTime? submissionDateTo = null, DateTime? issueDateFrom = null, DateTime? issueDateTo = null,
                                                int pageSize = 100, DocumentDirection? documentDirection = null, DocumentStatus? documentStatus = null, DocumentType? documentType = null,
                                                ReceiverType? receiverType = null, IssuerType? issuerType = null, string receiverId = null,
                                                string issuerId = null, string continuationToken = null, string uuid = null, string internalID = null)
        {
            // Every filter is appended with a leading "&" because the URL already opens its query
            // with "?pageSize=", so the order of appends does not matter.
            var searchTerms = new StringBuilder();
            if (submissionDateFrom.HasValue)
            {
                // The dates go in the sortable form ("s"), which no culture changes.
                searchTerms.Append($"&submissionDateFrom={submissionDateFrom:s}");
            }
            if (submissionDateTo.HasValue)
            {
                searchTerms.Append($"&submissionDateTo={submissionDateTo:s}");
            }
            if (issueDateFrom.HasValue)
            {
                searchTerms.Append($"&issueDateFrom={issueDateFrom:s}");
            }
            if (issueDateTo.HasValue)
            {
                searchTerms.Append($"&issueDateTo={issueDateTo:s}");
            }
            // Issuer filters are applied only for Received and receiver filters only for Sent;
            // with no direction both are dropped, e.g. direction null and receiverId "X" add
            // nothing.
            switch (documentDirection)
            {
                case DocumentDirection.Received:
                    searchTerms.Append($"&direction=Received");
                    // An issuerType with no matching case adds no parameter, but issuerId is still
                    // added if present.
                    if (issuerType.HasValue)
                    {
                        switch (issuerType)
                        {
                            case IssuerType.B:
                                searchTerms.Append($"&issuerType=B");
                                break;
                            case IssuerType.F:
                                searchTerms.Append($"&issuerType=F");
                                break;
                        }
                    }
                    if (!string.IsNullOrEmpty(issuerId))
                    {
                        searchTerms.Append($"&issuerId={issuerId}");
                    }
                    break;
                case DocumentDirection.Sent:
                    searchTerms.Append($"&direction=Sent");
                    // ReceiverType accepts one more code than IssuerType here (P); other values
                    // add nothing.
                    if (receiverType.HasValue)
                    {
                        switch (receiverType)
                        {
                            case ReceiverType.B:
                                searchTerms.Append($"&receiverType=B");
                                break;
                            case ReceiverType.F:
                                searchTerms.Append($"&receiverType=F");
                                break;
                            case ReceiverType.P:
                                searchTerms.Append($"&receiverType=P");
                                break;
                        }
                    }
                    if (!string.IsNullOrEmpty(receiverId))
                    {
                        searchTerms.Append($"&receiverId={receiverId}");
                    }
                    break;
                default:
                    break;
            }
            // A null or unmatched status adds no status parameter, so documents in any status are
            // returned.
            switch (documentStatus)
            {
                case DocumentStatus.Valid:
                    searchTerms.Append($"&status=Valid");
                    break;
                case DocumentStatus.Invalid:
                    searchTerms.Append($"&status=Invalid");
                    break;
                case DocumentStatus.Rejected:
                    searchTerms.Append($"&status=Rejected");
                    break;
                case DocumentStatus.Cancelled:
                    searchTerms.Append($"&status=Cancelled");
                    break;
                case DocumentStatus.Submitted:
                    searchTerms.Append($"&status=Submitted");
                    break;
                default:
                    break;
            }
            // Each document type is sent as the short code the endpoint expects rather than the
            // enum name; null adds no type filter.
            switch (documentType)
            {
                case DocumentType.Invoice:
                    searchTerms.Append($"&documentType=i");
                    break;
                case DocumentType.CreditNote:
                    searchTerms.Append($"&documentType=c");
                    break;
                case DocumentType.DebitNote:
                    searchTerms.Append($"&documentType=d");
                    break;
                case DocumentType.SalesInvoice:
                    searchTerms.Append($"&documentType=ii");
                    break;
                case DocumentType.ExportInvoice:
                    searchTerms.Append($"&documentType=ei");
                    break;
                case DocumentType.ExportDebitNote:
                    searchTerms.Append($"&documentType=ed");
                    break;
                case DocumentType.ExportCreditNote:
                    searchTerms.Append($"&documentType=ec");
                    break;
                default:
                    break;
            }
            // These three strings are added only when non-empty, so an empty string is treated the
            // same as null.
            if (!string.IsNullOrEmpty(continuationToken))
            {
                searchTerms.Append($"&continuationToken={continuationToken}");
            }
            if (!string.IsNullOrEmpty(uuid))
            {
                searchTerms.Append($"&uuid={uuid}");
            }
            if (!string.IsNullOrEmpty(internalID))
            {
                searchTerms.Append($"&internalID={internalID}");
            }
            // The base URL comes from configuration with a built-in fallback, and pageSize is
            // always the first parameter; e.g. pageSize 100 with status Valid gives
            // "...search?pageSize=100&status=Valid".
            var apiLink = $"{_configuration.GetValue("EInvoice:DocumentSearchUrl", "https://api.invoicing.eta.gov.eg/api/v1.0/documents/search")}?pageSize={pageSize}{searchTerms.ToString()}";
            try
            {
                // Must come before the header is built, since the Authorization header reads
                // TokenResponse.access_token.
                await GetToken();
                var httpClient = new HttpClient();
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", TokenResponse.access_token);
                httpClient.Timeout = TimeSpan.FromSeconds(60);
                // ServicePointManager is static, so this TLS 1.2 setting applies to the whole
                // process, not just this client.
                if (apiLink.StartsWith("https", StringComparison.CurrentCultureIgnoreCase))
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                }
                var response = await httpClient.GetAsync(apiLink);
                var responseAsString = await response.Content.ReadAsStringAsync();
                // On failure the raw body is kept as the message and nothing is deserialized, so
                // an error body is never parsed as a search result.
                var webApiResponse = new WebApiResponse<SearchDocumentsResponse>()
                {
                    IsSucceded = response.IsSuccessStatusCode,
                    Message = response.IsSuccessStatusCode ? "" : responseAsString,
                    Response = response.IsSuccessStatusCode ? JsonSerializer.Deserialize<SearchDocumentsResponse>(responseAsString) : null,
                    StatusCode = response.StatusCode
                };
                // The thrown exception carries the response body and is rewrapped by the catch
                // below.
                if (!webApiResponse.IsSucceded) throw new Exception(webApiResponse.Message);
                // Each result item is serialized on its own, so the caller receives one JSON
                // string per document; an empty result gives an empty list.
                return webApiResponse.Response.result.Select(document => JsonSerializer.Serialize(document)).ToList();
            }
            catch (Exception ex)
            {
                // Token, HTTP and JSON errors all end up here, and GetAllMessages flattens the
                // exception chain into one message.
                throw new SST.Exceptions.CustomException(ex.GetAllMessages());
            }
        }

        private async Task GetToken()
        {
            // A cached token is reused while IsTokenValid holds; the first call, or a call after
            // expiry, requests a new one.
            if (TokenResponse != null && TokenResponse.IsTokenValid)
            {
                return;
            }
            // The credentials come from eInvoiceSetting, loaded when the service was built.
            var postData = new TokenRequestDto("InvoicingAPI")
            {
                client_id = eInvoiceSetting.Client_Id,
                client_secret = eInvoiceSetting.Client_Secret,
            };
            try
            {
                var tokenUrl = _configuration.GetValue("EInvoice:TokenUrl", "https://id.eta.gov.eg/connect/token");
                var client = new RestSharp.RestClient(tokenUrl);
#pragma warning disable CS0618 // Type or member is obsolete
                var request = new RestSharp.RestRequest(tokenUrl, RestSharp.Method.Post);
#pragma warning restore CS0618 // Type or member is obsolete
                // The token endpoint takes form fields, so the header is set to form encoding
                // before the data is added.
                request.AddHeader("content-type", "application/x-www-form-urlencoded");

                // AddObject turns the public properties of postData into request parameters.
                request.AddObject(postData);
#pragma warning disable CS0618 // Type or member is obsolete
                var response = await client.ExecuteAsync(request);
#pragma warning restore CS0618 // Type or member is obsolete
                // The body is deserialized without a status check, and TokenResponse is replaced
                // with whatever it yields.
                TokenResponse = System.Text.Json.JsonSerializer.Deserialize<TokenResponseDto>(response.Content);
            }
            catch (Exception)
            {
                // Rethrows unchanged with its stack trace; the search method turns it into a
                // CustomException.
                throw;
            }
        }
    }
}
