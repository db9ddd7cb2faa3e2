/*
 * Carries currency data in two shapes: CurrencyDto includes the user audit record, and
 * CurrencyListDto repeats the same fields without it for list results.
 */
using SharedKernel.Global.Dto;

namespace Models.ERP.Common
{
    public class CurrencyDto
    {

        /// <summary>
        /// Stored as a byte, so a currency code can only range from 0 to 255; ExchangeRateDto uses
        /// the same byte type to refer back to it.
        /// </summary>
        public byte CurrencyCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public double? Rate { get; set; }
        public string? ArabicPiaster { get; set; }
        public string? EnglishAPiaster { get; set; }
        public string? NetSalariesAccount { get; set; }
        public string? Serial { get; set; }
        public bool? Closed { get; set; }
        //user audit
        public CreateModifyDto? Audit { get; set; }
    }

    public class CurrencyListDto
    {
        public byte CurrencyCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public double? Rate { get; set; }
        public string? ArabicPiaster { get; set; }
        public string? EnglishAPiaster { get; set; }
        public string? NetSalariesAccount { get; set; }
        public string? Serial { get; set; }
        public bool? Closed { get; set; }
    }
}
