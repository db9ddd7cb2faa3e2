/*
 * Follows purchase quotations from two suppliers for consolidated request 1 through saving,
 * search, edit, a duplicate check, comparison and conversion into an order. It then checks
 * purchase orders against the approval setting, signature, the store-transaction lock and removal.
 * The builders share an audit with CreatedBy 7, which later shows up as the approver of an order
 * saved without approval. Fluent.With lets tests change a built DTO inline.
 */
using BLL.ERP._IAppServices.PUR;
using DAL.ERP.Model.PUR;
using Models.ERP.PUR;
using Models.ERP.Resource;
using SharedKernel.Global.Dto;
using SST.Exceptions;

namespace ERP.Tests.PUR
{
    public class QuotationOrderTests
    {
        /// <summary>
        /// Each read gives a new audit, and its CreatedBy 7 is checked as StatusBy on an approved
        /// order.
        /// </summary>
        static CreateModifyDto Audit => new() { CreatedBy = 7, CreationDate = DateTime.Today };

        /// <summary>
        /// One line of 2 units at the given price, all on consolidated request 1.
        /// </summary>
        static PurchasesQuotationDto Quotation(Seed seed, int supplier, decimal price) => new()
        {
            SupplierCode = supplier, ConslidatedPurchasesRequestCode = 1, PurchasesQuotationDate = DateTime.Today, ShipmentDate = DateTime.Today.AddDays(5), Audit = Audit,
            PurchasesQuotationDetails = [new() { ItemCardCode = seed.Item, ItemUnitCode = seed.Unit, Quantity = 2, UnitPrice = price, TotalPrice = 2 * price }]
        };

        [Fact]
        public void Quotations_are_saved_searched_compared_and_turned_into_orders()
        {
            using var host = new ErpHost();
            var seed = new Seed(host);
            // A second supplier gives the comparison two bids.
            var other = seed.Insert("Persons", new { Name = "Beta", Arabic_Name = "Beta", PersonGroupCode = 1, IsActive = 1 });
            var service = host.Get<IPurchasesQuotationAppService>();
            var cheap = Quotation(seed, seed.Supplier, 10);
            var dear = Quotation(seed, other, 12);
            service.Save(cheap);
            service.Save(dear);

            Assert.Equal(seed.Supplier, service.GetById(cheap.PurchasesQuotationCode.Value).SupplierCode);
            Assert.Equal(2, service.GetAll(null, 1, null, null, null, null).Count);
            Assert.Single(service.GetAll_Read(new SearchPurchasesQuotationModel { SupplierCode = other }).Items);
            Assert.Equal(12, service.GetPurchasesQuotationDetails(dear.PurchasesQuotationCode.Value).Single().UnitPrice);

            // A client edits with the lines stamped with their quotation's code.
            var edit = Quotation(seed, other, 12).With(q => { q.Notes = "revised"; q.PurchasesQuotationDetails.Single().PurchasesQuotationCode = dear.PurchasesQuotationCode.Value; });
            service.Save(edit, dear.PurchasesQuotationCode.Value);
            Assert.Equal("revised", service.GetById(dear.PurchasesQuotationCode.Value).Notes);
            // A second quotation from the same supplier for the same request is refused, whatever
            // its price.
            var duplicate = Assert.Throws<CustomException>(() => service.Save(Quotation(seed, other, 9)));
            Assert.Equal(INVCommonRes.DuplicatedConslidatedPurchasesRequestWithSupplier, duplicate.Message);

            var compare = service.GetByConslidatedCodeForCompare(1);
            // At 10 against 12, the first supplier is marked best.
            Assert.Equal(new[] { (seed.Supplier, true), (other, false) }, compare.Select(p => (p.SupplierCode, p.IsBest)));

            var orders = host.Get<IPurchasesOrderAppService>();
            // A selection naming only item 999 leaves the request's item unchosen and is refused.
            var notAll = Assert.Throws<CustomException>(() => orders.SaveFromCompare(new ComparePurchasesQuotationDto { ConslidatedPurchasesRequestCode = 1, ComparePurchasesQuotationDetails = [new() { ItemCardCode = 999, SupplierCode = other }] }));
            Assert.Equal(INVCommonRes.PurchasesQuotationCompareNotAllItemsWereSelected, notAll.Message);
            // Neither a quotation nor the comparison carries a currency: orders made from it get currency code 0.
            seed.Insert("Currencies", new { CurrencyCode = 0, Name = "none", Arabic_Name = "none" });
            // The chosen row is sent with its ItemCard, ItemUnit and Supplier objects set to null,
            // leaving only codes.
            orders.SaveFromCompare(new ComparePurchasesQuotationDto { ConslidatedPurchasesRequestCode = 1, PurchasesOrderDate = DateTime.Today, Audit = Audit, ComparePurchasesQuotationDetails = [compare[0].With(c => { c.ItemCard = null; c.ItemUnit = null; c.Supplier = null; })] });
            var order = orders.SearchPurchasesOrders(new SearchPurchasesOrderModel()).Single();
            // The order carries the winning supplier and quotation and is saved in status 1.
            Assert.Equal((seed.Supplier, cheap.PurchasesQuotationCode, (byte)1), (order.SupplierCode, order.PurchasesQuotationCode, order.Status));
            Assert.Equal(10, orders.GetPurchasesOrderDetails(order.PurchasesOrderCode.Value).Single().UnitPrice);

            service.Remove(dear.PurchasesQuotationCode.Value);
            var gone = Assert.Throws<CustomException>(() => service.GetById(dear.PurchasesQuotationCode.Value));
            Assert.Equal(INVCommonRes.PurchasesQuotationNotExist, gone.Message);
        }

