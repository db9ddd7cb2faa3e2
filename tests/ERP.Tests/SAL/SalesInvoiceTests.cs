/*
 * Exercises the sales invoice service end to end against a host built for each test. Each test
 * seeds master data with SalesSeed, saves invoices built by Invoice, and reads back totals,
 * journal footers, cash rows and error messages. Between steps the tests take services from a
 * fresh request scope through Next, so that reads come from stored rows and not from entities the
 * saving scope still tracks. The tests cover pricing with 14% tax, journals posted for approved
 * invoices, the draft-approve-post-cancel-remove order, receipts into the default sales safe, the
 * lock a store issue puts on a draft, and lines taken from a sales order.
 */
using BLL.ERP._IAppServices.SAL;
using DAL.ERP.ApplicationContext;
using DAL.ERP.Model.SAL;
using Models.ERP.Resource;
using Models.ERP.SAL;
using SST.Exceptions;
using static ERP.Tests.SAL.SalesQuotationTests;

namespace ERP.Tests.SAL
{
    public class SalesInvoiceTests
    {
        /// <summary>
        /// Builds a two-line invoice for the seeded customer in one store and unit. Status defaults
        /// to 1, and callers pass 0 for a draft. With the seed's 14% tax, line one is 4 x 25 = 100
        /// less 10% = 90, taxed to 102.6, and line two is 100, taxed to 114, for a net of 216.6
        /// that several tests check.
        /// </summary>
        internal static SalesInvoiceDto Invoice(SalesSeed s, byte status = 1) => new()
        {
            CustomerCode = s.Customer, CostCenterChartCode = s.CostCenter, PaymentTermCode = s.PaymentTerm, CurrencyCode = SalesSeed.Currency, SalesInvoiceDate = DateTime.Today, Status = status,
            DescriptionEn = "inv", DescriptionAr = "inv", Audit = Audit,
            SalesInvoiceDetails =
            [
                new() { StoreCode = s.Store, ItemCardCode = s.Item1, ItemUnitCode = s.Unit1, Quantity = 4, UnitPrice = 25, DiscountTypeCode = s.Discount, DiscountRate = 0.1m },
                new() { StoreCode = s.Store, ItemCardCode = s.Item2, ItemUnitCode = s.Unit1, Quantity = 1, UnitPrice = 100, DiscountTypeCode = s.Discount }
            ]
        };

