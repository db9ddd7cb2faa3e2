/*
 * Tests the inventory store-transaction service end to end through an ErpHost, with units, item
 * cards, stores and transaction types seeded by the Inv helpers imported statically. Documents are
 * built with Doc and Line, and the local Save helper saves them after asking the service for the
 * next serial number for the store and transaction type. Each test then reads balances, average
 * costs, alarms or order links back from the service and compares CustomException messages with
 * INVCommonRes strings. In these tests, type 1 documents raise the stock and type 4 documents
 * lower it.
 */
using BLL.ERP._IAppServices.INV;
using DAL.ERP.Model;
using Microsoft.EntityFrameworkCore;
using Models.ERP.INV;
using Models.ERP.Resource;
using SST.Exceptions;
using static ERP.Tests.INV.Inv;

namespace ERP.Tests.INV
{
    public class StoreTransactionTests
    {
        /// <summary>
        /// Every document in this file is dated D; balances and alarms are read as of D or dates
        /// offset from it.
        /// </summary>
        static readonly DateTime D = new DateTime(2026, 1, 10);

        /// <summary>
        /// Sets the serial before saving, then returns the code that Save fills on the DTO; callers
        /// use it for later reads, edits and removal.
        /// </summary>
        static int Save(IStoreTransactionAppService svc, StoreTransactionMasterDto doc)
        {
            // GetSerialNo gives the next number for this store and type, so after two saved
            // receipts it returns 3.
            doc.StoreTransactionMasterSerial = svc.GetSerialNo(doc.TransactionStoreCode, doc.TransactionTypeCode);
            svc.Save(doc);
            return doc.StoreTransactionMasterCode.Value;
        }

        [Fact]
        public void Receipts_are_saved_numbered_read_searched_edited_and_removed()
        {
            using var host = new ErpHost();
            TransactionTypes(host);
            var pc = Unit(host, "pc");
            var item = Card(host, "1", pc).ItemCardCode.Value;
            var store = Store(host, "1");
            var svc = host.Get<IStoreTransactionAppService>();
            // Receipts of 10 and 5 pieces, where the fourth Line argument is the unit cost.
            var a = Save(svc, Doc(1, store, D, Line(item, pc, 10, 2)));
            var b = Save(svc, Doc(1, store, D, Line(item, pc, 5, 2)));
            Assert.Equal(3, svc.GetSerialNo(store, 1));
            var read = svc.GetById(a);
            // When types need no approval, a saved document has TransactionStatus 1 at once.
            Assert.Equal(1, read.TransactionStatus);
            Assert.Equal("Item 1", read.StoreTransactionDetails.Single().Item.Name);
            Assert.Equal(2, svc.GetAll().Count);
            Assert.Equal(2, svc.GetAll(new SearchStoreTransactionModel { SrchStoreCode = store, SrchAccepted = true }).TotalCount);
            Assert.Single(svc.GetSearch(new SearchStoreTransactionModel { SrchSerialNo = 2, SrchAccepted = true }));
            // Balance as of D sums both receipts, 10 + 5 = 15; the null argument is the expiry
            // date.
            Assert.Equal(15, svc.GetItemBalance(D, null, item, pc, store));
            Assert.Equal(2, svc.GetAllTransactionWithOutRequest().Count);
            Assert.Equal(item, host.Get<IItemCardAppService>().GetItemCardByStoreCode(store).Single().ItemCardCode);
            // An unknown document code raises StoreTransactionNotExist.
            Assert.Equal(INVCommonRes.StoreTransactionNotExist, Assert.Throws<CustomException>(() => svc.GetById(999)).Message);
            // an approved document is locked against edits and removal
            Assert.Equal(INVCommonRes.StoreTransactionCanNotModified, Assert.Throws<CustomException>(() => svc.Remove(b)).Message);
            // Saving the read-back document over itself fails too, because status 1 locks it.
            Assert.Equal(INVCommonRes.StoreTransactionCanNotModified, Assert.Throws<CustomException>(() => svc.Save(read, a)).Message);
        }

