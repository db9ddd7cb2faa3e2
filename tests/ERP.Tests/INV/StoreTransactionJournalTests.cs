/*
 * Checks the journal lines a store transaction queues in SyncJournals. A receipt whose type has
 * IsMakeJournalEntry set queues a credit on the document account and a debit on the store account;
 * an edit replaces that pair and approval leaves it alone. A type without the flag queues nothing,
 * and lines marked synced are kept through an edit and a removal.
 */
using BLL.ERP._IAppServices.INV;
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Models.ERP.INV;
using static ERP.Tests.INV.Inv;

namespace ERP.Tests.INV
{
    public class StoreTransactionJournalTests
    {
        [Fact]
        public void A_journal_making_receipt_queues_balanced_lines_that_an_edit_replaces()
        {
            using var host = new ErpHost();
            TransactionTypes(host, needApprove: true);
            var types = host.Get<ITransactionTypeAppService>();
            var type = types.GetById(1);
            // Transaction type 1 is switched to make journal entries, while type 4, used for the
            // issue below, keeps the flags TransactionTypes gave it.
            type.IsMakeJournalEntry = true;
            types.Save(type, 1);
            var accounts = Common.Seed.Accounts(host, 2);
            var pc = Unit(host, "pc");
            var a = Card(host, "1", pc).ItemCardCode.Value;
            var b = Card(host, "2", pc).ItemCardCode.Value;
            var store = new StoreDto { StoreSerial = "1", Name = "S1", Arabic_Name = "م1", AccountsChartCode = accounts[0] };
            host.Get<IStoreAppService>().Save(store);
            var svc = host.Get<IStoreTransactionAppService>();
            var date = new DateTime(2026, 1, 10);
            var doc = Doc(1, store.StoreCode.Value, date, Line(a, pc, 10, 2), Line(b, pc, 4, 5));
            doc.AccountsChartCode = accounts[1];
            svc.Save(doc);
            var id = doc.StoreTransactionMasterCode.Value;
            var ctx = host.Get<InventoryContext>();
            // Renders each queued line as type letter, account and amount, ordered by LineType, so
            // a balanced pair reads C then D.
            string Lines(int code) => string.Join(" ", ctx.SyncJournals.AsNoTracking().Where(p => p.StoreTransactionMasterCode == code).AsEnumerable()
                .OrderBy(p => p.LineType).Select(p => $"{p.LineType}{p.AccountsChartCode}:{p.Amount:0.##}"));
            // Both lines carry 10 x 2 + 4 x 5 = 40, the quantity times the fourth Line argument
            // summed over the lines.
            Assert.Equal($"C{accounts[1]}:40 D{accounts[0]}:40", Lines(id));
            var edit = svc.GetById(id);
            edit.StoreTransactionDetails[0].Quantity = 20;
            svc.Save(edit, id);
            // Raising the first line to 20 gives 20 x 2 + 4 x 5 = 60, and this pair replaces the
            // earlier one rather than adding to it.
            Assert.Equal($"C{accounts[1]}:60 D{accounts[0]}:60", Lines(id));
            svc.SaveStoreTransactionSignature(new StoreTransactionSignatureDto { StoreTransactionMasterCode = id, TransactionStatus = 1, TransactionStatusBy = 1, TransactionStatusDate = date });
            Assert.Equal($"C{accounts[1]}:60 D{accounts[0]}:60", Lines(id));
            // a type without IsMakeJournalEntry queues none, saved or approved
            var issue = Doc(4, store.StoreCode.Value, date, Line(a, pc, 5, 2));
            svc.Save(issue);
            svc.SaveStoreTransactionSignature(new StoreTransactionSignatureDto { StoreTransactionMasterCode = issue.StoreTransactionMasterCode.Value, TransactionStatus = 1 });
            Assert.Equal("", Lines(issue.StoreTransactionMasterCode.Value));
            // journals already synced stay as they are through an edit and a removal
            var synced = Doc(1, store.StoreCode.Value, date, Line(a, pc, 1, 2));
            synced.AccountsChartCode = accounts[1];
            svc.Save(synced);
            var sid = synced.StoreTransactionMasterCode.Value;
            // Marks this document's queued lines as synced directly in the database, outside the
            // service.
            ctx.SyncJournals.Where(p => p.StoreTransactionMasterCode == sid).ExecuteUpdate(s => s.SetProperty(p => p.IsSynced, true));
            var again = svc.GetById(sid);
            again.StoreTransactionDetails[0].Quantity = 3;
            svc.Save(again, sid);
            // An edit to 3 would give 6, but the synced pair still reads 2.
            Assert.Equal($"C{accounts[1]}:2 D{accounts[0]}:2", Lines(sid));
            svc.Remove(sid);
            // Removal leaves both synced lines in place.
            Assert.Equal(2, ctx.SyncJournals.AsNoTracking().Count(p => p.IsSynced));
        }
    }
}