        [Fact]
        public void Invoices_are_priced_taxed_posted_read_edited_removed()
        {
            using var host = new ErpHost();
            var s = new SalesSeed(host);
            var svc = host.Get<ISalesInvoiceAppService>();
            var a = Invoice(s);
            svc.Save(a);
            // A draft with exchange rate 2, saved through another scope; it is given serial 2
            // after a's serial 1.
            var b = Invoice(s, 0); b.ExchangeRate = 2;
            host.Next<ISalesInvoiceAppService>().Save(b);
            // Replaced by a fresh scope so GetById reads what was stored, not the entity a's save
            // left tracked.
            svc = host.Next<ISalesInvoiceAppService>();
            var got = svc.GetById(a.SalesInvoiceCode.Value);
            // lines: 4 x 25 less 10% = 90 and 100, taxed 14%: 102.6 + 114
            Assert.Equal((1, 190m, 10m, 26.6m, 216.6m), (got.SalesInvoiceSerial, got.TotalPrice, got.InvoiceItemsDiscountValue, got.Tax1TypeValue, got.NetPrice));
            Assert.Equal(new[] { 102.6m, 114m }, svc.GetSalesInvoiceDetails(a.SalesInvoiceCode.Value).Select(p => p.TotalPrice));
            Assert.Equal(2, svc.GetById(b.SalesInvoiceCode.Value).SalesInvoiceSerial);
            Assert.Equal(2m, svc.GetById(b.SalesInvoiceCode.Value).ExchangeRate);
            // Of this customer's two invoices only one comes back with 0 as the second argument,
            // while the customer search below returns both.
            Assert.Single(svc.GetSalesInvoices(s.Customer, 0));
            Assert.Equal(2, svc.SearchSalesInvoices(new SearchSalesInvoiceModel { SrchCustomerCode = s.Customer }).Count);
            var page = svc.SearchSalesInvoicesPaged(new SearchSalesInvoiceModel());
            Assert.Equal(2, page.TotalCount);
            // Invoice a was saved with status 1 and carries a journal header code, and it is
            // reported as not editable.
            var posted = page.Items.Single(p => p.SalesInvoiceCode == a.SalesInvoiceCode);
            Assert.False(posted.IsEditable);

            // the journal: sales credited per line, tax credited, customer debited with the balance
            var footers = host.Get<InventoryContext>().JournalFooters.Where(p => p.JournalHeaderCode == posted.JournalHeaderCode).ToList();
            // Credits are ordered by line number: 90 and 100 for the two item lines, then 26.6 for
            // tax, then the customer line with no credit. Values are rounded to 2 places because
            // the columns are doubles.
            Assert.Equal(new double?[] { 90, 100, 26.6, null }, footers.OrderBy(p => p.LineNumber).Select(p => p.Credit is double c ? Math.Round(c, 2) : (double?)null));
            // The customer's debit of 216.6 equals 90 + 100 + 26.6, so the journal balances.
            Assert.Equal(216.6, Math.Round(footers.Single(p => p.AccountsChartCode == s.CustomerAcc).Debit.Value, 2));

            var edit = Invoice(s, 0);
            // Edits draft b under its own code with status 0 and an empty journal header list.
            edit.SalesInvoiceCode = b.SalesInvoiceCode; edit.DescriptionEn = "edited"; edit.SalesInvoiceJournalHeaders = [];
            host.Next<ISalesInvoiceAppService>().Save(edit, b.SalesInvoiceCode.Value);
            Assert.Equal("edited", host.Next<ISalesInvoiceAppService>().GetById(b.SalesInvoiceCode.Value).DescriptionEn);
            // Saving over approved invoice a, which has a journal, is refused.
            var ex = Assert.Throws<CustomException>(() => host.Next<ISalesInvoiceAppService>().Save(Invoice(s, 0), a.SalesInvoiceCode.Value));
            Assert.Equal(SALCommonRes.SalesInvoiceNotEditable, ex.Message);
            // Invoice a still has an uncancelled journal, so removing it is refused; b has no
            // journal and is removed, which leaves one invoice.
            ex = Assert.Throws<CustomException>(() => host.Next<ISalesInvoiceAppService>().Remove(a.SalesInvoiceCode.Value));
            Assert.Equal(SALCommonRes.SalesInvoiceRelatedToUnCancelledJournalHeader, ex.Message);
            host.Next<ISalesInvoiceAppService>().Remove(b.SalesInvoiceCode.Value);
            Assert.Single(host.Next<ISalesInvoiceAppService>().SearchSalesInvoices(new SearchSalesInvoiceModel()));
            // A paid amount needs a default sales safe, and this test never calls AddSalesSafe.
            var paid = Invoice(s); paid.PaidAmount = 10;
            ex = Assert.Throws<CustomException>(() => host.Next<ISalesInvoiceAppService>().Save(paid));
            Assert.Equal(SALCommonRes.SafeDefaultSalesNotExist, ex.Message);
            // a draft may be saved without lines
            var empty = Invoice(s, 0); empty.SalesInvoiceDetails = [];
            host.Next<ISalesInvoiceAppService>().Save(empty);
            Assert.Empty(host.Next<ISalesInvoiceAppService>().GetSalesInvoiceDetails(empty.SalesInvoiceCode.Value));
        }
    