        [Fact]
        public void Pending_documents_count_only_once_signed_and_can_be_edited_or_removed_until_then()
        {
            using var host = new ErpHost();
            // needApprove makes new documents start pending, with status 0.
            TransactionTypes(host, needApprove: true);
            var pc = Unit(host, "pc");
            var item = Card(host, "1", pc).ItemCardCode.Value;
            var store = Store(host, "1");
            var svc = host.Get<IStoreTransactionAppService>();
            var a = Save(svc, Doc(1, store, D, Line(item, pc, 10, 2)));
            var b = Save(svc, Doc(1, store, D, Line(item, pc, 4, 2)));
            Assert.Equal(0, svc.GetById(a).TransactionStatus);
            // Pending receipts are not counted yet, so the balance stays 0 after receipts of 10
            // and 4.
            Assert.Equal(0, svc.GetItemBalance(D, null, item, pc, store));
            var edit = svc.GetById(a);
            edit.StoreTransactionDetails[0].Quantity = 12;
            // A pending document can still be edited; its quantity goes from 10 to 12.
            svc.Save(edit, a);
            // moving a pending document later leaves the model on the earlier date, where the recalculation starts
            var later = svc.GetById(b);
            later.TransactionDate = D.AddDays(5);
            svc.Save(later, b);
            // The assertion reads the DTO that was passed to Save, not a fresh read.
            Assert.Equal(D, later.TransactionDate);
            // The pending document can be removed, leaving only a.
            svc.Remove(b);
            Assert.Single(svc.GetAll());
            // Signing with status 1 approves document a and records who signed and when.
            svc.SaveStoreTransactionSignature(new StoreTransactionSignatureDto { StoreTransactionMasterCode = a, TransactionStatus = 1, TransactionStatusBy = 1, TransactionStatusDate = D });
            // The approved status is copied to the document's detail line.
            Assert.Equal(1, svc.GetById(a).StoreTransactionDetails.Single().TransactionStatus);
            // Only now does the edited 12 count in the balance.
            Assert.Equal(12, svc.GetItemBalance(D, null, item, pc, store));
            Assert.Equal(INVCommonRes.StoreTransactionCanNotModified, Assert.Throws<CustomException>(() => svc.Remove(a)).Message);
            // a pending issue is taken off at once; signing it checks the stock without its own lines
            var issue = Save(svc, Doc(4, store, D, Line(item, pc, 8)));
            // The pending issue of 8 already brings 12 down to 4.
            Assert.Equal(4, svc.GetItemBalance(D, null, item, pc, store));
            svc.SaveStoreTransactionSignature(new StoreTransactionSignatureDto { StoreTransactionMasterCode = issue, TransactionStatus = 1 });
            // After signing, the balance stays 4, so the issue is not subtracted a second time.
            Assert.Equal(4, svc.GetItemBalance(D, null, item, pc, store));
        }

