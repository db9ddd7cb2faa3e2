/*
 * Checks that the settings service edits the one seeded settings row instead of adding a row: the
 * code stays the same, and the creator the seed stamped (user 1) survives a save that carries user
 * 2.
 */
using BLL.ERP._IAppServices.SAL;
using Models.ERP.SAL;
using SharedKernel.Global.Dto;

namespace ERP.Tests.SAL
{
    public class SalesSettingTests
    {
        [Fact]
        public void Settings_are_saved_then_edited_in_the_single_row()
        {
            using var host = new ErpHost();
            var seed = new SalesSeed(host);
            var svc = host.Get<ISalesSettingService>();
            var s = svc.Get();
            Assert.Equal(1, s.TaxColumnsCountInSalesInvoice);
            s.TaxColumnsCountInSalesInvoice = 3; s.InvoiceDiscountAccountsChartCode = seed.SalesAcc;
            s.Audit = new CreateModifyDto { CreatedBy = 2, CreationDate = DateTime.Now, ModifiedBy = 2, ModificationDate = DateTime.Now };
            svc.Save(s);
            var got = svc.Get();
            Assert.Equal(3, got.TaxColumnsCountInSalesInvoice);
            Assert.Equal(s.SalesSettingCode, got.SalesSettingCode);
            Assert.Equal(1, got.Audit.CreatedBy);
        }
    }
}