        [Fact]
        public void A_draft_is_approved_posted_and_its_journal_cancelled_before_removal()
        {
            using var host = new ErpHost();
            var s = new SalesSeed(host);
            var d = Invoice(s, 0);
            host.Get<ISalesInvoiceAppService>().Save(d);
            // Only the code and audit are set; the status and journal calls below are given
            // nothing else.
            var code = new SalesInvoiceDto { SalesInvoiceCode = d.SalesInvoiceCode, Audit = Audit };
            // A journal can't be posted while the invoice is still a draft.
            var ex = Assert.Throws<CustomException>(() => host.Next<ISalesInvoiceAppService>().SaveInvoiceJournalHeader(code));
            Assert.Equal(SALCommonRes.SalesInvoiceNotApproved, ex.Message);
            host.Next<ISalesInvoiceAppService>().ChangeInvoiceStatus(code);
            Assert.Equal(1, host.Next<ISalesInvoiceAppService>().GetById(d.SalesInvoiceCode.Value).Status);
            // Cancelling is refused while no journal has been posted yet.
            ex = Assert.Throws<CustomException>(() => host.Next<ISalesInvoiceAppService>().CancelInvoiceJournalHeader(code));
            Assert.Equal(SALCommonRes.SalesInvoiceJournalHeaderCreateFirst, ex.Message);
            host.Next<ISalesInvoiceAppService>().SaveInvoiceJournalHeader(code);
            // A second post is refused while the first journal stands.
            ex = Assert.Throws<CustomException>(() => host.Next<ISalesInvoiceAppService>().SaveInvoiceJournalHeader(code));
            Assert.Equal(SALCommonRes.SalesInvoiceRelatedToUnCancelledJournalHeader, ex.Message);
            var journal = host.Next<ISalesInvoiceAppService>().SearchSalesInvoicesPaged(new SearchSalesInvoiceModel()).Items.Single().JournalHeaderCode;
            // The debits total 216.6, the same as the credits 90 + 100 + 26.6.
            Assert.Equal(216.6, Math.Round(host.Get<InventoryContext>().JournalFooters.Where(p => p.JournalHeaderCode == journal).Sum(p => p.Debit ?? 0), 2));
            ex = Assert.Throws<CustomException>(() => host.Next<ISalesInvoiceAppService>().Remove(d.SalesInvoiceCode.Value));
            Assert.Equal(SALCommonRes.SalesInvoiceRelatedToUnCancelledJournalHeader, ex.Message);
            // Cancelling the journal makes the invoice editable again and lets the removal below
            // go through.
            host.Next<ISalesInvoiceAppService>().CancelInvoiceJournalHeader(code);
            Assert.True(host.Next<ISalesInvoiceAppService>().SearchSalesInvoicesPaged(new SearchSalesInvoiceModel()).Items.Single().IsEditable);
            host.Next<ISalesInvoiceAppService>().Remove(d.SalesInvoiceCode.Value);
            Assert.Empty(host.Next<ISalesInvoiceAppService>().SearchSalesInvoices(new SearchSalesInvoiceModel()));
        }

        [Fact]
        public void A_paid_invoice_records_a_receipt_into_the_default_sales_safe()
        {
            using var host = new ErpHost();
            var s = new SalesSeed(host);
            // The code of the safe marked as the default for sales.
            var safe = s.AddSalesSafe();
            // 300 is more than the net of 216.6, so the save is refused.
            var over = Invoice(s); over.PaidAmount = 300;
            var ex = Assert.Throws<CustomException>(() => host.Get<ISalesInvoiceAppService>().Save(over));
            Assert.Equal(INVCommonRes.PaidAmountGreaterThanNetPrice, ex.Message);
            var paid = Invoice(s); paid.PaidAmount = 200;
            host.Next<ISalesInvoiceAppService>().Save(paid);
            var db = host.Get<InventoryContext>();
            var link = db.CashTransactionInvoiceReturns.Single();
            // The link's remaining amount is 216.6 - 200 = 16.6.
            Assert.Equal((paid.SalesInvoiceCode, 200m, 16.6m), (link.SalesInvoiceCode, link.Amount, link.RemainingAmount));
            var cash = db.CashTransactions.Single();
            // The receipt's cash transaction goes into the default sales safe.
            Assert.Equal((safe, 200.0), (cash.ToSafeCode.Value, (double)cash.Amount));
            var receipt = db.CashTransactionJournalHeaders.Single().JournalHeaderCode;
            // The receipt's journal debits the safe's account with the 200 paid.
            Assert.Equal(200, db.JournalFooters.Single(p => p.JournalHeaderCode == receipt && p.AccountsChartCode == s.SafeAcc).Debit);
            // unpaid balances as the first receipt sees them: its own payment is left out, the other receipt's counts
            var second = Invoice(s); second.PaidAmount = 200;
            host.Next<ISalesInvoiceAppService>().Save(second);
            // Asks for unpaid invoices as seen from the first receipt, passing its cash
            // transaction code.
            var unpaid = host.Next<ISalesInvoiceAppService>().GetCustomerUnPaidInvoices(cash.CashTransactionCode);
            Assert.Equal(new[] { (216.6m, 0m), (16.6m, 200m) }, unpaid.Select(p => (p.Amount, p.PaidAmount)));
        }

