/*
 * Checks that the e-invoice and purchases settings each behave as one row, which a second save
 * under the first code overwrites. It also checks that payment terms go through save, read, edit
 * and remove while at most one stays default. Each test starts its own ErpHost, so no state
 * carries between them.
 */
using BLL.ERP._IAppServices.PUR;
using Models.ERP.PUR;
using SharedKernel.Global.Dto;
using SST.Exceptions;

namespace ERP.Tests.PUR
{
    public class SettingsTests
    {
        /// <summary>
        /// A new DTO on each read, so no two saves share one audit object.
        /// </summary>
        static CreateModifyDto Audit => new() { CreatedBy = 1, CreationDate = DateTime.Today };

        [Fact]
        public void EInvoiceSetting_saves_one_row_and_overwrites_it()
        {
            using var host = new ErpHost();
            var service = host.Get<IEInvoiceSettingService>();
            var first = new EInvoiceSettingDto { RegistrationNumber = "100", Client_Id = "a", Client_Secret = "s", Audit = Audit };
            // Save writes the new code back into first, and the second save reuses that code to
            // overwrite the row.
            service.Save(first);
            service.Save(new EInvoiceSettingDto { EInvoiceSettingCode = first.EInvoiceSettingCode, RegistrationNumber = "200", Client_Id = "b", Client_Secret = "t", Audit = Audit });
            var read = service.Get();
            // The same code read back shows the second save updated the row instead of adding one.
            Assert.Equal(first.EInvoiceSettingCode, read.EInvoiceSettingCode);
            Assert.Equal(("200", "b"), (read.RegistrationNumber, read.Client_Id));
        }

        [Fact]
        public void PurchasesSetting_saves_one_row_and_overwrites_it()
        {
            using var host = new ErpHost();
            var service = host.Get<IPurchasesSettingService>();
            var first = new PurchasesSettingDto { TaxColumnsCountInPurchasesInvoice = 2, Audit = Audit };
            service.Save(first);
            service.Save(new PurchasesSettingDto { PurchasesSettingCode = first.PurchasesSettingCode, TaxColumnsCountInPurchasesInvoice = 3, IsReceiptPermissionBeforeInvoice = true, Audit = Audit });
            var read = service.Get();
            Assert.Equal(3, read.TaxColumnsCountInPurchasesInvoice);
            Assert.True(read.IsReceiptPermissionBeforeInvoice);
        }

        [Fact]
        public void PaymentTerm_crud_keeps_a_single_default()
        {
            using var host = new ErpHost();
            var service = host.Get<IPaymentTermService>();
            var cash = new PaymentTermDto { Name = "Cash", Arabic_Name = "نقدي", IsDefault = true, IsActive = true, Audit = Audit };
            var credit = new PaymentTermDto { Name = "Credit", Arabic_Name = "آجل", IsActive = true, Audit = Audit };
            service.Save(cash);
            service.Save(credit);
            // Save fills in PaymentTermCode, which the later reads, edit and removal rely on.
            Assert.Equal("Credit", service.GetById(credit.PaymentTermCode.Value).Name);
            Assert.Equal(2, service.GetAll().Count);
            // An empty quick search still pages over both terms.
            Assert.Equal(2, service.GetAll(new QuickSearchDto()).Items.Count);

            credit.IsDefault = true;
            credit.Name = "Credit 30";
            // Passing the code makes this an edit, and making Credit default takes the flag from
            // Cash.
            service.Save(credit, credit.PaymentTermCode.Value);
            var list = service.GetList();
            // The expected order puts the now-default Credit 30 ahead of Cash.
            Assert.Equal(new[] { "Credit 30", "Cash" }, list.Select(p => p.Name));
            Assert.Single(list, p => p.IsDefault);

            service.Remove(cash.PaymentTermCode.Value);
            Assert.Single(service.GetAll());
            // Reading a removed term throws instead of returning null, with the shared
            // not-existing message.
            var error = Assert.Throws<CustomException>(() => service.GetById(cash.PaymentTermCode.Value));
            Assert.Equal(Models.ERP.Resource.GLCommonRes.NotExistdata, error.Message);
        }
    }
}