        [Fact]
        public void Balances_convert_units_issues_check_stock_and_overdraft_and_transfers_move_it()
        {
            using var host = new ErpHost();
            TransactionTypes(host);
            var pc = Unit(host, "pc");
            var box = Unit(host, "box");
            // The item has a box unit worth 12 pieces (see the balances below) and its own
            // overdraft allowance of 5 pieces.
            var item = Card(host, "1", pc, box, set: c => { c.Overdraft = true; c.OverdraftQuantity = 5; });
            var code = item.ItemCardCode.Value;
            var s1 = Store(host, "1");
            var s2 = Store(host, "2");
            var svc = host.Get<IStoreTransactionAppService>();
            // 10 pieces at 2 plus one box at 48 give 22 pieces worth 68.
            var receipt = Doc(1, s1, D, Line(code, pc, 10, 2), Line(code, box, 1, 48));
            Save(svc, receipt);
            // Called after the save so that the average-cost reads below include this receipt.
            svc.HandleOldStoreTransactions(receipt);
            Assert.Equal(22, svc.GetItemBalance(D, null, code, pc, s1));
            // The box balance is the piece balance divided by 12: 22 / 12.
            Assert.Equal(22 / 12d, svc.GetItemBalance(D, null, code, box, s1), 6);
            // Average cost per piece is 68 / 22, about 3.09, and per box it is 12 times that.
            Assert.Equal(68 / 22d, svc.GetItemWeightedAverageCost(D, code, s1, pc), 6);
            Assert.Equal(68 / 22d * 12, svc.GetItemWeightedAverageCost(D, code, s1, box), 6);

            // Issuing 25 of 22 pieces fails while the store-wide overdraft setting is absent, even
            // though the item allows 5.
            var ex = Assert.Throws<CustomException>(() => Save(svc, Doc(4, s1, D, Line(code, pc, 25))));
            Assert.Equal(string.Format(INVCommonRes.StoreTransactionItemBalanceInvalid, "1"), ex.Message);
            // with the store-wide overdraft on, the item may go below zero by its overdraft quantity
            host.Get<DAL.ERP.ApplicationContext.InventoryContext>().Database.ExecuteSqlRaw("INSERT INTO ConfigParameter (ConfigKey, ConfigValue) VALUES ({0}, {1})", "InvOverdraft", "true");
            // 28 would leave -6, past the allowance of 5, so it is still refused.
            Assert.Throws<CustomException>(() => Save(svc, Doc(4, s1, D, Line(code, pc, 28))));
            // 25 leaves -3, within the allowance.
            Save(svc, Doc(4, s1, D, Line(code, pc, 25)));
            Assert.Equal(-3, svc.GetItemBalance(D, null, code, pc, s1));

            // A transfer of one box from s1, with the target store set on the header.
            var transfer = Doc(5, s1, D, Line(code, box, 1));
            transfer.TransactionToStoreCode = s2;
            Save(svc, transfer);
            // One box is 12 pieces: s1 drops from -3 to -15 and s2 gains 12.
            Assert.Equal(-15, svc.GetItemBalance(D, null, code, pc, s1));
            Assert.Equal(12, svc.GetItemBalance(D, null, code, pc, s2));
            // The same item twice in one document is refused even when the two lines use different
            // units.
            Assert.Equal(INVCommonRes.RepeatItemCardNotAllowed, Assert.Throws<CustomException>(() => Save(svc, Doc(4, s1, D, Line(code, pc, 1), Line(code, box, 1)))).Message);
        }

        [Fact]
        public void Expiring_items_keep_balances_per_expiry_date()
        {
            using var host = new ErpHost();
            TransactionTypes(host);
            var pc = Unit(host, "pc");
            // The item tracks expiry dates and alarms 30 days before one.
            var code = Card(host, "1", pc, set: c => { c.HaveExpireDate = true; c.ExpireAlarm = 30; }).ItemCardCode.Value;
            var store = Store(host, "1");
            var svc = host.Get<IStoreTransactionAppService>();
            DateTime e1 = D.AddDays(10), e2 = D.AddDays(100);
            // 5 pieces expire at e1 and 7 at e2; the fifth Line argument is the expiry date.
            Save(svc, Doc(1, store, D, Line(code, pc, 5, 1, e1), Line(code, pc, 7, 1, e2)));
            // The whole e1 batch of 5 is issued.
            Save(svc, Doc(4, store, D, Line(code, pc, 5, 0, e1)));
            Assert.Equal(0, svc.GetItemBalance(D, e1, code, pc, store));
            Assert.Equal(7, svc.GetItemBalance(D, e2, code, pc, store));
            Assert.Equal(-1, svc.GetItemBalance(D, null, code, pc, store));
            // Only the e2 batch still has stock, so it is the only available date.
            Assert.Equal(new[] { e2 }, svc.GetItemAvailableExpireDates(D, code, store));
            // An issue with no expiry date for an expiring item fails; only the start of the
            // message is checked.
            var ex = Assert.Throws<CustomException>(() => Save(svc, Doc(4, store, D, Line(code, pc, 1))));
            Assert.StartsWith(string.Format(INVCommonRes.StoreTransactionItemBalanceExpireDateInvalid, "1"), ex.Message);
            // At D the remaining batch is 100 days from expiry, outside the 30-day window, so
            // there is no alarm.
            Assert.Empty(svc.GetItemNearExpiredAlarm(D));
            // At D + 80 the e2 batch is 20 days from expiry, inside the window, and its 7 pieces
            // are reported.
            Assert.Equal(7, svc.GetItemNearExpiredAlarm(D.AddDays(80)).Single().Balance);
        }

