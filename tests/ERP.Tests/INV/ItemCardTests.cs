/*
 * Tests the item card, item unit import and bill-of-materials services, each against a fresh
 * ErpHost built from Inv helpers. Each test saves data and reads it back through the service's
 * query methods. Refusals are checked by comparing a CustomException's message with a resource
 * string. Sheet builds xlsx bytes in memory with EPPlus, so the import tests read no file from
 * disk.
 */
using BLL.ERP._IAppServices.INV;
using DAL.ERP.Model;
using Models.ERP.INV;
using Models.ERP.Resource;
using OfficeOpenXml;
using SharedKernel.Global.Dto;
using SST.Exceptions;
using SharedKernel.Global.Resource;

namespace ERP.Tests.INV
{
    public class ItemCardTests
    {
        /// <summary>
        /// Each inner array becomes one row written from cell A1 on a single sheet. Rows may differ
        /// in length, so a one-cell row such as { "h" } can serve as the header.
        /// </summary>
        static byte[] Sheet(params string[][] rows)
        {
            using var p = new ExcelPackage();
            var ws = p.Workbook.Worksheets.Add("S");
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < rows[r].Length; c++) ws.Cells[r + 1, c + 1].Value = rows[r][c];
            return p.GetAsByteArray();
        }

        [Fact]
        public void Cards_with_units_barcodes_and_alternatives_are_saved_searched_edited_and_removed()
        {
            using var host = new ErpHost();
            var pc = Inv.Unit(host, "pc");
            var box = Inv.Unit(host, "box");
            var svc = host.Get<IItemCardAppService>();
            // Card a has pc as its default unit and box as a second unit with factor 12, with
            // barcode 111 on box. Card b is shown in requests and lists a as its alternative.
            var a = Inv.Card(host, "1", pc, box, set: c => c.ItemCardUnitBarCode.Add(new ItemCardUnitBarCodeDto { ItemUnitCode = box, BarCode = "111" }));
            var b = Inv.Card(host, "2", pc, set: c => { c.ShowInRequest = true; c.ItemCardAlternative.Add(new ItemCardAlternativeDto { AlternativeItemCardCode = a.ItemCardCode.Value }); });
            // Serials 1 and 2 are taken, so the next serial is 3.
            Assert.Equal("3", svc.GetNextSerialNo());
            var read = svc.GetById(a.ItemCardCode.Value);
            Assert.Equal(2, read.ItemCardUnit.Count);
            Assert.Single(svc.GetById(b.ItemCardCode.Value).ItemCardAlternative);
            Assert.Equal(2, svc.GetAll().Count);
            Assert.Equal(box, svc.GetItemCardUnitByBarCode("111").ItemUnitCode);
            Assert.Equal(pc, svc.GetDefaultItemUnitByCard(a.ItemCardCode.Value));
            Assert.Equal(2, svc.GetItemUnitByCard(a.ItemCardCode.Value).Count);
            // 36 is the sell price Inv.Card gives the second unit, box.
            Assert.Equal(36, svc.GetItemCardUnitPrice(a.ItemCardCode.Value, box, 2));
            Assert.Equal(new[] { "2" }, svc.GetItemCard(new SearchItemCardModel { SrchItemCardCode = "2" }).Items.Select(x => x.ItemCardSerial));
            Assert.Equal(2, svc.GetItemCardListSearch(new SearchItemCardModel()).Count);
            Assert.Equal(2, svc.GetAllIncludeForGrid().Count);
            Assert.Equal(2, svc.GetItemCardsByCodesList(new List<int> { a.ItemCardCode.Value, b.ItemCardCode.Value }).Count);
            // Both cards share the one item type Inv.Card reuses. Only b has ShowInRequest set, so
            // b alone comes back.
            Assert.Equal(b.ItemCardCode, svc.GetItemCarForRequest(1, null, null, a.ItemTypeCode).Single().ItemCardCode);

            // dup is a saved third card that is edited into one invalid state after another. Each
            // Save passes its code, so each call is an update.
            var dup = Inv.Card(host, "9", pc);
            dup.ItemCardSerial = "1";
            // Serial "1" already belongs to card a.
            Assert.Equal(INVCommonRes.MsgItemCardCodeAlreadyExist, Assert.Throws<CustomException>(() => svc.Save(dup, dup.ItemCardCode.Value)).Message);
            // Each step undoes the previous fault before adding the next, so each assertion sees
            // exactly one fault.
            dup.ItemCardSerial = "9";
            dup.ItemCardUnitBarCode.Add(new ItemCardUnitBarCodeDto { ItemUnitCode = pc, BarCode = "111" });
            // Barcode 111 is already on card a's box unit.
            Assert.Equal(INVCommonRes.BarCodeExistInCard, Assert.Throws<CustomException>(() => svc.Save(dup, dup.ItemCardCode.Value)).Message);
            dup.ItemCardUnitBarCode.Clear();
            // With its factor at 2, the only default unit no longer has factor 1.
            dup.ItemCardUnit[0].Factor = 2;
            Assert.Equal(INVCommonRes.MsgShouldBeHaveOneUnitDefaultAndFactorEqualOne, Assert.Throws<CustomException>(() => svc.Save(dup, dup.ItemCardCode.Value)).Message);
            dup.ItemCardUnit.Clear();
            Assert.Equal(INVCommonRes.ItemCardShouldContianAtLeastOneUnit, Assert.Throws<CustomException>(() => svc.Save(dup, dup.ItemCardCode.Value)).Message);

            // The barcode list is cleared together with the box unit because barcode 111 belongs
            // to that unit.
            read.Name = "Renamed";
            read.ItemCardUnit.RemoveAll(x => x.ItemUnitCode == box);
            read.ItemCardUnitBarCode.Clear();
            svc.Save(read, read.ItemCardCode.Value);
            var edited = svc.GetById(a.ItemCardCode.Value);
            Assert.Equal("Renamed", edited.Name);
            Assert.Single(edited.ItemCardUnit);
            svc.Remove(dup.ItemCardCode.Value);
            // Once the card is removed, reading it by code is refused with the not-exist message.
            Assert.Equal(INVCommonRes.ItemCardNotExist, Assert.Throws<CustomException>(() => svc.GetById(dup.ItemCardCode.Value)).Message);
        }

