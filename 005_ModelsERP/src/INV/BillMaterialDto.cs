/*
 * Holds a bill of materials: a header naming one item card, unit, quantity and recipe, plus
 * content lines that each point back to it by BillMaterialCode. A FluentValidation validator
 * checks the header's required fields but not the content lines.
 */
using FluentValidation;
using Models.ERP.Common;
using Models.ERP.GL;
using Models.ERP.Resource;
using SharedKernel.Global.Dto;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.ERP.INV
{
    public class BillMaterialDto
    {
        /// <summary>
        /// Creates the audit object and an empty line list up front, so lines can be added to a
        /// freshly constructed header without a null check.
        /// </summary>
        public BillMaterialDto()
        {
            this.Audit = new CreateModifyDto();
            this.BillMaterialItemContent = new List<BillMaterialItemContentDto>();
        }

        /// <summary>
        /// Nullable, so an unsaved header can have no code; the validator does not check it.
        /// </summary>
        public int? BillMaterialCode { get; set; }
        public int SerialNo { get; set; }
        public DateTime Date { get; set; }
        public int ItemCardCode { get; set; }
        public double Quantity { get; set; }
        public int ItemUnitCode { get; set; }
        public int RecipeCode { get; set; }
        public bool IsActive { get; set; }

        public CreateModifyDto Audit { get; set; }

        public List<BillMaterialItemContentDto> BillMaterialItemContent { get; set; }
    }

    public class BillMaterialValidator : AbstractValidator<BillMaterialDto>
    {
        public BillMaterialValidator()
        {
            // For these non-nullable value types NotNull cannot fail, so NotEmpty does the
            // rejecting: it fails on the type's default, such as a SerialNo or Quantity of 0 or a
            // default DateTime. WithMessage sets the text for that check.
            RuleFor(x => x.SerialNo)
              .NotNull()
              .NotEmpty()
              .WithMessage(BillMaterialRes.SerialNoRequired);

            RuleFor(x => x.Date)
                .NotNull()
                .NotEmpty()
                .WithMessage(BillMaterialRes.DateRequired);

            RuleFor(x => x.ItemCardCode)
               .NotNull()
               .NotEmpty()
               .WithMessage(BillMaterialRes.ItemCardRequired);

            RuleFor(x => x.ItemUnitCode)
               .NotNull()
               .NotEmpty()
               .WithMessage(BillMaterialRes.ItemUnitRequired);

            RuleFor(x => x.Quantity)
              .NotNull()
              .NotEmpty()
              .WithMessage(BillMaterialRes.QuantityRequired);

            RuleFor(x => x.RecipeCode)
              .NotNull()
              .NotEmpty()
              .WithMessage(BillMaterialRes.RecipeRequired);
        }
    }

    public class BillMaterialItemContentDto
    {
        public int? BillMaterialItemContentCode { get; set; }
        public int BillMaterialCode { get; set; }
        public int ItemCardCode { get; set; }
        public int ItemUnitCode { get; set; }
        public double Quantity { get; set; }
    }
}
