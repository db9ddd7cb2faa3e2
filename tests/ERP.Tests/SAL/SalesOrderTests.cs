/*
 * Tests the sales order service on orders raised from a seeded quotation. An order's own posted
 * line is replaced by the quotation's line, and the order takes the quotation's payment term.
 * Order and SavedOrder also give the invoice tests a ready order. Besides saving, reading,
 * listing, editing and removing orders, the tests check that a quotation with orders can't be
 * removed and that a store issue locks its order and counts in the order's balance.
 */
using BLL.ERP._IAppServices.INV;
using BLL.ERP._IAppServices.SAL;
using DAL.ERP.Model.SAL;
using Models.ERP.Resource;
using Models.ERP.SAL;
using SST.Exceptions;
using static ERP.Tests.SAL.SalesQuotationTests;

namespace ERP.Tests.SAL
{
    public class SalesOrderTests
    {
        /// <summary>
        /// Posts one line of item 2 in unit 2 at 99 x 1, unlike the quotation's item 1 at 4 x 2500,
        /// so reading back item 1 shows the lines came from the quotation.
        /// </summary>
        internal static SalesOrderDto Order(SalesSeed s, int quotation) => new()
        {
            SalesOrderDate = DateTime.Today, CustomerCode = s.Customer, SalesQuotationCode = quotation, CurrencyCode = SalesSeed.Currency, Audit = Audit,
            SalesOrderDetails = [new() { ItemCardCode = s.Item2, ItemUnitCode = s.Unit2, Quantity = 99, UnitPrice = 1 }]
        };

        /// <summary>
        /// Saves an approved quotation of 4 of item 1 and an order on it, each through its own
        /// scope, and returns the order's code.
        /// </summary>
        internal static int SavedOrder(ErpHost host, SalesSeed s)
        {
            var q = Quotation(s);
            host.Next<ISalesQuotationAppService>().Save(q);
            var o = Order(s, q.SalesQuotationCode.Value);
            host.Next<ISalesOrderAppService>().Save(o);
            return o.SalesOrderCode.Value;
        }

        [Fact]
        public void Orders_take_their_lines_from_the_quotation_and_are_read_edited_removed()
        {
            using var host = new ErpHost();
            var s = new SalesSeed(host);
            var q = Quotation(s);
            host.Get<ISalesQuotationAppService>().Save(q);
            var svc = host.Next<ISalesOrderAppService>();
            var a = Order(s, q.SalesQuotationCode.Value);
            svc.Save(a);
            // A second order on the same quotation; the lists below count both orders.
            svc.Save(Order(s, q.SalesQuotationCode.Value));
            svc = host.Next<ISalesOrderAppService>();
            var got = svc.GetById(a.SalesOrderCode.Value);
            // Order sets no payment term, so this one comes from the quotation.
            Assert.Equal(s.PaymentTerm, got.PaymentTermCode);
            var line = got.SalesOrderDetails.Single();
            // The quotation's line of 4 x 2500 = 10000.
            Assert.Equal((s.Item1, 4m, 10000m), (line.ItemCardCode, line.Quantity, line.TotalPrice));
            Assert.Single(svc.GetSalesOrderDetails(a.SalesOrderCode.Value));
            Assert.Equal(2, svc.GetSalesOrdersList(s.Customer).Count);
            Assert.Equal(2, svc.SearchSalesOrdersPaged(new SearchSalesOrderModel()).TotalCount);
            Assert.Equal(2, svc.SearchSalesOrders(new SearchSalesOrderModel { SrchCustomerCode = s.Customer }).Count);
            // Neither order has an invoice yet, so both come back for argument 0.
            Assert.Equal(2, svc.GetSalesOrderWithoutInvoices(0).Count);
            got.Notes = "edited";
            // Saves the read-back order under its own code; afterwards it still has exactly one
            // line.
            svc.Save(got, a.SalesOrderCode.Value);
            svc = host.Next<ISalesOrderAppService>();
            Assert.Equal("edited", svc.GetById(a.SalesOrderCode.Value).Notes);
            Assert.Single(svc.GetById(a.SalesOrderCode.Value).SalesOrderDetails);
            // a quotation with orders can be neither edited nor removed
            var ex = Assert.Throws<CustomException>(() => host.Next<ISalesQuotationAppService>().Remove(q.SalesQuotationCode.Value));
            Assert.Equal(SALCommonRes.SalesQuotationRelatedToSalesOrders, ex.Message);
            svc.Remove(a.SalesOrderCode.Value);
            Assert.Single(host.Next<ISalesOrderAppService>().GetSalesOrdersList(s.Customer));
            // Removing the same order a second time finds no row.
            ex = Assert.Throws<CustomException>(() => svc.Remove(a.SalesOrderCode.Value));
            Assert.Equal(INVCommonRes.NotExistData, ex.Message);
        }

        [Fact]
        public void An_order_issued_from_store_is_locked_and_its_balance_counts_what_was_issued()
        {
            using var host = new ErpHost();
            var s = new SalesSeed(host);
            var order = SavedOrder(host, s);
            s.Issue(order);
            var balance = host.Next<IStoreTransactionAppService>().GetStoreTransactionsBalanceBySalesOrderCode(order).Single();
            // The order line's 4 is the actual quantity, 3 were issued by Issue, and 4 - 3 = 1
            // remains.
            Assert.Equal((4m, 3m, 1m), (balance.ActualQuantity, balance.ReceivingQuantity, balance.RemainingQuantity));
            var svc = host.Next<ISalesOrderAppService>();
            // Re-saving even the unchanged order is refused once a store issue exists.
            var ex = Assert.Throws<CustomException>(() => svc.Save(svc.GetById(order), order));
            Assert.Equal(SALCommonRes.SalesOrderHasStoreTransactions, ex.Message);
        }
    }
}