        [Fact]
        public async Task Spreadsheet_import_adds_the_valid_rows_and_lists_the_others()
        {
            using var host = new ErpHost();
            var pc = Inv.Unit(host, "pc");
            Inv.Card(host, "1", pc);
            var svc = host.Get<IItemCardAppService>();
            var template = await svc.GetDataForExcelTemplate();
            // The template lists the five natures Inv.Card seeded.
            Assert.Equal(5, template.NatureItems.Count);
            // Columns run serial, name, Arabic name, two descriptions, nature, category, group,
            // type and unit. The fixed values are the names Inv.Card seeds, so only serial, name
            // and unit vary. The unit is given by the Arabic name Inv.Unit built.
            string[] Row(string serial, string name, string unit) => new[] { serial, name, "ع", "وصف", "desc", "ط1", "فئة", "مجموعة", "نوع", unit };
            // The header takes row 1, so the data rows are numbered 2 to 6.
            var file = Sheet(new[] { "h" }, Row("10", "Ten", "pcع"), Row("", "NoSerial", "pcع"), Row("1", "Taken", "pcع"), Row("11", "", "pcع"), Row("12", "BadUnit", "xx"));
            var errors = await svc.ImportFromFile(new PostedFileDataDto { FileExtension = ".xlsx", FileContent = file, Audit = CreationDto.CreateFactory(1, DateTime.Now) });
            // Row 3 has no serial, row 4 reuses serial 1, row 5 has no name and row 6 names the
            // unknown unit "xx". Row 2 is missing from the list because it was added.
            Assert.Equal(new[] { (3, INVCommonRes.ItemCardSerialRequired), (4, INVCommonRes.MsgItemCardCodeAlreadyExist), (5, INVCommonRes.NameRequired), (6, INVCommonRes.MsgErrorInSomeInputData) },
                errors.Select(e => (e.Row, e.Massage)));
            var ten = svc.GetItemCardListSearch(new SearchItemCardModel { SrchItemCardCode = "10" }).Single();
            Assert.Equal(pc, svc.GetDefaultItemUnitByCard(ten.ItemCardCode.Value));
            // The DTO carries no content at all, so the extension alone decides the refusal.
            Assert.Equal(CommonRes.InvalidFileExtension, (await Assert.ThrowsAsync<CustomException>(() => svc.ImportFromFile(new PostedFileDataDto { FileExtension = ".xls" }))).Message);
        }

        [Fact]
        public void Unit_template_and_import_skip_rows_without_both_names()
        {
            using var host = new ErpHost();
            var svc = host.Get<IItemUnitAppService>();
            var template = svc.DownloadTemplateFile();
            using (var p = new ExcelPackage(new MemoryStream(template.FileContent)))
                Assert.Equal("Arabic_Name", p.Workbook.Worksheets[0].Cells["B1"].Text);
            // Row "g" has an empty Arabic name, so the import skips it.
            var file = Sheet(new[] { "Name", "Arabic_Name" }, new[] { "kg", "كجم" }, new[] { "g", "" }, new[] { "ton", "طن" });
            // An upper-case ".XLSX" is accepted.
            svc.ImportFromFile(new PostedFileDataDto { FileExtension = ".XLSX", FileContent = file, Audit = CreationDto.CreateFactory(1, DateTime.Now) });
            Assert.Equal(new[] { "kg", "ton" }, svc.GetAll().Select(x => x.Name));
            Assert.Equal(CommonRes.InvalidFileExtension, Assert.Throws<CustomException>(() => svc.ImportFromFile(new PostedFileDataDto { FileExtension = ".csv" })).Message);
        }

