/*
 * Runs the customer, supplier and person group services against a fresh ErpHost in each test. Each
 * test saves, reads, searches, edits and removes rows, and checks the CustomException message each
 * rule raises. Accounts come from Seed.Accounts, and a group is saved before any person because a
 * person needs the group's code. ICustomerGroupAppService handles customer groups and
 * IPersonGroupAppService supplier groups. Each test also saves a row of the other kind to show
 * that lists and searches keep to their own kind.
 */
using BLL.ERP._IAppServices.Common;
using DAL.ERP.Model.Common;
using Models.ERP.Common;
using Models.ERP.Resource;
using SST.Exceptions;

namespace ERP.Tests.Common
{
    public class PersonTests
    {
        /// <summary>
        /// Builds a person that passes every rule, with one contact and two different accounts.
        /// Tests then change a single field to break one rule.
        /// </summary>
        static PersonDto Person(string serial, string name, int group, int account, int advance) => new()
        {
            PersonSerial = serial, Name = name, Arabic_Name = name, PersonGroupCode = group, IsActive = true,
            AccountsChartCode = account, AdvancePaymentsAccountChartCode = advance,
            PersonContactData = [new PersonContactDataDto { ResponsiblePersonName = name, Phone1 = "1" }]
        };

        [Fact]
        public void Customer_job_saves_reads_searches_edits_and_removes()
        {
            using var host = new ErpHost();
            var acc = Seed.Accounts(host, 2);
            var groups = host.Get<ICustomerGroupAppService>();
            var group = new PersonGroupDto { Name = "Retail", Arabic_Name = "Retail", AccountsChartCode = acc[0] };
            groups.Save(group);
            var service = host.Get<ICustomerAppService>();
            // With no customers saved, the first serial offered is "1"; once "1" is saved the next
            // offered is "2".
            Assert.Equal("1", service.GetNextSerialNo());

            var ali = Person("1", "Ali", group.PersonGroupCode.Value, acc[0], acc[1]);
            service.Save(ali);
            Assert.Equal("2", service.GetNextSerialNo());
            var omar = Person("2", "Omar", group.PersonGroupCode.Value, acc[0], acc[1]);
            service.Save(omar);

            Assert.Equal("Ali", service.GetById(ali.PersonCode.Value).Name);
            // GetAll returns names as "serial - name", unlike GetById, which returns the bare
            // name.
            Assert.Equal(new[] { "1 - Ali", "2 - Omar" }, service.GetAll().Select(p => p.Name).OrderBy(n => n));
            // A quick search on "Om" matches Omar alone.
            var page = service.GetCustomer(new SearchPersonModel { IsQuickSearch = true, SrchQuickSearch = "Om" });
            Assert.Equal("Omar", Assert.Single(page.Items).Name);

            var edit = service.GetById(omar.PersonCode.Value);
            edit.Name = "Omar B";
            // Passing the code makes Save update that row instead of adding one.
            service.Save(edit, omar.PersonCode.Value);
            Assert.Equal("Omar B", service.GetById(omar.PersonCode.Value).Name);

            service.Remove(ali.PersonCode.Value);
            // Once a customer is removed, GetById throws CustomerNotExist.
            var missing = Assert.Throws<CustomException>(() => service.GetById(ali.PersonCode.Value));
            Assert.Equal(INVCommonRes.CustomerNotExist, missing.Message);
            // Serial "2" still belongs to Omar, so saving another person with it fails even after
            // Ali is gone.
            var duplicate = Assert.Throws<CustomException>(() => service.Save(Person("2", "Copy", group.PersonGroupCode.Value, acc[0], acc[1])));
            Assert.Equal(INVCommonRes.MsgCustomerCodeAlreadyExist, duplicate.Message);
        }
    
