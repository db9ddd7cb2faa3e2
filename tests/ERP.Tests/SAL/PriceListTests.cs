/*
 * Tests the price list service both through details sent in the DTO and through Excel uploads. An
 * edit adds newer detail rows instead of replacing them, and reads return only the newest per item
 * and unit. A bad upload saves nothing and reports each row. A list that a sales quotation uses
 * cannot be removed. Sheet builds the upload files in memory.
 */
using BLL.ERP._IAppServices.SAL;
using DAL.ERP.Model.SAL;
using Models.ERP.Resource;
using Models.ERP.SAL;
using OfficeOpenXml;
using SharedKernel.Global.Dto;
using SST.Exceptions;

namespace ERP.Tests.SAL
{
    public class PriceListTests
    {
        /// <summary>
        /// A new DTO on each read, with both creation and modification stamps filled.
        /// </summary>
        static CreateModifyDto Audit => new() { CreatedBy = 1, CreationDate = DateTime.Now, ModifiedBy = 1, ModificationDate = DateTime.Now };

        /// <summary>
        /// Row 1 holds only the Price heading. Each tuple becomes one row from row 2, with price in
        /// column A, item serial in B, a fixed name in C and unit code in D.
        /// </summary>
        static PostedFileDataDto Sheet(params (string price, string serial, string unit)[] rows)
        {
            using var p = new ExcelPackage();
            var ws = p.Workbook.Worksheets.Add("PriceLists");
            ws.Cells[1, 1].Value = "Price";
            for (var i = 0; i < rows.Length; i++)
            { ws.Cells[i + 2, 1].Value = rows[i].price; ws.Cells[i + 2, 2].Value = rows[i].serial; ws.Cells[i + 2, 3].Value = "name"; ws.Cells[i + 2, 4].Value = rows[i].unit; }
            return new PostedFileDataDto { FileExtension = ".XLSX", FileContent = p.GetAsByteArray() };
        }

        [Fact]
        public void Price_lists_are_saved_imported_read_edited_removed()
        {
            using var host = new ErpHost();
            var s = new SalesSeed(host);
            var svc = host.Get<IPriceListAppService>();
            var a = new PriceListDto { Name = "Retail", Arabic_Name = "R", IsActive = true, Audit = Audit,
                PriceListDetails = [new() { ItemCardCode = s.Item1, ItemUnitCode = s.Unit1, Price = 11 }] };
            svc.Save(a);
            var b = new PriceListDto { Name = "Import", Arabic_Name = "I", Audit = Audit, PostedFile = Sheet(("7.5", "A2", $"{s.Unit2}"), ("8", "A1", $"{s.Unit1}")) };
            // Save returns a positive number here; a rejected import returns 0.
            Assert.True(svc.Save(b) > 0);
            // Imported prices read back in sheet order: 7.5, then 8.
            Assert.Equal(new[] { 7.5m, 8m }, svc.GetPriceListDetails(b.PriceListCode.Value).Select(p => p.Price));
            Assert.Equal(11, svc.GetById(a.PriceListCode.Value).PriceListDetails.Single().Price);
            Assert.Equal(2, svc.GetList().Count);
            // Passing false narrows the two lists to one.
            Assert.Single(svc.GetList(false));
            Assert.Equal(2, svc.SearchPriceListsPaged(new SearchPriceListModel()).TotalCount);
            // Only the imported list has a row for Item2, so the search finds it alone.
            Assert.Equal("Import", svc.SearchPriceLists(new SearchPriceListModel { SrchItemCardCode = s.Item2 }).Single().Name);

            // an edit adds a newer price for the same item and unit; reads keep the newest
            Thread.Sleep(20);
            var edit = new PriceListDto { PriceListCode = a.PriceListCode, Name = "Retail2", Arabic_Name = "R", IsActive = true, Audit = Audit,
                PriceListDetails = [new() { ItemCardCode = s.Item1, ItemUnitCode = s.Unit1, Price = 12 }] };
            svc.Save(edit, a.PriceListCode.Value);
            var got = svc.GetById(a.PriceListCode.Value);
            Assert.Equal("Retail2", got.Name);
            Assert.Equal(12, got.PriceListDetails.Single().Price);
            Assert.Equal(12, svc.GetNewestItemPriceFromPriceList(a.PriceListCode.Value, s.Item1, s.Unit1));
            svc.Save(got, a.PriceListCode.Value); // resending the read details adds them as newer rows
            Assert.Equal(12, svc.GetById(a.PriceListCode.Value).PriceListDetails.Single().Price);

            // From here on, each call goes through a service the host hands out anew.
            svc = host.Next<IPriceListAppService>();
            svc.Remove(b.PriceListCode.Value);
            Assert.Single(svc.GetList());
            var ex = Assert.Throws<CustomException>(() => svc.GetById(b.PriceListCode.Value));
            // This read reports missing data with the INV resource message, not the GL one.
            Assert.Equal(INVCommonRes.NotExistData, ex.Message);
            // An edit with no details and no file is refused.
            ex = Assert.Throws<CustomException>(() => svc.Save(new PriceListDto { PriceListCode = a.PriceListCode, Name = "x", Arabic_Name = "x", Audit = Audit }, a.PriceListCode.Value));
            Assert.Equal(SALCommonRes.PriceListDetailsRequired, ex.Message);
            var q = SalesQuotationTests.Quotation(s);
            q.PriceListCode = a.PriceListCode;
            // A saved quotation naming list a makes that list impossible to remove.
            host.Next<ISalesQuotationAppService>().Save(q);
            ex = Assert.Throws<CustomException>(() => host.Next<IPriceListAppService>().Remove(a.PriceListCode.Value));
            Assert.Equal(SALCommonRes.PriceListRelatedToSalesQuotations, ex.Message);
        }

