namespace DAL.ERP.Enums
{
    /// <summary>
    /// Status of a document that waits for a signature, stored as a byte (e.g. PurchasesOrder.Status):
    /// saved as pending, then approved.
    /// </summary>
    public enum SignatureStatus : byte
    {
        Pending = 0,
        Approved = 1
    }
}
