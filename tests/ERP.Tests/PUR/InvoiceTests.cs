/*
 * Covers purchase invoices: saving, reading, searching, editing and removing pending ones, and
 * posting and locking approved ones. It also covers toggling status and posting or cancelling
 * journals around store-transaction checks, and paid amounts that need a default safe and create a
 * voucher. Setup and Invoice are shared builders, also used by the return tests. Every invoice
 * they make has one line of 2 units at 50 less a unit discount of 5, taxed at 14%. Most calls
 * after a save take the service again through Seed.NextRequest.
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
    public class InvoiceTests
    {
        /// <summary>
        /// Each access builds a new audit object, so no two documents share one.
        /// </summary>
        static CreateModifyDto Audit => new() { CreatedBy = 3, CreationDate = DateTime.Today };

        /// <summary>Seeds the masters, a 14% purchasing tax, one payment term and one extra cost, with purchasing posted to accounts.</summary>
        internal static (Seed seed, int term, int cost) Setup(ErpHost host)
        {
            var seed = new Seed(host);
            seed.Config("Pur_IsIntegratedWithAccounting", "true");
            host.Get<IPurchasesSettingService>().Save(new PurchasesSettingDto { TaxColumnsCountInPurchasesInvoice = 1, FinancialBranchCode = seed.Branch, InvoiceDiscountAccountsChartCode = seed.Account, Audit = Audit });
            var term = new PaymentTermDto { Name = "Cash", Arabic_Name = "Cash", IsActive = true, Audit = Audit };
            host.Get<IPaymentTermService>().Save(term);
            var cost = new PurchasesCostDto { Name = "Freight", Arabic_Name = "Freight", AccountsChartCode = seed.Account, IsActive = true, Audit = Audit };
            host.Get<IPurchasesCostService>().Save(cost);
            // Codes are read from the DTOs after Save, which fills them in.
            return (seed, term.PaymentTermCode.Value, cost.PurchasesCostCode.Value);
        }

        /// <summary>
        /// freight goes to the line's AdditionalCosts and discount to the invoice-level discount,
        /// so tests can make the line costs match or differ from the invoice costs.
        /// </summary>
        internal static PurchasesInvoiceDto Invoice(Seed seed, int term, byte status, decimal freight = 0, decimal discount = 0) => new()
        {
            SupplierCode = seed.Supplier, PaymentTermCode = term, CostCenterChartCode = seed.CostCenter, CurrencyCode = Seed.Currency, PurchasesInvoiceDate = DateTime.Today,
            Status = status, StatusDate = DateTime.Today, StatusBy = 3, InvoiceDiscountValue = discount, DescriptionEn = "inv", Audit = Audit,
            PurchasesInvoiceDetails = [new() { StoreCode = seed.Store, ItemCardCode = seed.Item, ItemUnitCode = seed.Unit, Quantity = 2, Count = 2, UnitPrice = 50, UnitDiscountValue = 5, AdditionalCosts = freight }],
        };

        [Fact]
        public void Pending_invoice_is_saved_read_edited_and_removed()
        {
            using var host = new ErpHost();
            var (seed, term, _) = Setup(host);
            var service = host.Get<IPurchasesInvoiceAppService>();
            // Both pending invoices get serials in save order.
            var first = Invoice(seed, term, 0);
            // With changes the fresh invoice in place and returns it, so the builder stays
            // reusable while one field differs.
            var second = Invoice(seed, term, 0).With(i => i.ExchangeRate = 2);
            service.Save(first);
            service.Save(second);
            Assert.Equal((1, 2), (first.PurchasesInvoiceSerial, second.PurchasesInvoiceSerial));
            // After serials 1 and 2, the next free serial is 3.
            Assert.Equal(3, service.GetPurchasesInvoiceSerial());

            var read = service.GetById(first.PurchasesInvoiceCode.Value);
            // 2 x (50 - 5) = 90, plus 14% tax 12.6
            Assert.Equal((90m, 102.6m, 12.6m), (read.TotalPrice, read.NetPrice, read.Tax1TypeValue));
            Assert.Equal(seed.CostCenter, service.GetPurchasesInvoiceDetails(first.PurchasesInvoiceCode.Value).Single().CostCenterChartCode);
            Assert.Equal(2, service.SearchPurchasesInvoices(new SearchPurchasesInvoiceModel()).Count);
            var page = Seed.NextRequest<IPurchasesInvoiceAppService>(host).SearchPurchasesInvoicesPaged(new SearchPurchasesInvoiceModel());
            Assert.Equal(2, page.Items.Count);
            // Pending invoices list as editable, and the approved test below checks the opposite.
            Assert.All(page.Items, p => Assert.True(p.IsEditable));
            Assert.Equal(2, service.GetPurchasesInvoices(seed.Supplier, 0).Count);
            Assert.Equal(2, service.GetById(second.PurchasesInvoiceCode.Value).ExchangeRate);

            service = Seed.NextRequest<IPurchasesInvoiceAppService>(host);
            // The client sends the lines by code, without their display objects, and an empty journal list.
            var edit = Invoice(seed, term, 0, discount: 2.6m).With(i => { i.PurchasesInvoiceCode = first.PurchasesInvoiceCode; i.PurchasesInvoiceJournalHeaders = []; });
            // The detail code ties the sent line to the stored one.
            edit.PurchasesInvoiceDetails[0].PurchasesInvoiceDetailCode = read.PurchasesInvoiceDetails[0].PurchasesInvoiceDetailCode;
            service.Save(edit, first.PurchasesInvoiceCode.Value);
            // 102.6 less the 2.6 discount gives 100.
            Assert.Equal(100m, service.GetById(first.PurchasesInvoiceCode.Value).NetPrice);

            Seed.NextRequest<IPurchasesInvoiceAppService>(host).Remove(second.PurchasesInvoiceCode.Value);
            var gone = Assert.Throws<CustomException>(() => service.GetById(second.PurchasesInvoiceCode.Value));
            Assert.Equal(INVCommonRes.NotExistData, gone.Message);
        }

        [Fact]
        public void Approved_invoice_posts_a_balanced_journal_and_locks()
        {
            using var host = new ErpHost();
            var (seed, term, cost) = Setup(host);
            var service = host.Get<IPurchasesInvoiceAppService>();

            // The line carries 4 of additional cost while the invoice lists 5, and this mismatch
            // is refused.
            var unevenCosts = Invoice(seed, term, 1, freight: 4);
            unevenCosts.PurchasesInvoicePurchasesCosts = [new() { PurchasesCostCode = cost, Amount = 5 }];
            var error = Assert.Throws<CustomException>(() => service.Save(unevenCosts));
            Assert.Equal(INVCommonRes.PurchasesInvoiceTotalAdditionalCostsDistributionNotValid, error.Message);

            var invoice = Invoice(seed, term, 1, freight: 5, discount: 10);
            invoice.PurchasesInvoicePurchasesCosts = [new() { PurchasesCostCode = cost, Amount = 5 }];
            service.Save(invoice);
            var read = service.GetById(invoice.PurchasesInvoiceCode.Value);
            // lines 90 + 5 costs + 12.6 tax = 107.6, less 10 discount
            Assert.Equal((97.6m, 5m), (read.NetPrice, read.TotalAdditionalCosts));
            // The approved save alone posts one header, in status 0 for the seeded financial year.
            var header = host.Get<InventoryContext>().JournalHeaders.Single();
            Assert.Equal((0, seed.Year), (header.JournalStatus, header.FinancialYearCode));
            Assert.Equal(header.EqTotalDebit, header.EqTotalCredit);
            // The debit side is 107.6, the total before the 10 invoice discount.
            Assert.Equal(107.6, header.EqTotalDebit, 4);
            Assert.False(Seed.NextRequest<IPurchasesInvoiceAppService>(host).SearchPurchasesInvoicesPaged(new SearchPurchasesInvoiceModel()).Items.Single().IsEditable);

            // Once approved, an edit back to pending is refused.
            var locked = Assert.Throws<CustomException>(() => Seed.NextRequest<IPurchasesInvoiceAppService>(host).Save(Invoice(seed, term, 0).With(i => i.PurchasesInvoiceCode = invoice.PurchasesInvoiceCode), invoice.PurchasesInvoiceCode.Value));
            Assert.Equal(INVCommonRes.PurchasesInvoiceNotEditable, locked.Message);
        }
    }

    /// <summary>
    /// Walks the approval and journal actions one at a time on two pending invoices, one of which
    /// has a store transaction against it.
    /// </summary>
    public class InvoicePostingTests
    {
        [Fact]
        public void Status_change_posting_cancelling_and_store_transaction_checks()
        {
            using var host = new ErpHost();
            var (seed, term, _) = InvoiceTests.Setup(host);
            var a = InvoiceTests.Invoice(seed, term, 0);
            var b = InvoiceTests.Invoice(seed, term, 0);
            host.Get<IPurchasesInvoiceAppService>().Save(a);
            host.Get<IPurchasesInvoiceAppService>().Save(b);
            seed.StoreTransaction(b.PurchasesInvoiceCode, null);
            // Each call gets the service anew through Seed.NextRequest.
            IPurchasesInvoiceAppService Next() => Seed.NextRequest<IPurchasesInvoiceAppService>(host);
            var audit = new CreateModifyDto { ModifiedBy = 4, ModificationDate = DateTime.Today };

            // Invoice b has a store transaction, so its status change is refused.
            var received = Assert.Throws<CustomException>(() => Next().ChangeInvoiceStatus(new PurchasesInvoiceDto { PurchasesInvoiceCode = b.PurchasesInvoiceCode, Audit = audit }));
            Assert.Equal(INVCommonRes.PurchasesInvoiceHasStoreTransactions, received.Message);
            var notApproved = Assert.Throws<CustomException>(() => Next().SaveInvoiceJournalHeader(b));
            Assert.Equal(INVCommonRes.PurchasesInvoiceNotApproved, notApproved.Message);

            // The call carries only the code and audit, and the approver recorded is ModifiedBy 4.
            Next().ChangeInvoiceStatus(new PurchasesInvoiceDto { PurchasesInvoiceCode = a.PurchasesInvoiceCode, Audit = audit });
            Assert.Equal(((byte)1, 4), (Next().GetById(a.PurchasesInvoiceCode.Value).Status, Next().GetById(a.PurchasesInvoiceCode.Value).StatusBy));
            // With sets a.Audit in place, so the later calls on a also carry this audit.
            // Cancelling before any posting is refused.
            var none = Assert.Throws<CustomException>(() => Next().CancelInvoiceJournalHeader(a.With(i => i.Audit = audit)));
            Assert.Equal(INVCommonRes.PurchasesInvoiceJournalHeaderCreateFirst, none.Message);

            // Status was changed to 1 above, so the journal can now be posted once.
            Next().SaveInvoiceJournalHeader(a);
            var again = Assert.Throws<CustomException>(() => Next().SaveInvoiceJournalHeader(a));
            Assert.Equal(INVCommonRes.PurchasesInvoiceRelatedToUnCancelledJournalHeader, again.Message);
            var db = Seed.NextRequest<InventoryContext>(host);
            // The credit side totals 107.6 - 5 = 102.6, the invoice's net price.
            Assert.Equal(107.6 - 5, db.JournalHeaders.Single().EqTotalCredit, 4);
            // A posted, uncancelled journal blocks removal.
            var blocked = Assert.Throws<CustomException>(() => Next().Remove(a.PurchasesInvoiceCode.Value));
            Assert.Equal(INVCommonRes.PurchasesInvoiceRelatedToUnCancelledJournalHeader, blocked.Message);

            Next().CancelInvoiceJournalHeader(a);
            // Cancelling keeps the header but sets its JournalStatus to -2.
            Assert.Equal(-2, Seed.NextRequest<InventoryContext>(host).JournalHeaders.Single().JournalStatus);
            var twice = Assert.Throws<CustomException>(() => Next().CancelInvoiceJournalHeader(a));
            Assert.Equal(INVCommonRes.PurchasesInvoiceJournalHeaderNoToCancel, twice.Message);

            // The same status call now returns the invoice to status 0, which lets the removal
            // below go through.
            Next().ChangeInvoiceStatus(new PurchasesInvoiceDto { PurchasesInvoiceCode = a.PurchasesInvoiceCode, Audit = audit });
            Assert.Equal(0, Next().GetById(a.PurchasesInvoiceCode.Value).Status);
            Next().Remove(a.PurchasesInvoiceCode.Value);
            // Only invoice b is left.
            Assert.Single(Next().SearchPurchasesInvoices(new SearchPurchasesInvoiceModel()));
        }
    }

    /// <summary>
    /// Checks paid amounts on an approved invoice with a net price of 102.6. Payment is refused
    /// without a default purchases safe and above the net price, and a valid amount is linked to a
    /// cash transaction with its own journal.
    /// </summary>
    public class InvoicePaymentTests
    {
        [Fact]
        public void Paid_amount_needs_a_default_safe_stays_within_net_price_and_makes_a_voucher()
        {
            using var host = new ErpHost();
            var (seed, term, _) = InvoiceTests.Setup(host);
            IPurchasesInvoiceAppService Next() => Seed.NextRequest<IPurchasesInvoiceAppService>(host);

            // No safe flagged IsDefaultPurchases exists yet.
            var noSafe = Assert.Throws<CustomException>(() => Next().Save(InvoiceTests.Invoice(seed, term, 1).With(i => i.PaidAmount = 50)));
            Assert.Equal(INVCommonRes.SafeDefaultPurchasesNotExist, noSafe.Message);
            // Seeds the cash transaction type, reason and default purchases safe that the voucher
            // needs.
            seed.Insert("CashTransactionTypes", new { CashTransactionTypeCode = 2, Name = "Voucher", Arabic_Name = "Voucher", EffectTypeCode = 2 });
            seed.Insert("CashTransReasons", new { CashTransReasonCode = 3, Name = "Payment", Arabic_Name = "Payment" });
            seed.Insert("Safes", new { Name = "Safe", Arabic_Name = "Safe", AccountsChartCode = seed.Account, CurrencyCode = (int)Seed.Currency, IsDefaultPurchases = 1 });
            // 103 exceeds the 102.6 net price.
            var tooMuch = Assert.Throws<CustomException>(() => Next().Save(InvoiceTests.Invoice(seed, term, 1).With(i => i.PaidAmount = 103)));
            Assert.Equal(INVCommonRes.PaidAmountGreaterThanNetPrice, tooMuch.Message);

            // The voucher journal writes its person lines in currency code 0.
            seed.Insert("Currencies", new { CurrencyCode = 0, Name = "none", Arabic_Name = "none" });

            var invoice = InvoiceTests.Invoice(seed, term, 1).With(i => i.PaidAmount = 50);
            Next().Save(invoice);
            var db = Seed.NextRequest<InventoryContext>(host);
            // Single: only this paid invoice creates a link.
            var link = db.CashTransactionInvoiceReturns.Single();
            // Of 102.6, 50 is paid and 52.6 remains.
            Assert.Equal((invoice.PurchasesInvoiceCode, 102.6m, 50m, 52.6m), (link.PurchasesInvoiceCode, link.TotalAmount, link.Amount, link.RemainingAmount));
            Assert.Equal(50, db.CashTransactions.Single().Amount);
            var headers = db.JournalHeaders.ToList();
            // One header is for the invoice and one for the voucher, and each balances.
            Assert.Equal(2, headers.Count);
            Assert.All(headers, h => Assert.Equal(h.EqTotalDebit, h.EqTotalCredit, 4));
        }
    }
}
