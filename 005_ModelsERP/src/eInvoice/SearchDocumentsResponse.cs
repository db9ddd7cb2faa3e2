namespace Models.ERP.eInvoice
{
    /// <summary>
    /// One page of a document search; continuationToken in metadata is passed back to fetch the
    /// next page.
    /// </summary>
    public class SearchDocumentsResponse
    {
        public List<DocumentSummary> result { get; set; }
        public Metadata metadata { get; set; }
    }

    public class DocumentSummary
    {
    }

    public class Metadata
    {
        public string continuationToken { get; set; }
    }
}
