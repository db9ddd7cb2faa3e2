/*
 * Checks the account and cost-center charts and their levels. Levels are numbered by serial, and
 * the next level's PrevDigitsSum is the total of the digit counts before it. A child's serial is
 * built from its parent's serial followed by a running number. Deleting is refused for levels in
 * use and for accounts with children, and save replaces the serial and level sent with the ones
 * derived from the parent.
 */
using BLL.ERP._IAppServices.GL;
using Models.ERP.GL;
using Models.ERP.Resource;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Dto;
using SST.Exceptions;

namespace ERP.Tests.GL
{
    public class AccountsChartTests
    {
        [Fact]
        public void Levels_are_numbered_by_serial_and_removed_deepest_first()
        {
            using var host = new ErpHost();
            var codes = Gl.Accounts(host, 0);
            var svc = host.Get<IAccountsChartLevelService>();
            // Two levels already exist, so the next draft gets serial 3. The cost-center test
            // shows that PrevDigitsSum 3 comes from levels of 1 and 2 digits.
            var third = svc.SaveGet(1, DateTime.Now);
            Assert.Equal((3, 3), (third.AccountsChartLevelSerial, third.PrevDigitsSum));
            var levels = svc.GetList();
            // SaveGet only builds a draft: the list still holds two levels.
            Assert.Equal(2, levels.Count);
            var page = svc.GetAll(new QuickSearchDto());
            // level 1 is used by the main account; level 2 is unused and the last one
            Assert.Equal(new[] { (false, false), (true, true) }, page.Items.OrderBy(p => p.AccountsChartLevelSerial).Select(p => (p.IsEditable, p.IsDeletable)));
            var level2 = svc.GetById(levels[1].AccountsChartLevelCode.Value);
            Assert.True(level2.IsEditable);
            level2.Name = "Level 2";
            svc.Save(level2, level2.AccountsChartLevelCode.Value);
            Assert.Equal("Level 2", svc.GetById(level2.AccountsChartLevelCode.Value).Name);
            // Level 1 has an account on it and cannot be removed.
            var used = Assert.Throws<CustomException>(() => svc.Remove(levels[0].AccountsChartLevelCode.Value));
            Assert.Equal(GLCommonRes.CanotDeleteLevelUsed, used.Message);
            svc.Remove(level2.AccountsChartLevelCode.Value);
            Assert.Single(svc.GetAll());
            Assert.Equal(GLCommonRes.NotExistdata, Assert.Throws<CustomException>(() => svc.GetById(999)).Message);
        }

