/*
 * Tests the sales quotation service and holds the helpers that the other sales tests import
 * statically: Audit for the audit stamp every DTO needs, and Quotation for a one-line quotation of
 * item 1 at 2500 a unit. The tests show that the service recomputes line totals and stores a new
 * quotation with status 0 although Quotation posts 1. They also show that ChangeQuotationStatus
 * switches between 0 and 1, and that an approved quotation can't be edited.
 */
using BLL.ERP._IAppServices.SAL;
using DAL.ERP.Model.SAL;
using Models.ERP.Resource;
using Models.ERP.SAL;
using SharedKernel.Global.Dto;
using SST.Exceptions;

namespace ERP.Tests.SAL
{
    public class SalesQuotationTests
    {
        /// <summary>
        /// A getter, so each use builds a new stamp for user 1 dated now.
        /// </summary>
        internal static CreateModifyDto Audit => new() { CreatedBy = 1, CreationDate = DateTime.Now, ModifiedBy = 1, ModificationDate = DateTime.Now };

        /// <summary>
        /// The posted TotalPrice of 1 is not kept: the stored total is recomputed, 4 x 2500 = 10000
        /// by default.
        /// </summary>
        internal static SalesQuotationDto Quotation(SalesSeed s, decimal qty = 4) => new()
        {
            SalesQuotationDate = DateTime.Today, CustomerCode = s.Customer, PaymentTermCode = s.PaymentTerm, Status = 1, Audit = Audit,
            SalesQuotationDetails = [new() { ItemCardCode = s.Item1, ItemUnitCode = s.Unit1, Quantity = qty, UnitPrice = 2500, TotalPrice = 1 }]
        };

        [Fact]
        public void Quotations_are_saved_read_edited_removed()
        {
            using var host = new ErpHost();
            var s = new SalesSeed(host);
            var svc = host.Get<ISalesQuotationAppService>();
            var a = Quotation(s);
            svc.Save(a);
            // A second quotation, of 2 units, so the customer has two.
            svc.Save(Quotation(s, 2));
            var got = svc.GetById(a.SalesQuotationCode.Value);
            // Stored as 0 even though Quotation posts status 1.
            Assert.Equal(0, got.Status);
            Assert.Equal(10000, got.SalesQuotationDetails.Single().TotalPrice);
            Assert.Equal(2, svc.GetSalesQuotationsList(s.Customer, 0).Count);
            Assert.Equal(2, svc.SearchSalesQuotationsPaged(new SearchSalesQuotationModel()).TotalCount);
            Assert.Equal(2, svc.SearchSalesQuotations(new SearchSalesQuotationModel { SrchCustomerCode = s.Customer }).Count);
            var edit = Quotation(s, 5);
            edit.SalesQuotationCode = a.SalesQuotationCode; edit.Notes = "edited";
            svc = host.Next<ISalesQuotationAppService>();
            svc.Save(edit, a.SalesQuotationCode.Value);
            got = host.Next<ISalesQuotationAppService>().GetById(a.SalesQuotationCode.Value);
            Assert.Equal("edited", got.Notes);
            // After the edit, 5 x 2500 = 12500.
            Assert.Equal(12500, got.SalesQuotationDetails.Single().TotalPrice);
            svc = host.Next<ISalesQuotationAppService>();
            svc.Remove(a.SalesQuotationCode.Value);
            // With null as the second argument, the one remaining quotation is listed.
            Assert.Single(svc.GetSalesQuotationsList(s.Customer, null));
            // A quotation with no detail lines is refused.
            var ex = Assert.Throws<CustomException>(() => svc.Save(new SalesQuotationDto { CustomerCode = s.Customer, Audit = Audit, SalesQuotationDetails = [] }));
            Assert.Equal(SALCommonRes.SalesQuotationDetailsRequired, ex.Message);
        }

        [Fact]
        public void A_quotation_status_toggles_and_an_approved_one_cannot_be_edited()
        {
            using var host = new ErpHost();
            var s = new SalesSeed(host);
            var a = Quotation(s);
            host.Get<ISalesQuotationAppService>().Save(a);
            var code = a.SalesQuotationCode.Value;
            // The first call moves the status from 0 to 1.
            host.Next<ISalesQuotationAppService>().ChangeQuotationStatus(new SalesQuotationDto { SalesQuotationCode = code, Audit = Audit });
            var svc = host.Next<ISalesQuotationAppService>();
            Assert.Equal(1, svc.GetById(code).Status);
            // Filtering with 1 finds the approved quotation.
            Assert.Single(svc.GetSalesQuotationsList(s.Customer, 1));
            var ex = Assert.Throws<CustomException>(() => host.Next<ISalesQuotationAppService>().Save(Quotation(s), code));
            Assert.Equal(SALCommonRes.SalesQuotationNotEditable, ex.Message);
            // A second call moves the status back to 0.
            host.Next<ISalesQuotationAppService>().ChangeQuotationStatus(new SalesQuotationDto { SalesQuotationCode = code, Audit = Audit });
            Assert.Equal(0, host.Next<ISalesQuotationAppService>().GetById(code).Status);
        }
    }
}