        [Fact]
        public void A_draft_already_issued_from_store_cannot_be_approved()
        {
            using var host = new ErpHost();
            var s = new SalesSeed(host);
            var d = Invoice(s, 0);
            host.Get<ISalesInvoiceAppService>().Save(d);
            // Records an issue of 3 of item 1 from the store against the draft.
            s.Issue(invoice: d.SalesInvoiceCode);
            var ex = Assert.Throws<CustomException>(() => host.Next<ISalesInvoiceAppService>().ChangeInvoiceStatus(new SalesInvoiceDto { SalesInvoiceCode = d.SalesInvoiceCode, Audit = Audit }));
            Assert.Equal(SALCommonRes.SalesInvoiceHasStoreTransactions, ex.Message);
            // Saving the draft's code with status 1 is another way to approve it, and it is
            // refused for the same reason.
            var approve = Invoice(s); approve.SalesInvoiceCode = d.SalesInvoiceCode; approve.SalesInvoiceJournalHeaders = [];
            ex = Assert.Throws<CustomException>(() => host.Next<ISalesInvoiceAppService>().Save(approve, d.SalesInvoiceCode.Value));
            Assert.Equal(SALCommonRes.SalesInvoiceHasStoreTransactions, ex.Message);
        }

        [Fact]
        public void An_invoice_from_an_order_takes_the_order_lines()
        {
            using var host = new ErpHost();
            var s = new SalesSeed(host);
            var order = SalesOrderTests.SavedOrder(host, s);
            // A price list that prices item 1 in unit 1 at 2500.
            var list = new PriceListDto { Name = "Retail", Arabic_Name = "R", Audit = Audit, PriceListDetails = [new() { ItemCardCode = s.Item1, ItemUnitCode = s.Unit1, Price = 2500 }] };
            host.Next<IPriceListAppService>().Save(list);
            var inv = Invoice(s);
            inv.SalesOrderCode = order; inv.PriceListCode = list.PriceListCode;
            // The posted unit price of 1 is not kept; the line takes 2500 from the order.
            inv.SalesInvoiceDetails = [new() { StoreCode = s.Store, ItemCardCode = s.Item1, ItemUnitCode = s.Unit1, Quantity = 4, UnitPrice = 1, DiscountTypeCode = s.Discount, UnitDiscountValue = 500 }];
            host.Next<ISalesInvoiceAppService>().Save(inv);
            var line = host.Next<ISalesInvoiceAppService>().GetSalesInvoiceDetails(inv.SalesInvoiceCode.Value).Single();
            // order line 4 x 2500, the posted line's discount of 500 a unit: 8000 + 14% tax
            Assert.Equal((2500m, 10000m, 2000m, 9120m), (line.UnitPrice, line.QuantityPrice, line.QuantityDiscountValue, line.TotalPrice));
            // The one order now has an invoice, so the list of orders without invoices is empty.
            Assert.Empty(host.Next<ISalesOrderAppService>().GetSalesOrderWithoutInvoices(0));
            Assert.Equal("Retail", host.Next<ISalesInvoiceAppService>().GetById(inv.SalesInvoiceCode.Value).PriceList.Name);
            // a posted quantity other than the order's still takes the order line of that item
            inv.SalesInvoiceCode = null; inv.SalesInvoiceDetails = [new() { StoreCode = s.Store, ItemCardCode = s.Item1, ItemUnitCode = s.Unit1, Quantity = 3, UnitPrice = 1, DiscountTypeCode = s.Discount }];
            host.Next<ISalesInvoiceAppService>().Save(inv);
            Assert.Equal(4m, host.Next<ISalesInvoiceAppService>().GetSalesInvoiceDetails(inv.SalesInvoiceCode.Value).Single().Quantity);
        }
    }
}
