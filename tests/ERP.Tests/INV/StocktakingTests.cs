/*
 * Exercises a stock count end to end. One receipt sets the book balances, the counted quantities
 * are saved as a stocktaking, and the test checks that the differences become store transactions
 * that move the balances. It also checks that those transactions vanish again when the count is
 * removed.
 */
using BLL.ERP._IAppServices.INV;
using Microsoft.Extensions.DependencyInjection;
using DAL.ERP.Model;
using Models.ERP.INV;
using Models.ERP.Resource;
using SharedKernel.Global.Dto;
using SST.Exceptions;
using static ERP.Tests.INV.Inv;

namespace ERP.Tests.INV
{
    public class StocktakingTests
    {
        [Fact]
        public void A_count_records_differences_and_posts_them_as_store_transactions()
        {
            using var host = new ErpHost();
            TransactionTypes(host);
            var pc = Unit(host, "pc");
            var a = Card(host, "1", pc).ItemCardCode.Value;
            var b = Card(host, "2", pc).ItemCardCode.Value;
            var store = Store(host, "1");
            var date = new DateTime(2026, 1, 10);
            var st = host.Get<IStoreTransactionAppService>();
            // One receipt books 10 of item a and 4 of item b, and these are the book balances the
            // count lists.
            st.Save(Doc(1, store, date, Line(a, pc, 10, 2), Line(b, pc, 4, 2)));
            var svc = host.Get<IStocktakingAppService>();
            // the count starts from the book lines the job lists (expiry as listed) with the counted quantities
            var items = svc.GetItems(store, date, null, null, null, null).OrderBy(x => x.ItemCode).ToList();
            Assert.Equal(new[] { 10d, 4d }, items.Select(x => x.BookBalance));
            items[0].ActualBalance = 7;
            items[1].ActualBalance = 6;
            var count = new StocktakingMasterDto { StoreCode = store, StocktakingDate = date, Audit = CreationDto.CreateFactory(1, date), StocktakingDetails = items };
            svc.Save(count);
            // Item a is counted 3 short and item b 2 over, so the save yields two store
            // transactions, with type codes 6 and 7, and the balances follow the counted figures.
            Assert.Equal(new[] { 6, 7 }, count.StoreTransactionMasters.Select(x => x.TransactionTypeCode).OrderBy(x => x));
            Assert.Equal(7, st.GetItemBalance(date, null, a, pc, store));
            Assert.Equal(6, st.GetItemBalance(date, null, b, pc, store));
            var id = svc.GetAll(new SearchStocktakingModel()).Items.Single().StocktakingMasterCode.Value;
            var read = svc.GetById(id);
            // Difference is counted minus book: 7 - 10 = -3.
            Assert.Equal(-3, read.StocktakingDetails.Single(x => x.ItemCode == a).Difference);
            Assert.Equal("S1", read.StoreName);
            // removed in a later request, the count takes its store transactions with it
            using (var scope = host.Host.Services.CreateScope())
                scope.ServiceProvider.GetRequiredService<IStocktakingAppService>().Remove(id);
            Assert.Equal(INVCommonRes.StocktakingNotExist, Assert.Throws<CustomException>(() => svc.GetById(id)).Message);
            // With the count's transactions gone only the receipt remains, so item a is back at
            // 10.
            Assert.Equal(10, st.GetItemBalance(date, null, a, pc, store));
        }
    }
}