        [Fact]
        public void An_import_with_bad_rows_saves_nothing_and_reports_each_row()
        {
            using var host = new ErpHost();
            var s = new SalesSeed(host);
            var svc = host.Get<IPriceListAppService>();
            // Three bad rows: a negative price, the unknown serial ZZ, and unit 999, which does
            // not belong to the item.
            var file = Sheet(("-1", "A1", $"{s.Unit1}"), ("5", "ZZ", $"{s.Unit1}"), ("5", "A2", "999"));
            // Nothing is saved and 0 comes back; Problems is filled on the posted file, one entry
            // per row, keyed by serial.
            Assert.Equal(0, svc.Save(new PriceListDto { Name = "Bad", Arabic_Name = "B", Audit = Audit, PostedFile = file }));
            Assert.Equal(new[] { "A1", "ZZ", "A2" }, file.Problems.Select(p => p.Code));
            Assert.Contains(SALCommonRes.PriceListValidationInvalidPrice, file.Problems[0].Description);
            Assert.Contains(SALCommonRes.PriceListValidationInvalidItemCard, file.Problems[1].Description);
            Assert.Contains(SALCommonRes.PriceListValidationUnitNotRelatedToItem, file.Problems[2].Description);
            Assert.Empty(svc.GetList());
            // A file together with a details list, even an empty one, is refused.
            var ex = Assert.Throws<CustomException>(() => svc.Save(new PriceListDto { Name = "Mix", Arabic_Name = "M", Audit = Audit, PostedFile = file, PriceListDetails = [] }));
            Assert.Equal(SALCommonRes.PriceListAddMixModeNotAllowed, ex.Message);
            // the template lists every unit of every item at its sell price and uploads as it is
            var template = svc.DownloadTemplateFile();
            var list = new PriceListDto { Name = "Template", Arabic_Name = "T", Audit = Audit, PostedFile = template };
            // The downloaded template saves unchanged as a new list.
            Assert.True(host.Next<IPriceListAppService>().Save(list) > 0);
            Assert.Equal(new[] { 10m, 100m, 10m, 100m }, host.Next<IPriceListAppService>().GetPriceListDetails(list.PriceListCode.Value).Select(p => p.Price));
            // a new list may come with neither file nor details
            Assert.True(host.Next<IPriceListAppService>().Save(new PriceListDto { Name = "Empty", Arabic_Name = "E", Audit = Audit }) > 0);
        }
    }
}
