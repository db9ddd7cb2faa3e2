namespace DAL.ERP.Entities.GL;

/// <summary>
/// Codes of the predefined journal types (Acc.JournalType, seeded 1 to 6) that documents post
/// under; a purchases invoice return posts to the purchases journal (5), as the invoice does.
/// </summary>
public enum JournalTypeEnum
{
    PurchasesInvoiceReturn = 5
}
