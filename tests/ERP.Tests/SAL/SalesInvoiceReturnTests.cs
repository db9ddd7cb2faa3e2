/*
 * Tests sales invoice returns against an invoice built by SalesInvoiceTests.Invoice. Audit and
 * Invoice come in through using static. The tests cover the return proposal, saved and draft
 * returns, their journals and the limit on returned quantity. They also cover editing and removing
 * a draft, approving a draft before it can get a journal, and the refund paid from the default
 * sales safe.
 */
using BLL.ERP._IAppServices.SAL;
using DAL.ERP.ApplicationContext;
using DAL.ERP.Model.SAL;
using Models.ERP.Resource;
using Models.ERP.SAL;
using SST.Exceptions;
using static ERP.Tests.SAL.SalesQuotationTests;
using static ERP.Tests.SAL.SalesInvoiceTests;

namespace ERP.Tests.SAL
{
    public class SalesInvoiceReturnTests
    {
        /// <summary>
        /// A return of qty boxes of Item1 at 25 each, from the main store. Status 1 is the default,
        /// while 0 makes a draft that later steps must approve.
        /// </summary>
        static SalesInvoiceReturnDto Return(SalesSeed s, int invoice, decimal qty, byte status = 1) => new()
        {
            SalesInvoiceCode = invoice, SalesInvoiceReturnDate = DateTime.Today, CurrencyCode = SalesSeed.Currency, ExchangeRate = 1, Status = status,
            DescriptionEn = "ret", DescriptionAr = "ret", Audit = Audit, SalesInvoiceReturnJournalHeaders = [],
            SalesInvoiceReturnDetails = [new() { StoreCode = s.Store, ItemCardCode = s.Item1, ItemUnitCode = s.Unit1, Quantity = qty, UnitPrice = 25 }]
        };

        [Fact]
        public void Returns_against_an_invoice_are_saved_posted_read_edited_removed()
        {
            using var host = new ErpHost();
            var s = new SalesSeed(host);
            var inv = Invoice(s);
            host.Get<ISalesInvoiceAppService>().Save(inv);
            var invoice = inv.SalesInvoiceCode.Value;
            // Before any return, the proposal offers the full quantities of the invoice lines: 4
            // and 1.
            var proposal = host.Next<ISalesInvoiceReturnAppService>().GetSalesInvoiceForReturn(invoice);
            Assert.Equal(new[] { 4m, 1m }, proposal.SalesInvoiceReturnDetails.Select(p => p.Quantity));

            var a = Return(s, invoice, 3);
            host.Next<ISalesInvoiceReturnAppService>().Save(a);
            // A draft return of one unit, which stays editable and removable.
            var b = Return(s, invoice, 1, 0);
            host.Next<ISalesInvoiceReturnAppService>().Save(b);
            var svc = host.Next<ISalesInvoiceReturnAppService>();
            var got = svc.GetById(a.SalesInvoiceReturnCode.Value);
            // 3 x 25 less the invoice's 10% = 67.5; tax on that net price, carried negative
            Assert.Equal((1, 67.5m, -9.45m, 1m, s.Customer), (got.SalesInvoiceReturnSerial, got.NetPrice, got.Tax1TypeValue, got.SalesInvoiceReturnDetails.Single().QuantityReturned, got.CustomerCode));
            Assert.Equal(3, svc.GetSalesInvoiceReturnDetails(a.SalesInvoiceReturnCode.Value).Single().Quantity);
            Assert.Equal(2, svc.SearchSalesInvoiceReturns(new SearchSalesInvoiceModel()).Count);
            var page = svc.SearchSalesInvoiceReturnsPaged(new SearchSalesInvoiceModel());
            Assert.Equal(2, page.TotalCount);
            // The paged row carries the journal written for return a.
            var journal = page.Items.Single(p => p.SalesInvoiceReturnCode == a.SalesInvoiceReturnCode).JournalHeaderCode;
            var footers = host.Get<InventoryContext>().JournalFooters.Where(p => p.JournalHeaderCode == journal).ToList();
            // The return account is debited with the net 67.5.
            Assert.Equal(67.5, footers.Single(p => p.AccountsChartCode == s.ReturnAcc).Debit);
            // The customer is credited with 67.5 plus 9.45 tax, which is 76.95, compared to 6
            // places because the amounts are doubles.
            Assert.Equal(76.95, footers.Single(p => p.AccountsChartCode == s.CustomerAcc).Credit.Value, 6);
            // The journal balances.
            Assert.Equal(footers.Sum(p => p.Debit ?? 0), footers.Sum(p => p.Credit ?? 0), 6);

            // only what is still unreturned may be returned: 4 invoiced, 3 returned by a
            var ex = Assert.Throws<CustomException>(() => host.Next<ISalesInvoiceReturnAppService>().Save(Return(s, invoice, 2)));
            // Returning 2 more is refused.
            Assert.Contains("exceeds", ex.Message);
            // Draft b is edited down to half a unit under its own code.
            var edit = Return(s, invoice, 0.5m, 0);
            edit.SalesInvoiceReturnCode = b.SalesInvoiceReturnCode;
            host.Next<ISalesInvoiceReturnAppService>().Save(edit, b.SalesInvoiceReturnCode.Value);
            Assert.Equal(0.5m, host.Next<ISalesInvoiceReturnAppService>().GetById(b.SalesInvoiceReturnCode.Value).SalesInvoiceReturnDetails.Single().Quantity);
            // Return a is not a draft, so an edit under its code is refused.
            ex = Assert.Throws<CustomException>(() => host.Next<ISalesInvoiceReturnAppService>().Save(Return(s, invoice, 0.5m, 0), a.SalesInvoiceReturnCode.Value));
            Assert.Equal(SALCommonRes.SalesInvoiceNotEditable, ex.Message);
            // Removing draft b leaves only a.
            host.Next<ISalesInvoiceReturnAppService>().Remove(b.SalesInvoiceReturnCode.Value);
            Assert.Single(host.Next<ISalesInvoiceReturnAppService>().SearchSalesInvoiceReturns(new SearchSalesInvoiceModel()));
        }
    