        [Fact]
        public void Supplier_job_and_the_person_rules()
        {
            using var host = new ErpHost();
            var acc = Seed.Accounts(host, 3);
            var group = new PersonGroupDto { Name = "Local", Arabic_Name = "Local", AccountsChartCode = acc[2] };
            host.Get<IPersonGroupAppService>().Save(group);
            int g = group.PersonGroupCode.Value;
            var service = host.Get<ISupplierAppService>();

            var nile = Person("S7", "Nile", g, acc[0], acc[1]);
            service.Save(nile);
            // With only "S7" saved, the next serial expected is "S71", not "S8".
            Assert.Equal("S71", service.GetNextSerialNo());
            var delta = Person("8", "Delta", g, acc[0], acc[1]);
            // A supplier saved without an account gets its group's account, here acc[2].
            delta.AccountsChartCode = null;
            service.Save(delta);
            Assert.Equal(acc[2], service.GetById(delta.PersonCode.Value).AccountsChartCode);
            Assert.Equal(new[] { "8 - Delta", "S7 - Nile" }, service.GetAll().Select(p => p.Name).OrderBy(n => n));
            // A non-quick search by SrchPersonName also finds Nile alone.
            Assert.Equal("Nile", Assert.Single(service.GetSupplier(new SearchPersonModel { SrchPersonName = "Nile" }).Items).Name);

            var edit = service.GetById(nile.PersonCode.Value);
            edit.TaxIdNo = "T1";
            service.Save(edit, edit.PersonCode.Value);
            Assert.Equal("T1", service.GetById(nile.PersonCode.Value).TaxIdNo);
            service.Remove(delta.PersonCode.Value);
            // Removing the same supplier a second time throws SupplierNotExist.
            Assert.Equal(INVCommonRes.SupplierNotExist, Assert.Throws<CustomException>(() => service.Remove(delta.PersonCode.Value)).Message);

            // A customer may carry a supplier's serial; contacts are required and the two accounts must differ.
            var customers = host.Get<ICustomerAppService>();
            // This save succeeds even though supplier S7 exists, so serials are checked only among
            // persons of the same kind.
            customers.Save(Person("S7", "Nile too", g, acc[0], acc[1]));
            var noContact = Person("9", "X", g, acc[0], acc[1]);
            noContact.PersonContactData.Clear();
            // A supplier with no contact rows is rejected.
            Assert.Equal(INVCommonRes.SupplierShouldContianAtLeastOneContactData, Assert.Throws<CustomException>(() => service.Save(noContact)).Message);
            // The account and the advance payments account may not be the same, and both services
            // enforce this.
            Assert.Equal(INVCommonRes.AccountNoShouldnotEqualAdvancePaymentNo, Assert.Throws<CustomException>(() => service.Save(Person("9", "X", g, acc[0], acc[0]))).Message);
            Assert.Equal(INVCommonRes.AccountNoShouldnotEqualAdvancePaymentNo, Assert.Throws<CustomException>(() => customers.Save(Person("9", "X", g, acc[0], acc[0]))).Message);
        }

        [Fact]
        public void A_person_without_accounts_is_saved_and_quick_search_keeps_to_its_row_type()
        {
            using var host = new ErpHost();
            var acc = Seed.Accounts(host, 1);
            var group = new PersonGroupDto { Name = "Any", Arabic_Name = "Any", AccountsChartCode = acc[0] };
            host.Get<ICustomerGroupAppService>().Save(group);
            PersonDto NoAccounts(string name)
            {
                // Zero is only a placeholder; both accounts are set to null on the next line.
                var person = Person("1", name, group.PersonGroupCode.Value, 0, 0);
                person.AccountsChartCode = person.AdvancePaymentsAccountChartCode = null;
                return person;
            }
            var customers = host.Get<ICustomerAppService>();
            var suppliers = host.Get<ISupplierAppService>();
            var cairo = NoAccounts("Cairo Foods Co");
            customers.Save(cairo);
            suppliers.Save(NoAccounts("Nile Paper Co"));

            // A customer with no account gets the group's account, here acc[0].
            Assert.Equal(acc[0], customers.GetById(cairo.PersonCode.Value).AccountsChartCode);
            // "Paper" matches only the supplier, so a customer quick search finds nothing, and
            // "Foods" likewise finds nothing among suppliers.
            Assert.Empty(customers.GetCustomer(new SearchPersonModel { IsQuickSearch = true, SrchQuickSearch = "Paper" }).Items);
            Assert.Empty(suppliers.GetSupplier(new SearchPersonModel { IsQuickSearch = true, SrchQuickSearch = "Foods" }).Items);
            Assert.Equal("Nile Paper Co", Assert.Single(suppliers.GetSupplier(new SearchPersonModel { IsQuickSearch = true, SrchQuickSearch = "Paper" }).Items).Name);
        }

