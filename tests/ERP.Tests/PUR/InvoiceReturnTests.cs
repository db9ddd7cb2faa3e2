/*
 * Drives purchase returns against one approved two-unit invoice through their life. It covers the
 * quantity left to return, serial numbering, reading and searching, removal, and editing into
 * approval with its journal. It also covers the lock on approved returns and posting a journal
 * separately after a status change. Services and the context are taken again through
 * Seed.NextRequest between steps. Journal headers are counted across the whole context, so the
 * invoice's own posting counts as one of them.
 */
using BLL.ERP._IAppServices.PUR;
using DAL.ERP.ApplicationContext;
using DAL.ERP.Model.PUR;
using Models.ERP.PUR;
using Models.ERP.Resource;
using SharedKernel.Global.Dto;
using SST.Exceptions;

namespace ERP.Tests.PUR
{
    public class InvoiceReturnTests
    {
        /// <summary>
        /// Builds a one-line return of the invoice's first line for the given quantity and status,
        /// at unit price 50, with an empty journal list.
        /// </summary>
        static PurchasesInvoiceReturnDto Return(Seed seed, PurchasesInvoiceDto invoice, byte status, decimal quantity) => new()
        {
            PurchasesInvoiceCode = invoice.PurchasesInvoiceCode.Value, SupplierCode = seed.Supplier, CurrencyCode = Seed.Currency, ExchangeRate = 1, PurchasesInvoiceReturnDate = DateTime.Today,
            Status = status, StatusDate = DateTime.Today, StatusBy = 3, DescriptionEn = "ret", Audit = new CreateModifyDto { CreatedBy = 3, CreationDate = DateTime.Today }, PurchasesInvoiceReturnJournalHeaders = [],
            PurchasesInvoiceReturnDetails = [new() { PurchasesInvoiceDetailCode = invoice.PurchasesInvoiceDetails[0].PurchasesInvoiceDetailCode.Value, StoreCode = seed.Store, ItemCardCode = seed.Item, ItemUnitCode = seed.Unit, Quantity = quantity, Count = quantity, UnitPrice = 50 }],
        };

        [Fact]
        public void Returns_against_an_invoice_are_saved_counted_and_posted()
        {
            using var host = new ErpHost();
            var (seed, term, _) = InvoiceTests.Setup(host);
            var invoice = InvoiceTests.Invoice(seed, term, 1);
            host.Get<IPurchasesInvoiceAppService>().Save(invoice);
            // The invoice is read back so its line carries the detail code the return points at.
            invoice = Seed.NextRequest<IPurchasesInvoiceAppService>(host).GetById(invoice.PurchasesInvoiceCode.Value);

            var service = Seed.NextRequest<IPurchasesInvoiceReturnAppService>(host);
            // Before any return, the whole invoiced quantity of 2 is open for return.
            Assert.Equal(2, service.GetPurchasesInvoiceForReturn(invoice.PurchasesInvoiceCode.Value).PurchasesInvoiceReturnDetails.Single().Quantity);
            var first = Return(seed, invoice, 0, 1);
            var second = Return(seed, invoice, 0, 1);
            service.Save(first);
            service.Save(second);
            // Returns are numbered in save order, starting at 1.
            Assert.Equal((1, 2), (first.PurchasesInvoiceReturnSerial, second.PurchasesInvoiceReturnSerial));

            service = Seed.NextRequest<IPurchasesInvoiceReturnAppService>(host);
            // 1 x (50 - 5 unit discount of the invoice line)
            Assert.Equal(45m, service.GetById(first.PurchasesInvoiceReturnCode.Value).NetPrice);
            Assert.Equal(2, service.SearchPurchasesInvoiceReturns(new SearchPurchasesInvoiceModel()).Count);
            Assert.Equal(2, service.SearchPurchasesInvoiceReturnsPaged(new SearchPurchasesInvoiceModel()).Items.Count);
            var forReturn = service.GetPurchasesInvoiceForReturn(invoice.PurchasesInvoiceCode.Value).PurchasesInvoiceReturnDetails.Single();
            // Two returns of 1 each use up the 2 invoiced, leaving 0 to return.
            Assert.Equal((2m, 2m, 0m), (forReturn.QuantityInvoiced, forReturn.QuantityReturned, forReturn.Quantity));

            service.Remove(second.PurchasesInvoiceReturnCode.Value);
            var gone = Assert.Throws<CustomException>(() => service.GetById(second.PurchasesInvoiceReturnCode.Value));
            Assert.Equal(INVCommonRes.NotExistData, gone.Message);

            service = Seed.NextRequest<IPurchasesInvoiceReturnAppService>(host);
            // Re-saving the first return under its own code with status 1 approves it.
            service.Save(Return(seed, invoice, 1, 1).With(r => r.PurchasesInvoiceReturnCode = first.PurchasesInvoiceReturnCode), first.PurchasesInvoiceReturnCode.Value);
            var headers = host.Get<InventoryContext>().JournalHeaders.ToList();
            // One header belongs to the approved invoice and one to the approved return, and each
            // balances.
            Assert.Equal(2, headers.Count);
            Assert.All(headers, h => Assert.Equal(h.EqTotalDebit, h.EqTotalCredit, 4));
            // Once approved, the return is refused any further edit.
            var locked = Assert.Throws<CustomException>(() => Seed.NextRequest<IPurchasesInvoiceReturnAppService>(host).Save(Return(seed, invoice, 0, 1), first.PurchasesInvoiceReturnCode.Value));
            Assert.Equal(INVCommonRes.PurchasesInvoiceNotEditable, locked.Message);

            // Approval by status change posts nothing; the journal is posted on its own.
            var third = Return(seed, invoice, 0, 1);
            Seed.NextRequest<IPurchasesInvoiceReturnAppService>(host).Save(third);
            // The journal and status calls below get a modification audit in place of the creation
            // one.
            third.Audit = new CreateModifyDto { ModifiedBy = 4, ModificationDate = DateTime.Today };
            var notApproved = Assert.Throws<CustomException>(() => Seed.NextRequest<IPurchasesInvoiceReturnAppService>(host).SaveInvoiceReturnJournalHeader(third));
            Assert.Equal(INVCommonRes.PurchasesInvoiceReturnNotApproved, notApproved.Message);
            Seed.NextRequest<IPurchasesInvoiceReturnAppService>(host).ChangeInvoiceReturnStatus(third);
            Assert.Equal(1, Seed.NextRequest<IPurchasesInvoiceReturnAppService>(host).GetById(third.PurchasesInvoiceReturnCode.Value).Status);
            // Approval through ChangeInvoiceReturnStatus left the header count at 2.
            Assert.Equal(2, Seed.NextRequest<InventoryContext>(host).JournalHeaders.Count());
            Seed.NextRequest<IPurchasesInvoiceReturnAppService>(host).SaveInvoiceReturnJournalHeader(third);
            var again = Assert.Throws<CustomException>(() => Seed.NextRequest<IPurchasesInvoiceReturnAppService>(host).SaveInvoiceReturnJournalHeader(third));
            // A second posting is refused while the first header is not cancelled.
            Assert.Equal(INVCommonRes.PurchasesInvoiceReturnRelatedToUnCancelledJournalHeader, again.Message);
            var posted = Seed.NextRequest<InventoryContext>(host).JournalHeaders.OrderBy(h => h.JournalHeaderCode).ToList();
            Assert.Equal(3, posted.Count);
            Assert.Equal(posted[2].EqTotalDebit, posted[2].EqTotalCredit, 4);
        }
    }
}
