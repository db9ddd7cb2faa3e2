/*
 * Models a tax type in three shapes and checks it. TaxesTypeDto is the edit shape with audit, and
 * TaxesTypeGridDto adds the linked account for grids. TaxesTypeListDto drops IsVisible and the
 * audit, and can rewrite its own names to show the rate. TaxesTypeValidator checks both names and
 * requires a positive rate.
 */
using SharedKernel.Global.Dto;
using FluentValidation;
using Models.ERP.Resource;
using SharedKernel.ERP;

namespace Models.ERP.GL
{
    public class TaxesTypeDto
    {

        public int? TaxesTypeCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        /// <summary>
        /// FillNames multiplies this by 100 for display, so the rate is held as a fraction: 0.25
        /// means 25 percent.
        /// </summary>
        public float TaxRate { get; set; }
        public int AccountsChartCode { get; set; }
        public bool IsVisible { get; set; }
        public bool IsShownInPurchasingInvoice { get; set; }
        public int EffectOnPurchasingInvoice { get; set; }
        public bool IsShownInSalesInvoice { get; set; }
        public int EffectOnSalesInvoice { get; set; }
        //user audit
        public CreateModifyDto? Audit { get; set; }
    }


    public class TaxesTypeGridDto
    {

        /// <summary>
        /// Same fields as TaxesTypeDto, plus AccountsChartNavigation for the account record that
        /// matches AccountsChartCode.
        /// </summary>
        public int? TaxesTypeCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public float TaxRate { get; set; }
        public int AccountsChartCode { get; set; }
        public bool IsVisible { get; set; }
        public bool IsShownInPurchasingInvoice { get; set; }
        public int EffectOnPurchasingInvoice { get; set; }
        public bool IsShownInSalesInvoice { get; set; }
        public int EffectOnSalesInvoice { get; set; }


        //navigation property 
        public AccountsChartListDto? AccountsChartNavigation { get; set; }
        //user audit
        public CreateModifyDto? Audit { get; set; }
    }

    public class TaxesTypeListDto
    {

        public int? TaxesTypeCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public float TaxRate { get; set; }
        public int AccountsChartCode { get; set; }
        public bool IsShownInPurchasingInvoice { get; set; }
        public int EffectOnPurchasingInvoice { get; set; }
        public bool IsShownInSalesInvoice { get; set; }
        public int EffectOnSalesInvoice { get; set; }

        /// <summary>
        /// Appends the rate as a percentage to both names in place; for example, Name "VAT" with
        /// TaxRate 0.25 becomes "VAT - 25%". Each call appends again, so a second call gives "VAT -
        /// 25% - 25%", and a null name becomes " - 25%".
        /// </summary>
        public void FillNames()
        {
            Name = $"{Name} - {TaxRate * 100}%";
            Arabic_Name = $"{Arabic_Name} - {TaxRate * 100}%";
        }
    }


    public class TaxesTypeValidator : AbstractValidator<TaxesTypeDto>
    {
        public TaxesTypeValidator()
        {
            RuleFor(x => x.Name)
                .NotNull()
                .NotEmpty().WithMessage(INVCommonRes.NameRequired)
                .Length(0, PropertiesLengthFields.NameMaxLength).WithMessage(INVCommonRes.NameExceededMaxLength);
            RuleFor(x => x.Arabic_Name)
                .NotNull()
                .NotEmpty().WithMessage(INVCommonRes.Arabic_NameRequired)
                .Length(0, PropertiesLengthFields.Arabic_NameMaxLength).WithMessage(INVCommonRes.Arabic_NameExceededMaxLength);
            // GreaterThan(0) is strict, so a rate of exactly 0 fails with
            // TaxRateMustGreaterThanZero while 0.01 passes.
            RuleFor(x => x.TaxRate)
                .NotNull().WithMessage(INVCommonRes.TaxRateRequired)
                .GreaterThan(0).WithMessage(INVCommonRes.TaxRateMustGreaterThanZero);
        }
    }
}