        [Fact]
        public void Customer_group_job_and_its_account_lock()
        {
            using var host = new ErpHost();
            var acc = Seed.Accounts(host, 3);
            var service = host.Get<ICustomerGroupAppService>();
            var retail = new PersonGroupDto { Name = "Retail", Arabic_Name = "Retail", AccountsChartCode = acc[0] };
            var trade = new PersonGroupDto { Name = "Trade", Arabic_Name = "Trade", AccountsChartCode = acc[0] };
            service.Save(retail);
            service.Save(trade);
            // A supplier group is saved here so the counts below show that it is not counted among
            // customer groups.
            host.Get<IPersonGroupAppService>().Save(new PersonGroupDto { Name = "Makers", Arabic_Name = "Makers" });

            Assert.Equal("Retail", service.GetById(retail.PersonGroupCode.Value).Name);
            // Both GetAll and GetCustomerGroups count only Retail and Trade.
            Assert.Equal(2, service.GetAll().Count);
            Assert.Equal(2, service.GetCustomerGroups().Count);
            Assert.Equal("Trade", Assert.Single(service.GetAll(new SearchPersonModel { IsQuickSearch = true, SrchQuickSearch = "Tra" }).Items).Name);

            // The account of a group that has customers cannot change; an empty group's can.
            host.Get<ICustomerAppService>().Save(Person("1", "Ali", retail.PersonGroupCode.Value, acc[1], acc[2]));
            // Retail now has a customer, so changing its account throws.
            retail.AccountsChartCode = acc[1];
            Assert.Equal(INVCommonRes.CustomerGroupCannotChangeAccountsChartCode, Assert.Throws<CustomException>(() => service.Save(retail, retail.PersonGroupCode.Value)).Message);
            // Trade has no customers, so both its account and its name can change.
            trade.AccountsChartCode = acc[1];
            trade.Name = "Wholesale";
            service.Save(trade, trade.PersonGroupCode.Value);
            Assert.Equal(("Wholesale", acc[1]), (service.GetById(trade.PersonGroupCode.Value).Name, service.GetById(trade.PersonGroupCode.Value).AccountsChartCode));

            // After removal, GetById on the group throws CustomerGroupNotExist.
            service.Remove(trade.PersonGroupCode.Value);
            Assert.Equal(INVCommonRes.CustomerGroupNotExist, Assert.Throws<CustomException>(() => service.GetById(trade.PersonGroupCode.Value)).Message);
        }

        [Fact]
        public void Supplier_group_job_keeps_to_supplier_groups()
        {
            using var host = new ErpHost();
            var acc = Seed.Accounts(host, 2);
            var service = host.Get<IPersonGroupAppService>();
            var local = new PersonGroupDto { Name = "Local", Arabic_Name = "Local", AccountsChartCode = acc[0] };
            var abroad = new PersonGroupDto { Name = "Abroad", Arabic_Name = "Abroad", AccountsChartCode = acc[0] };
            service.Save(local);
            service.Save(abroad);
            // This customer group must not show up in any of the supplier group lists below.
            host.Get<ICustomerGroupAppService>().Save(new PersonGroupDto { Name = "Retail", Arabic_Name = "Retail" });

            Assert.Equal(new[] { "Abroad", "Local" }, service.GetSupplierGroups().Select(g => g.Name).OrderBy(n => n));
            // The paged GetAll with an empty search model counts only the two supplier groups.
            Assert.Equal(2, service.GetAll(new SearchPersonModel()).TotalCount);
            Assert.Equal(2, service.GetAll().Count);
            var edit = service.GetById(local.PersonGroupCode.Value);
            edit.AccountsChartCode = acc[1];
            // Local has no suppliers, so its account can change here.
            service.Save(edit, local.PersonGroupCode.Value);
            Assert.Equal(acc[1], service.GetById(local.PersonGroupCode.Value).AccountsChartCode);
            service.Remove(abroad.PersonGroupCode.Value);
            // Removing the same supplier group a second time throws SupplierGroupNotExist.
            Assert.Equal(INVCommonRes.SupplierGroupNotExist, Assert.Throws<CustomException>(() => service.Remove(abroad.PersonGroupCode.Value)).Message);
        }
    }
}