        [Fact]
        public void The_stock_alarms_fire_on_their_limits()
        {
            using var host = new ErpHost();
            TransactionTypes(host);
            var pc = Unit(host, "pc");
            // Minimum 5, maximum 20, demand limit 8 and a 30-day slack period.
            var code = Card(host, "1", pc, set: c => { c.MinimumUnit = 5; c.MaximumUnit = 20; c.DemandLimit = 8; c.SlackPeriod = 30; }).ItemCardCode.Value;
            var store = Store(host, "1");
            var svc = host.Get<IStoreTransactionAppService>();
            Save(svc, Doc(1, store, D, Line(code, pc, 10, 1)));
            // A receipt of 10 and an issue of 3 leave 7.
            Save(svc, Doc(4, store, D, Line(code, pc, 3)));
            // GetAlarms collects every alarm kind for one filter date, here 30 days after the last
            // movement.
            var alarms = svc.GetAlarms(new Models.ERP.Common.InventoryNotificationFiltersDto { FilterDate = D.AddDays(30) });
            // 7 is neither above the maximum of 20 nor below the minimum of 5, so both lists are
            // empty.
            Assert.Empty(alarms.ItemLimitMaximumResult);
            Assert.Empty(alarms.ItemLimitMinimumResult);
            // 7 is under the demand limit of 8.
            Assert.Equal(7, alarms.ItemLimitDemandResult.Single().Balance);
            // 30 days without movement since D trigger the slack alarm.
            Assert.Equal(D, alarms.ItemSlackPeriodResult.Single().LastTransactionDate);
            // At 29 days the slack period has not yet passed.
            Assert.Empty(svc.GetItemSlackPeriodAlarm(D.AddDays(29)));
            Save(svc, Doc(4, store, D, Line(code, pc, 3)));
            // A second issue of 3 leaves 4, under the minimum of 5.
            Assert.Equal(4, svc.GetItemLimitMinimumAlarm(D).Single().Balance);
        }
            /// <summary>
            /// Audit stamp for entities added straight to the context: user 1 on date D.
            /// </summary>
            static SharedKernel.Global.Entities.CreateModify Audit() => SharedKernel.Global.Entities.CreateModify.CreateFactory(1, D);

        /// <summary>A supplier or customer with currency 1 (the PUR/SAL chain is not these jobs': through the context).</summary>
        static DAL.ERP.Entities.Person Person(DAL.ERP.ApplicationContext.InventoryContext ctx)
        {
            // Adds currency 1 on every call, so each test here calls Person once per context.
            ctx.Currencies.Add(new DAL.ERP.Entities.Common.Currency { CurrencyCode = 1, Name = "EGP", Arabic_Name = "ج", Audit = Audit() });
            // The person and its new group are returned unsaved and are stored with the order that
            // references them.
            return new DAL.ERP.Entities.Person { Name = "P", Arabic_Name = "ش", PersonGroup = new DAL.ERP.Entities.PersonGroup { Name = "G", Arabic_Name = "م" } };
        }

