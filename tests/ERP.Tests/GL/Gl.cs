/*
 * Sets up GL data that several tests share, using the program's own services where they exist and
 * the context otherwise. Accounts saves two chart levels first, then the follow list and
 * cost-center status rows with code 1 that the accounts point at, then a main account and its sub
 * accounts. NewRequest resolves a service from a new scope, so reads see committed rows instead of
 * entities the host's scope still tracks.
 */
using BLL.ERP._IAppServices.GL;
using DAL.ERP.ApplicationContext;
using Microsoft.Extensions.DependencyInjection;
using DAL.ERP.Entities.GL;
using Models.ERP.GL;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;

namespace ERP.Tests.GL
{
    /// <summary>What several GL jobs need first: a two-level chart of accounts and a currency.</summary>
    static class Gl
    {
        /// <summary>Levels of 1 and 2 digits, a main account "1" and sub accounts under it; returns their codes.</summary>
        public static int[] Accounts(ErpHost host, int subAccounts = 2)
        {
            var levels = host.Get<IAccountsChartLevelService>();
            foreach (var digits in new[] { 1, 2 })
            {
                // Levels are saved in order, 1 digit and then 2 digits, and each is named after
                // its digit count (L1, L2).
                var level = levels.SaveGet(1, DateTime.Now);
                level.Name = level.Arabic_Name = "L" + digits;
                level.NumberOfDigits = digits;
                levels.Save(level);
            }
            var ctx = host.Get<InventoryContext>();
            // Code 1 is set explicitly because the main account below points at FollowListCode and
            // CostCenterStatusCode 1. Both rows must be saved before chart.Save runs.
            ctx.FollowLists.Add(new FollowList { FollowListCode = 1, Name = "Balance", Arabic_Name = "ميزانية", Audit = CreateModify.CreateFactory(1, DateTime.Now) });
            ctx.CostCenterStatus.Add(new CostCenterStatus { CostCenterStatusCode = 1, Name = "None", Arabic_Name = "لا", Audit = CreateModify.CreateFactory(1, DateTime.Now) });
            ctx.SaveChanges();
            var chart = host.Get<IAccountsChartService>();
            // A null parent gives a top-level account, which is then marked as main.
            var main = chart.GetNextAccountsChartSerialNo(null);
            (main.Name, main.Arabic_Name, main.IsMain, main.IsVisible, main.FollowListCode, main.CostCenterStatusCode) = ("Assets", "أصول", true, true, 1, 1);
            main.Audit = CreateModifyDto.CreateFactory(1, DateTime.Now);
            chart.Save(main);
            // With the default of two subs, the result is [main, sub0, sub1], which the tests
            // index as acc[1] and acc[2].
            var codes = new List<int> { main.AccountsChartCode.Value };
            for (int i = 0; i < subAccounts; i++)
            {
                var sub = chart.GetNextAccountsChartSerialNo(main.AccountsChartCode);
                (sub.Name, sub.Arabic_Name, sub.IsVisible, sub.CostCenterStatusCode) = ("Sub" + i, "فرعي" + i, true, 1);
                sub.Audit = CreateModifyDto.CreateFactory(1, DateTime.Now);
                chart.Save(sub);
                codes.Add(sub.AccountsChartCode.Value);
            }
            return codes.ToArray();
        }

        /// <summary>The service as a new request gets it (its own scope and context).</summary>
        public static T NewRequest<T>(ErpHost host) => host.Host.Services.CreateScope().ServiceProvider.GetRequiredService<T>();

        /// <summary>
        /// Builds a new object on each read, with modification fields as well as creation ones, for
        /// saves that edit.
        /// </summary>
        public static CreateModifyDto Modified => new() { CreatedBy = 1, CreationDate = DateTime.Now, ModifiedBy = 1, ModificationDate = DateTime.Now };

        public static void Currency(ErpHost host, byte code = 1, double rate = 1)
        {
            var ctx = host.Get<InventoryContext>();
            ctx.Currencies.Add(new DAL.ERP.Entities.Common.Currency { CurrencyCode = code, Name = "C" + code, Arabic_Name = "C" + code, Rate = rate, Audit = CreateModify.CreateFactory(1, DateTime.Now) });
            ctx.SaveChanges();
        }
    }
}
