/*
 * Describes an inventory item card in two shapes, a full edit DTO and a lighter list DTO, and
 * validates the edit DTO. The full DTO carries the item's lookup codes with their matching
 * objects, four optional account-chart links, audit data, and child lists of units, unit barcodes
 * and alternatives. Both DTOs repeat the same ItemCardUnitDto list type. The validator requires
 * the text fields and enforces conditional rules: an expiry alarm when expiry tracking is on, an
 * overdraft quantity when overdraft is allowed, and a demand limit that lies between the minimum
 * and maximum units.
 */
using FluentValidation;
using Models.ERP.GL;
using Models.ERP.Resource;
using SharedKernel.ERP.FluentValidation;
using SharedKernel.Global.Dto;
using System.Collections.Generic;

namespace Models.ERP.INV
{
    public class ItemCardDto
    {
        public int? ItemCardCode { get; set; }
        public string? ItemCardSerial { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public string? DescriptionEn { get; set; }
        public string? DescriptionAr { get; set; }
        public int NatureItemCode { get; set; }
        public int ItemCategoryCode { get; set; }
        public int ItemGroupCode { get; set; }
        public int ItemTypeCode { get; set; }
        public string? ItemImage { get; set; }
        public bool IsActive { get; set; }
        public bool HaveExpireDate { get; set; }
        public double? ExpireAlarm { get; set; }
        public double? MinimumUnit { get; set; }
        public double? MaximumUnit { get; set; }
        public double? DemandLimit { get; set; }
        public double? SlackPeriod { get; set; }
        public bool Overdraft { get; set; }
        public double? OverdraftQuantity { get; set; }
        public bool ShowInRequest { get; set; }
        public int SortNo { get; set; }
        /// <summary>
        /// Each account-chart code is nullable, and its matching AccountsChartListDto below is also
        /// nullable, so an item can have no account link.
        /// </summary>
        public int? PurchasesAccountsChartCode { get; set; }
        public int? PurchasesReturnAccountsChartCode { get; set; }
        public int? SalesAccountsChartCode { get; set; }
        public int? SalesReturnAccountsChartCode { get; set; }
        public NatureItemDto NatureItem { get; set; }
        public ItemCategoryDto ItemCategory { get; set; }
        public ItemGroupDto ItemGroup { get; set; }
        public ItemTypeDto ItemType { get; set; }
        public AccountsChartListDto? PurchasesAccountsChart { get; set; }
        public AccountsChartListDto? PurchasesReturnAccountsChart { get; set; }
        public AccountsChartListDto? SalesAccountsChart { get; set; }
        public AccountsChartListDto? SalesReturnAccountsChart { get; set; }
        public CreateModifyDto Audit { get; set; }
        public List<ItemCardUnitDto> ItemCardUnit { get; set; }
        public List<ItemCardUnitBarCodeDto> ItemCardUnitBarCode { get; set; }
        public List<ItemCardAlternativeDto> ItemCardAlternative { get; set; }
        /// <summary>
        /// Creating the audit object and the three child lists here means a freshly constructed
        /// card never has a null collection. A caller can still assign null through the setters.
        /// </summary>
        public ItemCardDto()
        {
            Audit = new CreateModifyDto();
            ItemCardUnit = new List<ItemCardUnitDto>();
            ItemCardUnitBarCode = new List<ItemCardUnitBarCodeDto>();
            ItemCardAlternative = new List<ItemCardAlternativeDto>();
        }
    }

    /// <summary>
    /// Keeps the item's identity, classification codes, active, overdraft and expiry flags and its
    /// unit list, and leaves out limits, accounts, barcodes and alternatives.
    /// </summary>
    public class ItemCardListDto
    {
        public int? ItemCardCode { get; set; }
        public string? ItemCardSerial { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public string? DescriptionEn { get; set; }
        public string? DescriptionAr { get; set; }
        public int NatureItemCode { get; set; }
        public int ItemCategoryCode { get; set; }
        public int ItemGroupCode { get; set; }
        public int ItemTypeCode { get; set; }
        public string? ItemImage { get; set; }
        public bool IsActive { get; set; }
        public bool Overdraft { get; set; }
        public double? OverdraftQuantity { get; set; }
        public bool HaveExpireDate { get; set; }
        public List<ItemCardUnitDto> ItemCardUnit { get; set; }

    }

    public class ItemCardValidator : AbstractValidator<ItemCardDto>
    {
        public ItemCardValidator()
        {
            RuleFor(x => x.Name).NotNull().NotEmpty().WithMessage(INVCommonRes.NameRequired).Length(0, 250).WithMessage(INVCommonRes.NameExceededMaxLength);
            RuleFor(x => x.Arabic_Name).NotNull().NotEmpty().WithMessage(INVCommonRes.Arabic_NameRequired).Length(0, 250).WithMessage(INVCommonRes.Arabic_NameExceededMaxLength);
            // Descriptions allow up to 500 characters, twice the name limit, and must be non-empty
            // like the names.
            RuleFor(x => x.DescriptionEn).NotNull().NotEmpty().WithMessage(INVCommonRes.NameRequired).Length(0, 500).WithMessage(INVCommonRes.NameExceededMaxLength);
            RuleFor(x => x.DescriptionAr).NotNull().NotEmpty().WithMessage(INVCommonRes.Arabic_NameRequired).Length(0, 500).WithMessage(INVCommonRes.Arabic_NameExceededMaxLength);

            // NotEmpty on a double? fails for null and also for 0, so ExpireAlarm = 0 is rejected
            // when HaveExpireDate is true. When the flag is false, ExpireAlarm is not checked.
            When(x => x.HaveExpireDate, () =>
            {
                RuleFor(x => x.ExpireAlarm).NotEmpty().WithMessage(INVCommonRes.ExpireAlarmRequired);
            });

            // These two checks run only when both values they compare are set. If MinimumUnit is 5
            // and MaximumUnit is 20, a DemandLimit of 10 passes both. A DemandLimit of 25 fails
            // this one and a DemandLimit of 3 fails the next. With no message given, both report
            // the library's default Must message.
            When(x => x.DemandLimit != null && x.MaximumUnit != null, () =>
            {
                RuleFor(x => x.DemandLimit).Must((item, prop) => item.MaximumUnit >= prop);
            });

            // When MinimumUnit is null this bound is skipped, so a DemandLimit below any minimum
            // is accepted. Nothing here checks MinimumUnit against MaximumUnit directly.
            When(x => x.DemandLimit != null && x.MinimumUnit != null, () =>
            {
                RuleFor(x => x.DemandLimit).Must((item, prop) => item.MinimumUnit <= prop);
            });

            // As with ExpireAlarm, NotEmpty rejects both null and 0. When Overdraft is true, the
            // quantity must therefore be non-zero.
            When(x => x.Overdraft, () =>
             {
                 RuleFor(x => x.OverdraftQuantity).NotEmpty().WithMessage(INVCommonRes.OverdraftQuantityRequired);
             });
        }
    }

}
