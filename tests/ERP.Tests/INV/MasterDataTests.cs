/*
 * Tests the inventory master data services: categories, groups, types, stores, financial branches,
 * transaction types and user privileges on stores and types. Each test uses a fresh ErpHost, saves
 * through the service, reads back, and checks refusals by CustomException message against resource
 * strings. Codes the services write back into the DTOs are reused as parents and keys in later
 * calls.
 */
using BLL.ERP._IAppServices.INV;
using Models.ERP.INV;
using Models.ERP.Resource;
using SharedKernel.Global.Dto;
using SST.Exceptions;

namespace ERP.Tests.INV
{
    public class MasterDataTests
    {
        [Fact]
        public void Categories_are_saved_read_paged_edited_and_removed()
        {
            using var host = new ErpHost();
            var svc = host.Get<IItemCategoryAppService>();
            var a = new ItemCategoryDto { Name = "A", Arabic_Name = "أ" };
            svc.Save(a);
            svc.Save(new ItemCategoryDto { Name = "B", Arabic_Name = "ب" });
            // Save with a's code updates A in place, so the count stays at 2.
            svc.Save(new ItemCategoryDto { Name = "A2", Arabic_Name = "أ2" }, a.ItemCategoryCode.Value);
            Assert.Equal("A2", svc.GetById(a.ItemCategoryCode.Value).Name);
            Assert.Equal(2, svc.GetAll(new QuickSearchDto()).TotalCount);
            svc.Remove(a.ItemCategoryCode.Value);
            Assert.Single(svc.GetAll());
            // A second removal of the same code is refused as not existing.
            Assert.Equal(INVCommonRes.ItemCategoryNotExist, Assert.Throws<CustomException>(() => svc.Remove(a.ItemCategoryCode.Value)).Message);
        }

        [Fact]
        public void Groups_check_their_parent_and_refuse_removal_while_a_card_uses_them()
        {
            using var host = new ErpHost();
            var svc = host.Get<IItemGroupAppService>();
            // The group table is empty, so parent 99 cannot exist.
            Assert.Equal(INVCommonRes.ParentNotExistInItemGroup, Assert.Throws<CustomException>(() => svc.Save(new ItemGroupDto { Name = "X", Arabic_Name = "س", ParentId = 99 })).Message);
            var card = Inv.Card(host, "1", Inv.Unit(host, "pc"));
            // The parent is the group Inv.Card created for the card.
            var child = new ItemGroupDto { Name = "Child", Arabic_Name = "فرع", ParentId = card.ItemGroupCode };
            svc.Save(child);
            svc.Save(new ItemGroupDto { Name = "Child2", Arabic_Name = "فرع2", ParentId = card.ItemGroupCode }, child.ItemGroupCode.Value);
            Assert.Equal("Child2", svc.GetById(child.ItemGroupCode.Value).Name);
            // The two groups are the card's group and the child.
            Assert.Equal(2, svc.GetAll().Count);
            // The card's group is refused removal because the card still uses it.
            Assert.Equal(INVCommonRes.ItemGroupRelatedToItemCard, Assert.Throws<CustomException>(() => svc.Remove(card.ItemGroupCode)).Message);
            svc.Remove(child.ItemGroupCode.Value);
            Assert.Single(svc.GetAll());
        }

        [Fact]
        public void A_type_with_children_is_removed_with_them()
        {
            using var host = new ErpHost();
            var svc = host.Get<IItemTypeAppService>();
            var root = new ItemTypeDto { Name = "Root", Arabic_Name = "جذر" };
            svc.Save(root);
            var child = new ItemTypeDto { Name = "Child", Arabic_Name = "فرع", ParentId = root.ItemTypeCode };
            svc.Save(child);
            // This builds a three-level chain: root, child and grand.
            svc.Save(new ItemTypeDto { Name = "Grand", Arabic_Name = "حفيد", ParentId = child.ItemTypeCode });
            var other = new ItemTypeDto { Name = "Other", Arabic_Name = "آخر" };
            svc.Save(other);
            svc.Save(new ItemTypeDto { Name = "Other2", Arabic_Name = "آخر2" }, other.ItemTypeCode.Value);
            Assert.Equal("Other2", svc.GetById(other.ItemTypeCode.Value).Name);
            // Parent 99 does not exist among the saved types.
            Assert.Equal(INVCommonRes.ParentNotExistInItemType, Assert.Throws<CustomException>(() => svc.Save(new ItemTypeDto { Name = "X", Arabic_Name = "س", ParentId = 99 })).Message);
            svc.Remove(root.ItemTypeCode.Value);
            // Removing root also removed child and grand, leaving only the renamed Other2.
            Assert.Equal(new[] { "Other2" }, svc.GetAll().Select(x => x.Name));
        }