        [Fact]
        public void Accounts_take_serials_and_levels_from_their_parent()
        {
            using var host = new ErpHost();
            var codes = Gl.Accounts(host);
            var svc = host.Get<IAccountsChartService>();
            // A main account "1" with children "101" and "102" follows from a 1-digit first level
            // and a 2-digit second level.
            Assert.Equal(new[] { "1", "101", "102" }, codes.Select(c => svc.GetById(c).SerialNo));
            // The next child of "1" follows "102", and the next top-level account follows "1".
            Assert.Equal("103", svc.GetNextAccountsChartSerialNo(codes[0]).SerialNo);
            Assert.Equal("2", svc.GetNextAccountsChartSerialNo(null).SerialNo);
            var all = svc.GetAll();
            // Only the main account allows children.
            Assert.Equal(new[] { true, false, false }, all.OrderBy(a => a.SerialNo).Select(a => a.IsAddAllowed));
            Assert.Equal(2, svc.GetAccountsChartNotMain().Count);
            // Names of non-main accounts are shown as serial, dash, name.
            Assert.Equal("101 - Sub0", svc.GetAccountsChartNotMain().First(a => a.AccountsChartCode == codes[1]).Name);
            // no level under the last one; no child under a sub account; a main account with children stays
            Assert.Equal(GLCommonRes.NotValidLevelExisted, Assert.Throws<CustomException>(() => svc.GetNextAccountsChartSerialNo(codes[1])).Message);
            Assert.Equal(GLCommonRes.AccountHasChildrenCanNotRemoved, Assert.Throws<CustomException>(() => svc.Remove(codes[0])).Message);
            // A new child that is not set visible is refused.
            Assert.Equal(GLCommonRes.AccountShouldAddedAsActive, Assert.Throws<CustomException>(() => svc.Save(new AccountsChartDto { Name = "x", Arabic_Name = "x", ParentId = codes[0] })).Message);
            svc = Gl.NewRequest<IAccountsChartService>(host);
            var edit = svc.GetById(codes[2]);
            edit.Name = "Cash";
            edit.Audit = Gl.Modified;
            svc.Save(edit, codes[2]);
            Assert.Equal("Cash", svc.GetById(codes[2]).Name);
            // Removing "101" leaves "1" and "102".
            svc.Remove(codes[1]);
            Assert.Equal(2, svc.GetList().Count);
            // top-level serials run on past "9": "10" is followed by "11"
            for (var i = 2; i <= 10; i++)
            {
                var top = svc.GetNextAccountsChartSerialNo(null);
                (top.Name, top.Arabic_Name, top.IsMain, top.IsVisible, top.FollowListCode, top.CostCenterStatusCode, top.Audit) = ("T" + i, "T" + i, true, true, 1, 1, Gl.Modified);
                svc.Save(top);
            }
            // Nine saves after "1" give "2" through "10".
            Assert.Equal("11", svc.GetNextAccountsChartSerialNo(null).SerialNo);
            // a new account stores the serial and level worked out from its parent, not the ones sent
            var late = svc.GetNextAccountsChartSerialNo(codes[0]);
            (late.Name, late.Arabic_Name, late.IsVisible, late.CostCenterStatusCode, late.Audit, late.SerialNo, late.AccountsChartLevelCode) = ("Late", "Late", true, 1, Gl.Modified, "999", svc.GetById(codes[0]).AccountsChartLevelCode);
            svc.Save(late);
            // The save keeps "103" and not the "999" that was sent, because "102" is still the
            // last child. It also takes the level of sibling "102" instead of the parent level
            // that was sent.
            Assert.Equal(("103", svc.GetById(codes[2]).AccountsChartLevelCode), (svc.GetById(late.AccountsChartCode.Value).SerialNo, svc.GetById(late.AccountsChartCode.Value).AccountsChartLevelCode));
        }

        [Fact]
        public void Cost_centers_follow_their_levels()
        {
            using var host = new ErpHost();
            var levels = host.Get<ICostCenterChartLevelService>();
            foreach (var digits in new[] { 1, 2 })
            {
                var level = levels.SaveGet(1, DateTime.Now);
                level.Name = level.Arabic_Name = "L" + digits;
                level.NumberOfDigits = digits;
                levels.Save(level);
            }
            // Levels of 1 and 2 digits give a next serial of 3 and a PrevDigitsSum of 3 (1 + 2).
            Assert.Equal((3, 3), (levels.SaveGet(1, DateTime.Now).CostCenterChartLevelSerial, levels.SaveGet(1, DateTime.Now).PrevDigitsSum));
            // The two SaveGet calls above saved nothing, so the total is still 2.
            Assert.Equal(2, levels.GetAll(new QuickSearchDto()).TotalCount);
            Assert.Equal(GLCommonRes.NotExistdata, Assert.Throws<CustomException>(() => levels.Remove(999)).Message);
            var svc = host.Get<ICostCenterChartService>();
            CostCenterChartDto Next(int? parent, string name, bool isMain = false)
            {
                var c = svc.GetNextCostCenterChartSerialNo(parent);
                (c.Name, c.Arabic_Name, c.IsMain, c.IsVisible) = (name, name, isMain, true);
                c.Audit = CreateModifyDto.CreateFactory(1, DateTime.Now);
                return c;
            }
            var main = Next(null, "Main", true);
            svc.Save(main);
            var a = Next(main.CostCenterChartCode, "A");
            svc.Save(a);
            var b = Next(main.CostCenterChartCode, "B");
            svc.Save(b);
            // Same numbering as accounts: "1" then "101" and "102".
            Assert.Equal(new[] { "1", "101", "102" }, new[] { main, a, b }.Select(c => svc.GetById(c.CostCenterChartCode.Value).SerialNo));
            Assert.Equal("L2", svc.GetById(a.CostCenterChartCode.Value).CostCenterChartLevelName);
            Assert.Equal(2, svc.GetCostCenterChartsNotMain().Count);
            Assert.Equal(new[] { true, false, false }, svc.GetAll().OrderBy(c => c.SerialNo).Select(c => c.IsAddAllowed));
            // With only two levels, a child of a level-2 center has no level to go on.
            Assert.Equal(GLCommonRes.MaxLevelExceeded, Assert.Throws<CustomException>(() => svc.GetNextCostCenterChartSerialNo(a.CostCenterChartCode)).Message);
            Assert.Equal(GLCommonRes.AccountHasChildrenCanNotRemoved, Assert.Throws<CustomException>(() => svc.Remove(main.CostCenterChartCode.Value)).Message);
            svc = Gl.NewRequest<ICostCenterChartService>(host);
            var edit = svc.GetById(b.CostCenterChartCode.Value);
            edit.Name = "Bee";
            edit.Audit = Gl.Modified;
            svc.Save(edit, b.CostCenterChartCode.Value);
            Assert.Equal("Bee", svc.GetById(b.CostCenterChartCode.Value).Name);
            svc.Remove(a.CostCenterChartCode.Value);
            Assert.Equal(2, svc.GetList().Count);
            // a new center stores the serial and level worked out from its parent, not the ones sent
            var late = Next(main.CostCenterChartCode, "Late");
            (late.SerialNo, late.CostCenterChartLevelCode) = ("999", svc.GetById(main.CostCenterChartCode.Value).CostCenterChartLevelCode);
            svc.Save(late);
            // "103" follows the remaining "102", and the level name is the one of the parent's
            // children and not the parent's own level.
            Assert.Equal(("103", "L2"), (svc.GetById(late.CostCenterChartCode.Value).SerialNo, svc.GetById(late.CostCenterChartCode.Value).CostCenterChartLevelName));
        }
    