        [Fact]
        public void A_draft_return_is_approved_then_posted_as_a_draft_journal()
        {
            using var host = new ErpHost();
            var s = new SalesSeed(host);
            var inv = Invoice(s);
            host.Get<ISalesInvoiceAppService>().Save(inv);
            // Two units, saved as a draft.
            var r = Return(s, inv.SalesInvoiceCode.Value, 2, 0);
            host.Next<ISalesInvoiceReturnAppService>().Save(r);
            var code = new SalesInvoiceReturnDto { SalesInvoiceReturnCode = r.SalesInvoiceReturnCode, Audit = Audit };
            // A draft cannot get a journal until it is approved.
            var ex = Assert.Throws<CustomException>(() => host.Next<ISalesInvoiceReturnAppService>().SaveInvoiceReturnJournalHeader(code));
            Assert.Equal(SALCommonRes.SalesInvoiceReturnNotApproved, ex.Message);
            // Approval moves the status from 0 to 1.
            host.Next<ISalesInvoiceReturnAppService>().ChangeInvoiceReturnStatus(code);
            Assert.Equal(1, host.Next<ISalesInvoiceReturnAppService>().GetById(r.SalesInvoiceReturnCode.Value).Status);
            host.Next<ISalesInvoiceReturnAppService>().SaveInvoiceReturnJournalHeader(code);
            // A second journal is refused while the first is not cancelled.
            ex = Assert.Throws<CustomException>(() => host.Next<ISalesInvoiceReturnAppService>().SaveInvoiceReturnJournalHeader(code));
            Assert.Equal(SALCommonRes.SalesInvoiceReturnRelatedToUnCancelledJournalHeader, ex.Message);
            var row = host.Next<ISalesInvoiceReturnAppService>().SearchSalesInvoiceReturnsPaged(new SearchSalesInvoiceModel()).Items.Single();
            Assert.False(row.IsEditable);
            // 2 × 25 = 50, less the invoice's 10%, gives 45 debited to the return account.
            Assert.Equal(45, host.Get<InventoryContext>().JournalFooters.Single(p => p.JournalHeaderCode == row.JournalHeaderCode && p.AccountsChartCode == s.ReturnAcc).Debit);
            // a return's journal is written as a draft (status < 0), which the return cannot cancel
            ex = Assert.Throws<CustomException>(() => host.Next<ISalesInvoiceReturnAppService>().CancelInvoiceReturnJournalHeader(code));
            Assert.Equal(SALCommonRes.SalesInvoiceJournalHeaderNoToCancel, ex.Message);
        }
    

        [Fact]
        public void A_paid_return_refunds_from_the_default_sales_safe()
        {
            using var host = new ErpHost();
            var s = new SalesSeed(host);
            // Adds a sales safe and returns its code, which the refund below comes from.
            var safe = s.AddSalesSafe();
            var inv = Invoice(s);
            host.Get<ISalesInvoiceAppService>().Save(inv);
            // One unit nets 25 less 10%, or 22.5 before tax, so paying 30 exceeds it.
            var over = Return(s, inv.SalesInvoiceCode.Value, 1); over.PaidAmount = 30;
            var ex = Assert.Throws<CustomException>(() => host.Next<ISalesInvoiceReturnAppService>().Save(over));
            Assert.Equal(INVCommonRes.PaidAmountGreaterThanNetPrice, ex.Message);
            // Two units net 45, so paying 40 is within the limit.
            var r = Return(s, inv.SalesInvoiceCode.Value, 2); r.PaidAmount = 40;
            host.Next<ISalesInvoiceReturnAppService>().Save(r);
            var db = host.Get<InventoryContext>();
            var cash = db.CashTransactions.Single();
            // The refund is one cash transaction of 40, type code 2, from the seeded safe.
            Assert.Equal((safe, 40.0, 2), (cash.FromSafeCode.Value, (double)cash.Amount, cash.CashTransactionTypeCode));
            var journal = db.CashTransactionJournalHeaders.Single().JournalHeaderCode;
            // The safe's account is credited with the 40 paid out.
            Assert.Equal(40, db.JournalFooters.Single(p => p.JournalHeaderCode == journal && p.AccountsChartCode == s.SafeAcc).Credit);
        }
    }
}
