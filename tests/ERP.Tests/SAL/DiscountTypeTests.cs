/*
 * Walks one discount type service through its whole life. Two types are saved, and the second
 * takes the default flag from the first. The test then checks the stored rate, the list labels,
 * paging, an edit and a removal, and finally the two rejections: a type with both rate and value,
 * and removal of code 0.
 */
using BLL.ERP._IAppServices.SAL;
using Models.ERP.Resource;
using Models.ERP.SAL;
using SharedKernel.Global.Dto;
using SST.Exceptions;

namespace ERP.Tests.SAL
{
    public class DiscountTypeTests
    {
        [Fact]
        public void Discount_types_are_saved_read_edited_removed()
        {
            using var host = new ErpHost();
            var svc = host.Get<IDiscountTypeAppService>();
            // The rate is entered as a percentage, 15.
            var a = new DiscountTypeDto { Name = "Staff", Arabic_Name = "موظفين", Rate = 15, IsDefault = true, IsActive = true, Audit = new CreateModifyDto { CreatedBy = 1, CreationDate = DateTime.Now } };
            svc.Save(a);
            var b = new DiscountTypeDto { Name = "Fixed", Arabic_Name = "ثابت", Value = 12.5m, IsDefault = true, IsActive = true, Audit = new CreateModifyDto { CreatedBy = 1, CreationDate = DateTime.Now } };
            svc.Save(b);
            // the second gets the next serial and takes the default flag from the first
            Assert.Equal(2, svc.GetById(b.DiscountTypeCode.Value).SerialNo);
            // True for a while b, a different type, holds the default; false for b itself.
            Assert.True(svc.CheckIfExistDefaultItem(a.DiscountTypeCode));
            Assert.False(svc.CheckIfExistDefaultItem(b.DiscountTypeCode));
            var got = svc.GetById(a.DiscountTypeCode.Value);
            // The 15 entered is read back as the fraction 0.15.
            Assert.Equal(0.15m, got.Rate);
            Assert.False(got.IsDefault);
            // Value types show two decimals and rate types a percent sign, with Fixed listed
            // before Staff.
            Assert.Equal(new[] { "Fixed - 12.50", "Staff - 15.00%" }, svc.GetList().Select(p => p.Name));
            Assert.Equal(2, svc.GetAll(new QuickSearchDto()).TotalCount);
            got.Name = "Staff2"; got.Rate = 20;
            svc.Save(got, a.DiscountTypeCode.Value);
            Assert.Equal("Staff2", svc.GetById(a.DiscountTypeCode.Value).Name);
            svc.Remove(a.DiscountTypeCode.Value);
            Assert.Single(svc.GetAll());
            // A type may carry a rate or a value, not both.
            var ex = Assert.Throws<CustomException>(() => svc.Save(new DiscountTypeDto { Name = "X", Arabic_Name = "X", Rate = 1, Value = 1 }));
            Assert.Equal(SALCommonRes.DiscountTypeValueOrRateIsAllowed, ex.Message);
            // Code 0 is refused as predefined instead of as missing.
            Assert.Equal(SALCommonRes.DiscountTypeIsPredefined, Assert.Throws<CustomException>(() => svc.Remove(0)).Message);
            Assert.Equal(GLCommonRes.NotExistdata, Assert.Throws<CustomException>(() => svc.GetById(a.DiscountTypeCode.Value)).Message);
        }
    }
}