        [Fact]
        public void Customers_and_vendors_accounts_lie_two_levels_under_the_configured_main_accounts()
        {
            using var host = new ErpHost();
            var customers = Gl.Accounts(host, 0)[0];
            var levels = host.Get<IAccountsChartLevelService>();
            // A third level with 2 digits makes room for group and leaf accounts two levels below
            // each root.
            var third = levels.SaveGet(1, DateTime.Now);
            (third.Name, third.Arabic_Name, third.NumberOfDigits) = ("L3", "L3", 2);
            levels.Save(third);
            var svc = host.Get<IAccountsChartService>();
            int Add(int? parent, bool isMain)
            {
                var a = svc.GetNextAccountsChartSerialNo(parent);
                (a.Name, a.Arabic_Name, a.IsMain, a.IsVisible, a.FollowListCode, a.CostCenterStatusCode, a.Audit) = ("A", "A", isMain, true, 1, 1, CreateModifyDto.CreateFactory(1, DateTime.Now));
                svc.Save(a);
                return a.AccountsChartCode.Value;
            }
            var vendors = Add(null, true);
            var other = Add(null, true);
            // For each root, adds a main group and a non-main leaf under it. Under root "1" this
            // gives "101" and "10101".
            var leaves = new[] { customers, vendors, other }.Select(root => { var group = Add(root, true); return (group, leaf: Add(group, false)); }).ToArray();
            var db = host.Get<DAL.ERP.ApplicationContext.InventoryContext>().Database;
            // The config rows are added after the accounts and before the lookups, which then
            // split the leaves into the customers root, the vendors root and the rest.
            db.ExecuteSqlRaw("INSERT INTO ConfigParameter (ConfigKey, ConfigValue) VALUES ({0}, {1}), ({2}, {3})", "ACC_CustomersMainAccountsChartCode", customers.ToString(), "ACC_VendorsMainAccountsChartCode", vendors.ToString());
            Assert.Equal("10101", Assert.Single(svc.GetCustomersAccountsChartNotMain()).SerialNo);
            Assert.Equal(leaves[1].leaf, Assert.Single(svc.GetVendorsAccountsChartNotMain()).AccountsChartCode);
            Assert.Equal(leaves[2].leaf, Assert.Single(svc.GetNotCustomersNotVendorsAccountsChartNotMain()).AccountsChartCode);
            // This lookup returns the main group directly under the customers root, not its leaf.
            Assert.Equal(leaves[0].group, Assert.Single(svc.GetCustomersAccountNotName()).AccountsChartCode);
            Assert.Equal("10101 - A", svc.GetCustomersAccountsChartNotMain()[0].Name);
        }
    }
}
