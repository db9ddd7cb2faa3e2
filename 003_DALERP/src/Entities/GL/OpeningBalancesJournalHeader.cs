namespace DAL.ERP.Entities.GL;

/// <summary>
/// ترحيل الرصيد الافتتاحي إلى القيود اليومية
/// لا يستطيع المستخدم الغاء حساب الارصدة الافتتاحية
/// بمعنى أنه لن يقدر على ترحيل الرصيد الافتتاحي مرة اخرى
/// و يجب أن يكون مرتبط برقم الرصيد و رقم القيد
/// قبل ترحيل الرصيد يجب أن يجرد كل أصناف المخازن بشكل إلزامي.
/// </summary>
public class OpeningBalancesJournalHeader
{
    /// <summary>
    /// Links an opening balance to the entry it was posted to. Per the class rule, a posting cannot
    /// be undone or repeated.
    /// </summary>
    public int OpeningBalancesJournalHeaderCode { get; set; }
    public int OpeningBalanceCode { get; set; }
    public int JournalHeaderCode { get; set; }
    public virtual OpeningBalance OpeningBalance { get; set; }
    public virtual JournalHeader JournalHeader { get; set; }
}