        [Fact]
        public void A_store_with_children_is_removed_with_them_and_serials_follow_the_parent()
        {
            using var host = new ErpHost();
            var svc = host.Get<IStoreAppService>();
            // An empty table gives "1".
            Assert.Equal("1", svc.GetNextSerialNo(null));
            var root = Inv.Store(host, "1");
            // A child serial takes the parent's serial as its prefix, so the first child of "1" is
            // "1-1".
            Assert.Equal("1-1", svc.GetNextSerialNo(root));
            var child = Inv.Store(host, "1-1", root);
            // With "1-1" taken, the next child is "1-2".
            Assert.Equal("1-2", svc.GetNextSerialNo(root));
            Inv.Store(host, "1-1-1", child);
            Inv.Store(host, "1-1-2", child);
            // Children "1-1-1" and "1-1-2" exist under child, so the next is "1-1-3".
            Assert.Equal("1-1-3", svc.GetNextSerialNo(child));
            var other = Inv.Store(host, "2");
            // Only top-level serials "1" and "2" count here, so the next is "3".
            Assert.Equal("3", svc.GetNextSerialNo(null));
            // Serial "2" is already taken by other.
            Assert.Equal(INVCommonRes.MsgStoreCodeAlreadyExist, Assert.Throws<CustomException>(() => Inv.Store(host, "2")).Message);
            var edit = svc.GetById(other);
            edit.Name = "Main";
            svc.Save(edit, other);
            Assert.Equal("Main", svc.GetById(other).Name);
            svc.Remove(root);
            // Removing root took its child and grandchildren with it, leaving only other.
            Assert.Equal(new[] { other }, svc.GetAll().Select(x => x.StoreCode.Value));
            Assert.Equal(INVCommonRes.StoreNotExist, Assert.Throws<CustomException>(() => svc.GetById(root)).Message);
        }

        [Fact]
        public void Financial_branches_refuse_a_duplicate_serial()
        {
            using var host = new ErpHost();
            var svc = host.Get<IFinancialBranchAppService>();
            var a = new FinancialBranchDto { Name = "Cairo", Arabic_Name = "القاهرة", BranchSerial = "01", Audit = new CreateModifyDto() };
            svc.Save(a);
            svc.Save(new FinancialBranchDto { Name = "Giza", Arabic_Name = "الجيزة", BranchSerial = "02", Audit = new CreateModifyDto() });
            // The serial "02" already belongs to Giza, and the save is refused even without an
            // Audit.
            Assert.Equal(INVCommonRes.FinancialBranchDuplicateBranchSerial, Assert.Throws<CustomException>(() => svc.Save(new FinancialBranchDto { Name = "X", Arabic_Name = "س", BranchSerial = "02" })).Message);
            // The update keeps serial "01", which clashes only with this branch itself, so it is
            // accepted.
            svc.Save(new FinancialBranchDto { FinancialBranchCode = a.FinancialBranchCode, Name = "Alex", Arabic_Name = "الإسكندرية", BranchSerial = "01", Audit = new CreateModifyDto() }, a.FinancialBranchCode.Value);
            Assert.Equal("Alex", svc.GetById(a.FinancialBranchCode.Value).Name);
            Assert.Equal(2, svc.GetAll_Read(new QuickSearchDto()).TotalCount);
            svc.Remove(a.FinancialBranchCode.Value);
            Assert.Single(svc.GetAll());
        }

