using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.GL;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;

namespace ERP.Tests.Common
{
    /// <summary>
    /// Rows the jobs read that no service of these jobs creates: accounts, and the saved invoices,
    /// vouchers and lists the common reads and the dashboard add up.
    /// </summary>
    static class Seed
    {
        static CreateModify Audit() => new() { CreatedBy = 1, CreationDate = DateTime.Now };

        /// <summary>Adds the given number of accounts and returns their codes.</summary>
        public static int[] Accounts(ErpHost host, int count)
        {
            var ctx = host.Get<InventoryContext>();
            var follow = new FollowList { Name = "F", Arabic_Name = "F", Audit = Audit() };
            var status = new CostCenterStatus { Name = "S", Arabic_Name = "S", Audit = Audit() };
            var accounts = Enumerable.Range(1, count).Select(i => new AccountsChart
            {
                SerialNo = "A" + i, Name = "Account " + i, Arabic_Name = "Account " + i, IsVisible = true,
                FollowListNavigation = follow, CostCenterStatusNavigation = status, Audit = Audit()
            }).ToList();
            ctx.AddRange(accounts);
            ctx.SaveChanges();
            return accounts.Select(a => a.AccountsChartCode).ToArray();
        }

        /// <summary>The given columns at zero, plus the named values.</summary>
        public static Dictionary<string, object> Zero(string columns, object values)
        {
            var row = columns.Split(' ').ToDictionary(c => c, c => (object)0);
            foreach (var (k, v) in Values(values))
                row[k] = v;
            return row;
        }

        static IDictionary<string, object> Values(object row) =>
            row as IDictionary<string, object> ?? row.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(row));

        public static readonly DateTime Day = new(2026, 3, 15);

        /// <summary>An invoice of the given kind (Sales or Purchases) as its service saves it.</summary>
        public static Dictionary<string, object> Invoice(string kind, int code, int person, decimal net, int status = 1, DateTime? date = null) =>
            Zero("CostCenterChartCode PaymentTermCode Tax1TypeCode Tax1TypeValue Tax2TypeValue Tax3TypeValue Tax4TypeValue Tax5TypeValue InvoiceDiscountRate InvoiceDiscountValue TotalPrice StatusBy CreatedBy CurrencyCode ExchangeRate",
                new Dictionary<string, object>
                {
                    [kind + "InvoiceCode"] = code, [kind + "InvoiceSerial"] = code, [kind == "Sales" ? "CustomerCode" : "SupplierCode"] = person,
                    [kind + "InvoiceDate"] = date ?? Day, ["NetPrice"] = net, ["Status"] = status, ["StatusDate"] = Day, ["CreationDate"] = Day,
                    [kind == "Sales" ? "InvoiceItemsDiscountValue" : "TotalAdditionalCosts"] = 0
                });

        /// <summary>An invoice return of the given kind as its service saves it.</summary>
        public static Dictionary<string, object> Return(string kind, int code, int invoice, decimal net) =>
            Zero("CurrencyCode ExchangeRate Tax1TypeCode Tax1TypeValue Tax2TypeValue Tax3TypeValue Tax4TypeValue Tax5TypeValue InvoiceDiscountRate InvoiceDiscountValue TotalPrice PaidAmount StatusBy CreatedBy",
                new Dictionary<string, object>
                {
                    [kind + "InvoiceReturnCode"] = code, [kind + "InvoiceReturnSerial"] = code, [kind + "InvoiceCode"] = invoice,
                    [kind + "InvoiceReturnDate"] = Day, ["NetPrice"] = net, ["Status"] = 1, ["StatusDate"] = Day, ["CreationDate"] = Day
                });

        public static object FinancialYear(int code, bool closed = false, int year = 2026) => new
        {
            FinancialYearCode = code, Name = "Y", Arabic_Name = "Y", StartingYearDate = new DateTime(year, 1, 1), EndingYearDate = new DateTime(year, 12, 31),
            IsActive = true, IsClosed = closed, SaveJournalSerialWithDate = true
        };

        public static object Person(int code, int rowType, string name) => new { PersonCode = code, PersonSerial = "P" + code, Name = name, Arabic_Name = name, PersonGroupCode = 1, IsActive = true, RowType = rowType };

        /// <summary>
        /// Inserts rows as a job's own saves leave them, with foreign keys off so that rows the read
        /// does not touch (tax types, payment terms, cost centers...) need not exist.
        /// </summary>
        public static void Rows(ErpHost host, params (string Table, object Row)[] rows)
        {
            var db = host.Get<InventoryContext>().Database;
            db.OpenConnection();
            db.ExecuteSqlRaw("PRAGMA foreign_keys = OFF");
            foreach (var (table, row) in rows)
            {
                var values = Values(row);
                var sql = $"INSERT INTO \"{table}\" ({string.Join(",", values.Keys.Select(k => $"\"{k}\""))}) VALUES ({string.Join(",", values.Keys.Select((k, i) => $"{{{i}}}"))})";
                db.ExecuteSqlRaw(sql, values.Values.ToArray());
            }
            db.ExecuteSqlRaw("PRAGMA foreign_keys = ON");
        }
    }
}