        [Fact]
        public void Bills_of_materials_take_finished_items_with_raw_or_semi_finished_contents()
        {
            using var host = new ErpHost();
            var pc = Inv.Unit(host, "pc");
            var raw = Inv.Card(host, "1", pc).ItemCardCode.Value;
            var fin = Inv.Card(host, "2", pc, nature: 5).ItemCardCode.Value;
            var fin2 = Inv.Card(host, "3", pc, nature: 4).ItemCardCode.Value;
            // Recipes have no service here, so one is added through the context.
            var ctx = host.Get<DAL.ERP.ApplicationContext.InventoryContext>();
            ctx.Recipe.Add(new DAL.ERP.Entities.INV.Recipe { Name = "R", Arabic_Name = "و" });
            ctx.SaveChanges();
            var recipe = ctx.Recipe.First().RecipeCode.Value;
            var svc = host.Get<IBillMaterialAppService>();
            // Each bill makes one pc of item from 2 pc of content, dated today, and is active.
            BillMaterialDto Bill(int item, int serial, int content) => new BillMaterialDto
            {
                SerialNo = serial, Date = DateTime.Today, ItemCardCode = item, ItemUnitCode = pc, Quantity = 1, RecipeCode = recipe, IsActive = true,
                Audit = new CreateModifyDto(), BillMaterialItemContent = new List<BillMaterialItemContentDto> { new() { ItemCardCode = content, ItemUnitCode = pc, Quantity = 2 } }
            };
            // With no bills saved, the first serial is 1.
            Assert.Equal(1, svc.GetNextSerialNo());
            var a = Bill(fin, 1, raw);
            svc.Save(a);
            // The content fin has nature 5, which is neither raw material nor semi-finished, so
            // the bill is refused.
            Assert.Equal(BillMaterialRes.ItemContentCardShouldBeSimiFinishOrRawMaterial, Assert.Throws<CustomException>(() => svc.Save(Bill(fin2, 2, fin))).Message);
            svc.Save(Bill(fin2, 2, raw));
            // The refused save did not use up a serial: two bills are saved, so the next serial is
            // 3.
            Assert.Equal(3, svc.GetNextSerialNo());
            // A raw-material item cannot be the product of a bill.
            Assert.Equal(BillMaterialRes.ItemCardShouldBeSimiFinishOrFinishProduct, Assert.Throws<CustomException>(() => svc.Save(Bill(raw, 3, raw))).Message);
            // fin already has active bill a, so a second bill for it is refused.
            Assert.Equal(BillMaterialRes.ItemCardExistInActiveBillMaterial, Assert.Throws<CustomException>(() => svc.Save(Bill(fin, 3, raw))).Message);
            var edit = svc.GetById(a.BillMaterialCode.Value);
            Assert.Single(edit.BillMaterialItemContent);
            edit.Quantity = 5;
            // Saving a's own bill as an update is not refused by the active-bill rule that stopped
            // a new bill for fin.
            svc.Save(edit, edit.BillMaterialCode.Value);
            Assert.Equal(5, svc.GetById(a.BillMaterialCode.Value).Quantity);
            Assert.Equal(2, svc.GetBillMaterial(new SearchBillMaterialModel()).TotalCount);
            // Order sorts the codes so the comparison does not depend on query order.
            Assert.Equal(new[] { fin, fin2 }, host.Get<IItemCardAppService>().GetItemCardHaveBillMaterial().Select(x => x.ItemCardCode.Value).Order());
            svc.Remove(a.BillMaterialCode.Value);
            // Only fin2's bill is left.
            Assert.Single(svc.GetAll());
        }
            [Fact]
        public void Cards_with_movements_keep_their_expiry_flag_default_unit_and_used_units()
        {
            using var host = new ErpHost();
            Inv.TransactionTypes(host);
            int pc = Inv.Unit(host, "pc"), box = Inv.Unit(host, "box");
            var code = Inv.Card(host, "1", pc, box).ItemCardCode.Value;
            // The card gets one movement: a receipt of one box at 24 through type 1.
            host.Get<IStoreTransactionAppService>().Save(Inv.Doc(1, Inv.Store(host, "1"), DateTime.Today, Inv.Line(code, box, 1, 24)));
            var svc = host.Get<IItemCardAppService>();
            // Fails reloads the card for each case, so every change starts from the saved state.
            string Fails(Action<ItemCardDto> change) { var c = svc.GetById(code); change(c); return Assert.Throws<CustomException>(() => svc.Save(c, code)).Message; }
            Assert.Equal(INVCommonRes.MsgCantChangeHaveExpireDate, Fails(c => { c.HaveExpireDate = true; c.ExpireAlarm = 5; }));
            // The refusal holds even with the DTO's ItemCardCode cleared, leaving only the Save
            // argument to name the card.
            Assert.Equal(INVCommonRes.MsgCantChangeHaveExpireDate, Fails(c => { c.ItemCardCode = null; c.HaveExpireDate = true; c.ExpireAlarm = 5; }));
            // This moves the default from pc to box.
            Assert.Equal(INVCommonRes.MsgCantChangeDefaultUnit, Fails(c => { c.ItemCardUnit[0].IsDefault = false; c.ItemCardUnit[1].IsDefault = true; }));
            // Index 1 is box, the unit the receipt used.
            Assert.Equal(INVCommonRes.MsgCantDeleteUnit, Fails(c => c.ItemCardUnit.RemoveAt(1)));
        }
    }
}