        [Fact]
        public void Issues_against_a_sales_order_stay_within_its_open_quantity()
        {
            using var host = new ErpHost();
            TransactionTypes(host);
            var pc = Unit(host, "pc");
            var item = Card(host, "1", pc).ItemCardCode.Value;
            var store = Store(host, "1");
            var ctx = host.Get<DAL.ERP.ApplicationContext.InventoryContext>();
            var customer = Person(ctx);
            var term = new DAL.ERP.Entities.PUR.PaymentTerm { Name = "Cash", Arabic_Name = "نقدي", IsActive = true, Audit = Audit() };
            // The sales order needs a quotation, which reuses the same customer and payment term.
            var quotation = new DAL.ERP.Entities.SAL.SalesQuotation { Customer = customer, PaymentTerm = term, SalesQuotationDate = D, StatusDate = D, StatusBy = 1, Notes = "", Audit = Audit() };
            // An order for 8 pieces of the item at 3.
            var order = new DAL.ERP.Entities.SAL.SalesOrder
            {
                Customer = customer, PaymentTerm = term, SalesQuotation = quotation, CurrencyCode = 1, SalesOrderDate = D, Notes = "", Audit = Audit(),
                SalesOrderDetails = new List<DAL.ERP.Entities.SAL.SalesOrderDetail> { new() { ItemCardCode = item, ItemUnitCode = pc, Quantity = 8, UnitPrice = 3, TotalPrice = 24 } }
            };
            ctx.SalesOrders.Add(order);
            // One SaveChanges stores the currency, customer, term, quotation, order and its line
            // together.
            ctx.SaveChanges();
            var svc = host.Get<IStoreTransactionAppService>();
            // 20 in stock, so in this test the order's open quantity, not the balance, limits the
            // issues.
            Save(svc, Doc(1, store, D, Line(item, pc, 20, 2)));
            // Builds an issue linked to the order through SalesOrderCode.
            StoreTransactionMasterDto Issue(double qty) { var d = Doc(3, store, D, Line(item, pc, qty, 3)); d.SalesOrderCode = order.SalesOrderCode; return d; }
            var first = Save(svc, Issue(5));
            // After issuing 5 of 8, the order has 3 open.
            Assert.Equal(3, svc.GetStoreTransactionDetailsForSalesOrder(order.SalesOrderCode).Single().Quantity);
            // Issuing 4 exceeds the 3 still open.
            Assert.Equal(INVCommonRes.QuantityGreaterThanAllowed, Assert.Throws<CustomException>(() => Save(svc, Issue(4))).Message);
            // ReceivingQuantity holds the 5 already issued against the order.
            Assert.Equal(5m, svc.GetStoreTransactionsBalanceBySalesOrderCode(order.SalesOrderCode).Single().ReceivingQuantity);
            var row = svc.GetById(first).StoreTransactionsBalanceBySalesOrders.Single();
            // Read through its own document: Quantity is its 5, and ReceivingQuantity is 0 because
            // no other document used the order.
            Assert.Equal((5m, 0m), (row.Quantity, row.ReceivingQuantity));
            // 20 received minus 5 issued; the refused issue changed nothing.
            Assert.Equal(15, svc.GetItemBalance(D, null, item, pc, store));
        }

