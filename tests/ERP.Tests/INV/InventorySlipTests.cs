using BLL.ERP._IAppServices.INV;
using static ERP.Tests.INV.Inv;

namespace ERP.Tests.INV
{
    public class InventorySlipTests
    {
        [Fact]
        public void Maximum_alarm_stocktaking_balance_and_weighted_average_count_what_they_should()
        {
            using var host = new ErpHost();
            TransactionTypes(host);
            var pc = Unit(host, "pc");
            var box = Unit(host, "box");
            var full = Card(host, "1", pc, set: c => c.MaximumUnit = 40).ItemCardCode.Value;
            var low = Card(host, "2", pc, box, set: c => c.MaximumUnit = 40).ItemCardCode.Value;
            var store = Store(host, "1");
            var date = new DateTime(2026, 1, 10);
            var svc = host.Get<IStoreTransactionAppService>();
            svc.Save(Doc(1, store, date, Line(full, pc, 50, 1), Line(low, pc, 12, 1), Line(low, box, 1, 12)));
            // the maximum alarm lists the item that reached its maximum, not the one under it
            Assert.Equal(full, svc.GetItemLimitMaximumAlarm(date).Single().ItemCardCode);
            // 12 loose pieces and a box of 12 are both kept in the book balance
            Assert.Equal(24, host.Get<IStocktakingAppService>().GetItems(store, date, null, null, null, null).Single(x => x.ItemCode == low).BookBalance);
            // receipts of 10 at 2 and 10 at 4 with 5 issued: 60 received value over 20 received
            var rice = Card(host, "3", pc).ItemCardCode.Value;
            svc.Save(Doc(1, store, date, Line(rice, pc, 10, 2)));
            svc.Save(Doc(4, store, date, Line(rice, pc, 5)));
            var receipt = Doc(1, store, date, Line(rice, pc, 10, 4));
            svc.Save(receipt);
            svc.HandleOldStoreTransactions(receipt);
            Assert.Equal(3, svc.GetItemWeightedAverageCost(date, rice, store, pc), 6);
            // an issue of the item on the same date leaves its cost row in place
            var issue = Doc(4, store, date, Line(rice, pc, 1));
            svc.Save(issue);
            svc.HandleOldStoreTransactions(issue);
            Assert.Equal(3, svc.GetItemWeightedAverageCost(date, rice, store, pc), 6);
        }
    }
}
