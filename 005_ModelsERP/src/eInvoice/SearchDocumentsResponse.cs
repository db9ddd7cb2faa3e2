/*
 * Maps a document search reply: a list of matched document summaries, plus metadata that holds a
 * continuation token. The property names are lower camel case as written, so they line up with
 * camel-case JSON keys without renaming attributes.
 */
namespace Models.ERP.eInvoice
{
    public class SearchDocumentsResponse
    {
        public List<DocumentSummary> result { get; set; }
        public Metadata metadata { get; set; }
    }

    /// <summary>
    /// One found document, with the fields the search filters on.
    /// </summary>
    public class DocumentSummary
    {
        public string uuid { get; set; }
        public string internalId { get; set; }
        public string typeName { get; set; }
        public string status { get; set; }
        public string issuerId { get; set; }
        public string issuerType { get; set; }
        public string receiverId { get; set; }
        public string receiverType { get; set; }
        public DateTime dateTimeIssued { get; set; }
        public DateTime dateTimeReceived { get; set; }
    }

    public class Metadata
    {
        public string continuationToken { get; set; }
    }
}