        [Fact]
        public void Transaction_types_filter_by_approval_and_predefined_ones_cannot_be_removed()
        {
            using var host = new ErpHost();
            var svc = host.Get<ITransactionTypeAppService>();
            var a = new TransactionTypeDto { Name = "In", Arabic_Name = "وارد", IndicatorType = 1, IsNeedApprove = true };
            svc.Save(a);
            var b = new TransactionTypeDto { Name = "Out", Arabic_Name = "منصرف", IndicatorType = 2, IsPredefined = true };
            svc.Save(b);
            // Only a needs approval, so passing true returns one type.
            Assert.Single(svc.GetAll(true));
            Assert.Equal(2, svc.GetAll(new QuickSearchDto()).TotalCount);
            a.Name = "In2";
            svc.Save(a, a.TransactionTypeCode.Value);
            Assert.Equal("In2", svc.GetById(a.TransactionTypeCode.Value).Name);
            // b is predefined, so its removal is refused; a, which is not, is removed next.
            Assert.Equal(INVCommonRes.TransactionTypeIsPredefinedCanNotModified, Assert.Throws<CustomException>(() => svc.Remove(b.TransactionTypeCode.Value)).Message);
            svc.Remove(a.TransactionTypeCode.Value);
            Assert.Single(svc.GetAll());
        }

        [Fact]
        public void User_privileges_on_stores_and_transaction_types_replace_the_users_set()
        {
            using var host = new ErpHost();
            var s1 = Inv.Store(host, "1");
            var s2 = Inv.Store(host, "2");
            var stores = host.Get<IStoreUserPrivilegeAppService>();
            // Saving for user 5 replaces that user's whole set; here the set holds stores s1 and
            // s2.
            stores.Save(new List<StoreUserPrivilegeDto> { new() { SecurityUserCode = 5, StoreCode = s1, Audit = CreationDto.CreateFactory(1, DateTime.Now) }, new() { SecurityUserCode = 5, StoreCode = s2, Audit = CreationDto.CreateFactory(1, DateTime.Now) } }, 5);
            Assert.Equal(2, stores.Get((int?)5).Count);
            // The second save lists only s2, so s1 is dropped rather than kept alongside it.
            stores.Save(new List<StoreUserPrivilegeDto> { new() { SecurityUserCode = 5, StoreCode = s2, Audit = CreationDto.CreateFactory(1, DateTime.Now) } }, 5);
            Assert.Equal(new[] { s2 }, stores.GetStoreIdz(5));
            Assert.Equal(new[] { 5 }, stores.GetStoreUserIdz(s2));
            Assert.Equal(s2, stores.Get(s2, 5).StoreCode);
            // s1 no longer has a privilege row for user 5.
            Assert.Equal(INVCommonRes.StoreUserPrivilegeNotExist, Assert.Throws<CustomException>(() => stores.Get(s1, 5)).Message);

            // Types 1 and 2 must exist before privileges refer to them.
            Inv.TransactionTypes(host);
            var types = host.Get<ITransactionTypeUserPrivilegeAppService>();
            // Type 1 is selected with price viewing, and type 2 is saved unselected.
            types.Save(new List<TransactionTypeUserPrivilegeDto> { new() { TransactionTypeCode = 1, SecurityUserCode = 5, IsSelected = true, ViewPrice = true }, new() { TransactionTypeCode = 2, SecurityUserCode = 5, IsSelected = false } }, 5);
            var list = types.Get((int?)5);
            Assert.True(list.Single(x => x.TransactionTypeCode == 1).ViewPrice);
            Assert.Equal(new[] { 1 }, list.Where(x => x.IsSelected).Select(x => x.TransactionTypeCode.Value));
            // Only the selected type 1 is returned for user 5.
            Assert.Equal(new[] { 1 }, types.GetTransactionTypeByUser(5).Select(x => x.TransactionTypeCode.Value));
            // Type 2 was saved unselected, yet reading its privilege reports it as missing.
            Assert.Equal(INVCommonRes.TransactionTypeUserPrivilegeNotExist, Assert.Throws<CustomException>(() => types.Get(2, 5)).Message);
        }
    }
}
