/*
 * Records one rate for one currency on a given date, linking back through the byte CurrencyCode
 * and the optional Currency object.
 */
using SharedKernel.Global.Dto;
using System;

namespace Models.ERP.Common
{
    public class ExchangeRateDto
    {

        public int ExchangeRateId { get; set; }
        public byte CurrencyCode { get; set; }
        public double Rate { get; set; }
        public DateTime RateDate { get; set; }
        //user audit
        public CreateModifyDto? Audit { get; set; }
        //navigation property 
        public CurrencyDto? Currency { get; set; }
    }

}
