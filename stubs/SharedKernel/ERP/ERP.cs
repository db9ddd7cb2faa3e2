// Stand-in for the maker's library SharedKernel (SharedKernel.ERP): ERP lengths, helpers, chart model, request language.
using System.Globalization;

namespace SharedKernel.ERP
{
    public static class PropertiesLengthFields
    {
        public const int _1_ = 1;
        public const int _30_ = 30;
        public const int _50_ = 50;
        public const int _100_ = 100;
        public const int _200_ = 200;
        public const int _250_ = 250;
        public const int _500_ = 500;
        public const int _1000_ = 1000;
        public const int NameMaxLength = 150;
        public const int Arabic_NameMaxLength = 150;
    }

    /// <summary>
    /// One bar or slice of a dashboard chart: Count is the amount, Value its share of the total in percent.
    /// </summary>
    public class ChartModel
    {
        public string CategoryCode { get; set; }
        public string Category { get; set; }
        public double Count { get; set; }
        public double Value { get; set; }
    }

    public static class HelperFunctions
    {
        /// <summary>
        /// The year and month of a date as one number, e.g. 2024-03-15 gives 202403.
        /// </summary>
        public static int GetYearMonth(this DateTime date) => date.Year * 100 + date.Month;

        /// <summary>
        /// The highest value, or 0 for an empty collection.
        /// </summary>
        public static int GetMaxOfCollection(this IEnumerable<int> values)
            => values == null || !values.Any() ? 0 : values.Max();

        /// <summary>
        /// A numeric format string of that many digits, zero-padded: 3 gives "000".
        /// </summary>
        public static string GetStringFormatByDigitsNumber(this int digitsNumber)
            => new string('0', digitsNumber < 1 ? 1 : digitsNumber);

        /// <summary>
        /// Sets each item's Value to its Count's share of the total, in percent (two decimals).
        /// </summary>
        public static void FillValue(this List<ChartModel> chartModels)
        {
            if (chartModels == null)
            {
                return;
            }
            var total = chartModels.Sum(p => p.Count);
            chartModels.ForEach(p => p.Value = total == 0 ? 0 : Math.Round(p.Count * 100 / total, 2));
        }
    }

    public enum Languages
    {
        Arabic = 1,
        English = 2
    }

    /// <summary>
    /// The language of the current request, taken from the UI culture the request set.
    /// </summary>
    public static class HeaderDataProperties
    {
        public static Languages CurrentLanguage =>
            CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ar" ? Languages.Arabic : Languages.English;

        public static bool IsCurrentLanguageArabic => CurrentLanguage == Languages.Arabic;
    }

    /// <summary>
    /// Status of a journal header: -2 cancelled, -1 draft, 0 pending, 1 approved.
    /// </summary>
    public enum JournalStatusEnum
    {
        Cancelled = -2,
        Canceled = Cancelled,
        CanceledPosting = Cancelled,
        Draft = -1,
        Regular = 0,
        Approved = 1,
        AutomativeJournal = 2
    }

    /// <summary>
    /// Cash transaction types (table Acc.CashTransactionTypes).
    /// </summary>
    public enum CashTransactionTypeEnum
    {
        Receipt = 1,
        VoucherReceipt = Receipt,
        Pay = 2,
        Voucher = Pay,
        VoucherPayment = Pay,
        VouchersPayment = Pay,
        VoucherTransfer = 3
    }

    /// <summary>
    /// The kind of record an attachment belongs to (table Inv.AttachmentRelatedRowTypes).
    /// </summary>
    public enum AttachmentRelatedRowTypeEnum
    {
        GLVouchers = 2,
        CashTransaction = 3,
        CashTransactionPayment = 4,
        ExpenseDueHeader = 6
    }

    /// <summary>
    /// The predefined journal types (codes seeded in Acc.JournalType).
    /// </summary>
    public enum JournalTypePredefined
    {
        OpeningBalance = 1,
        Receipt = 3,
        JournalVouchersPayment = 4
    }

    public enum JournalTypes
    {
        Ordinary = 2
    }

    public enum JournalTypesEnum
    {
        Return = 6
    }
}
