namespace Models.ERP.eInvoice
{
    /// <summary>
    /// Filters of the portal's document search; the service turns each value into the portal's
    /// query term (direction, status, documentType, receiverType, issuerType).
    /// </summary>
    public enum DocumentDirection
    {
        Received,
        Sent
    }

    public enum DocumentStatus
    {
        Valid,
        Invalid,
        Rejected,
        Cancelled,
        Submitted
    }

    public enum DocumentType
    {
        Invoice,
        CreditNote,
        DebitNote,
        SalesInvoice,
        ExportInvoice,
        ExportDebitNote,
        ExportCreditNote
    }

    /// <summary>
    /// Receiver and issuer kinds by the letters the portal uses for them.
    /// </summary>
    public enum ReceiverType
    {
        B,
        F,
        P
    }

    public enum IssuerType
    {
        B,
        F
    }
}