        /// <summary>
        /// One-line order of the given quantity at 5 per unit.
        /// </summary>
        static PurchasesOrderDto Order(Seed seed, decimal quantity) => new()
        {
            SupplierCode = seed.Supplier, CurrencyCode = Seed.Currency, PurchasesOrderDate = DateTime.Today, ShipmentDate = DateTime.Today, Audit = Audit,
            PurchasesOrderDetails = [new() { ItemCardCode = seed.Item, ItemUnitCode = seed.Unit, Quantity = quantity, UnitPrice = 5, TotalPrice = 5 * quantity }]
        };

        [Fact]
        public void Orders_are_approved_or_left_pending_by_the_approval_setting_and_signed()
        {
            using var host = new ErpHost();
            var seed = new Seed(host);
            var service = host.Get<IPurchasesOrderAppService>();
            var approved = Order(seed, 3);
            // Without the approval setting, an order is approved on save and stamped with its
            // creator and today's date.
            service.Save(approved);
            var read = service.GetById(approved.PurchasesOrderCode.Value);
            Assert.Equal(((byte)1, (int?)7, (DateTime?)DateTime.Today), (read.Status, read.StatusBy, read.StatusDate));
            // An approved order can no longer be edited.
            var locked = Assert.Throws<CustomException>(() => service.Save(Order(seed, 4), approved.PurchasesOrderCode.Value));
            Assert.Equal(INVCommonRes.PurchasesOrderNotEditable, locked.Message);

            // With approval required, new orders start pending.
            seed.Config("PurIsPurchasesOrderNeedApprove", "true");
            var pending = Order(seed, 6);
            service.Save(pending);
            Assert.Equal(0, service.GetById(pending.PurchasesOrderCode.Value).Status);
            // The edit raises the quantity to 8 and adds a note, with the line stamped with the
            // order's code.
            service.Save(Order(seed, 8).With(o => { o.Notes = "urgent"; o.PurchasesOrderDetails[0].PurchasesOrderCode = pending.PurchasesOrderCode.Value; }), pending.PurchasesOrderCode.Value);
            Assert.Equal(8, service.GetPurchasesOrderDetails(pending.PurchasesOrderCode.Value).Single().Quantity);
            Assert.Equal(2, service.SearchPurchasesOrdersPaged(new SearchPurchasesOrderModel()).Items.Count);
            // Neither order has an invoice yet.
            Assert.Equal(2, service.GetPurchasesOrderWithoutInvoices(0).Count);

            service.SavePurchasesOrderSignature(new PurchasesOrderSignatureDto { PurchasesOrderCode = pending.PurchasesOrderCode.Value, Status = 1, StatusBy = 9, StatusDate = DateTime.Today, StatusComment = "ok" });
            read = service.GetById(pending.PurchasesOrderCode.Value);
            // Signing approves the order and records the signer and comment, while the note from
            // the edit stays.
            Assert.Equal(((byte)1, (int?)9, "ok", "urgent"), (read.Status, read.StatusBy, read.StatusComment, read.Notes));

            // A store transaction against the order blocks further edits.
            seed.StoreTransaction(null, pending.PurchasesOrderCode);
            var received = Assert.Throws<CustomException>(() => service.Save(Order(seed, 1), pending.PurchasesOrderCode.Value));
            Assert.Equal(INVCommonRes.PurchasesOrderHasStoreTransactions, received.Message);

            service.Remove(approved.PurchasesOrderCode.Value);
            var gone = Assert.Throws<CustomException>(() => service.GetById(approved.PurchasesOrderCode.Value));
            Assert.Equal(INVCommonRes.PurchasesOrderNotExist, gone.Message);
        }
    }

    /// <summary>
    /// Runs the change on the value itself and returns that same instance, so a builder result can
    /// be tweaked in one expression and the change shows through every other reference to it.
    /// </summary>
    static class Fluent
    {
        public static T With<T>(this T value, Action<T> change) { change(value); return value; }
    }
}
