using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.ERP.Entities.GL;

/// <summary>
/// يسجل فيها أنواع القيود اليومية
/// الأنواع ثابته و لا يمكن تعديلها من المستخدم لأنها تحدد الهيكل الاساسي للقيد
/// عند إضافة نوع يجب أن يكون مع كود البرمجة
/// عند ترحيل قيود من واجهة أخرى يجب إعطاء نوع قيد يدوي و إلا لن يسمح الترحيل
/// يجب أن تكون طريقة ترحيل القيود من واجهات أخرى سواء كانت من داخل البرنامج أو البرامج الخارجية واحدة في جميع الواجهات.
/// </summary>
public class JournalType
{
    /// <summary>
    /// Types are fixed and tied to program code. A new code needs matching code support, and
    /// existing codes must not be renumbered.
    /// </summary>
    public int JournalTypeCode { get; set; }
    public string SerialNo { get; set; }
    public string Name { get; set; }
    public string? Arabic_Name { get; set; }
    /// <summary>
    /// Marks built-in types, which the user cannot edit.
    /// </summary>
    public bool IsPredefined { get; set; }
    public virtual CreateModify Audit { get; set; }
    public virtual ICollection<GeneralPreparation> GeneralPreparationNavigation { get; set; }
    /// <summary>
    /// Headers and opening balances reference the type by JournalTypeCode.
    /// </summary>
    public virtual ICollection<JournalHeader> JournalHeaders { get; set; }
    public virtual ICollection<OpeningBalance> OpeningBalances { get; set; }
}