        [Fact]
        public void Receipts_against_a_purchases_order_stay_within_its_open_quantity()
        {
            using var host = new ErpHost();
            TransactionTypes(host);
            var pc = Unit(host, "pc");
            var item = Card(host, "1", pc).ItemCardCode.Value;
            var store = Store(host, "1");
            // a purchases order of 10 (its supplier and currency through the context: the PUR chain is not this job's)
            var ctx = host.Get<DAL.ERP.ApplicationContext.InventoryContext>();
            // An order for 10 pieces at 2.
            var order = new DAL.ERP.Entities.PUR.PurchasesOrder
            {
                Supplier = Person(ctx), CurrencyCode = 1, PurchasesOrderDate = D, ShipmentDate = D, Audit = Audit(),
                PurchasesOrderDetails = new List<DAL.ERP.Entities.PUR.PurchasesOrderDetail> { new() { ItemCardCode = item, ItemUnitCode = pc, Quantity = 10, UnitPrice = 2, TotalPrice = 20 } }
            };
            ctx.PurchasesOrders.Add(order);
            ctx.SaveChanges();
            var svc = host.Get<IStoreTransactionAppService>();
            // Builds a receipt linked to the order through PurchasesOrderCode.
            StoreTransactionMasterDto Receipt(double qty) { var d = Doc(2, store, D, Line(item, pc, qty, 2)); d.PurchasesOrderCode = order.PurchasesOrderCode; return d; }
            var first = Save(svc, Receipt(4));
            // After receiving 4, the order has 6 open.
            Assert.Equal(6, svc.GetStoreTransactionDetailsForPurchasesOrder(order.PurchasesOrderCode).Single().Quantity);
            // 7 is more than the 6 still open.
            Assert.Equal(INVCommonRes.QuantityGreaterThanAllowed, Assert.Throws<CustomException>(() => Save(svc, Receipt(7))).Message);
            // Exactly the open 6 is accepted, filling the order.
            Save(svc, Receipt(6));
            // 4 + 6 = 10 received in total.
            Assert.Equal(10m, svc.GetStoreTransactionsBalanceByPurchasesOrderCode(order.PurchasesOrderCode).Single().ReceivingQuantity);
            // the document read back shows its own quantity and what the others took
            var row = svc.GetById(first).StoreTransactionsBalanceByPurchasesOrders.Single();
            // This document's own 4, and 6 from the other receipt.
            Assert.Equal((4m, 6m), (row.Quantity, row.ReceivingQuantity));
        }
            [Fact]
        public void Operations_need_a_bill_of_materials_and_enough_of_its_contents()
        {
            using var host = new ErpHost();
            TransactionTypes(host);
            var pc = Unit(host, "pc");
            var raw = Card(host, "1", pc).ItemCardCode.Value;
            var raw2 = Card(host, "4", pc).ItemCardCode.Value;
            // Two items of nature 5; only made gets a bill of materials.
            var made = Card(host, "2", pc, nature: 5).ItemCardCode.Value;
            var bare = Card(host, "3", pc, nature: 5).ItemCardCode.Value;
            var ctx = host.Get<DAL.ERP.ApplicationContext.InventoryContext>();
            // The bill of materials needs a recipe row, whose generated code is read back after
            // saving.
            ctx.Recipe.Add(new DAL.ERP.Entities.INV.Recipe { Name = "R", Arabic_Name = "و" });
            ctx.SaveChanges();
            // Each piece of made takes one raw and one raw2.
            host.Get<IBillMaterialAppService>().Save(new BillMaterialDto
            {
                SerialNo = 1, Date = D, ItemCardCode = made, ItemUnitCode = pc, Quantity = 1, RecipeCode = ctx.Recipe.First().RecipeCode.Value, IsActive = true,
                BillMaterialItemContent = new List<BillMaterialItemContentDto> { new() { ItemCardCode = raw, ItemUnitCode = pc, Quantity = 1 }, new() { ItemCardCode = raw2, ItemUnitCode = pc, Quantity = 1 } }
            });
            int s1 = Store(host, "1"), s2 = Store(host, "2");
            var svc = host.Get<IStoreTransactionAppService>();
            // An operation of 3 pieces out of s1, with s2 as the target store.
            StoreTransactionMasterDto Op(int item) { var d = Doc(8, s1, D, Line(item, pc, 3)); d.TransactionToStoreCode = s2; return d; }
            // An item with no bill of materials is refused, and the message is formatted with that
            // item's number, "3".
            Assert.Equal(string.Format(INVCommonRes.StoreTransactionItemOperationInvalid, "3"), Assert.Throws<CustomException>(() => Save(svc, Op(bare))).Message);
            // one content item in stock is not enough while the other is short
            Save(svc, Doc(1, s1, D, Line(raw2, pc, 5, 1)));
            // The error names the made item, number "2", not the short content item.
            Assert.Equal(string.Format(INVCommonRes.StoreTransactionItemOperationBalanceInvalid, "2"), Assert.Throws<CustomException>(() => Save(svc, Op(made))).Message);
            Save(svc, Doc(1, s1, D, Line(raw, pc, 5, 1)));
            // With 5 of each content item in s1, the operation for 3 succeeds.
            Save(svc, Op(made));
            // The made item goes to -3 in s1 and 3 in s2.
            Assert.Equal((-3d, 3d), (svc.GetItemBalance(D, null, made, pc, s1), svc.GetItemBalance(D, null, made, pc, s2)));
        }
    }
}
