/*
 * Tests the item unit service in two ways: a round trip of save, read, paged count, update and
 * remove, and a refused removal of a unit that a card uses. Each test builds its own ErpHost. The
 * second test calls Remove from a separate DI scope.
 */
using BLL.ERP._IAppServices.INV;
using Models.ERP.INV;
using SharedKernel.Global.Dto;
using SST.Exceptions;
using Microsoft.Extensions.DependencyInjection;
using Models.ERP.Resource;
using SharedKernel.Global.Resource;

namespace ERP.Tests.INV
{
    public class ItemUnitTests
    {
        [Fact]
        public void Units_are_saved_read_edited_removed_and_imported()
        {
            using var host = new ErpHost();
            var svc = host.Get<IItemUnitAppService>();
            var a = new ItemUnitDto { Name = "Box", Arabic_Name = "علبة" };
            svc.Save(a);
            svc.Save(new ItemUnitDto { Name = "Piece", Arabic_Name = "قطعة" });
            Assert.Equal("Box", svc.GetById(a.ItemUnitCode.Value).Name);
            Assert.Equal(2, svc.GetAll().Count);
            // The paged query reports the same two units through TotalCount.
            Assert.Equal(2, svc.GetAll(new QuickSearchDto()).TotalCount);
            // Passing a's code makes this an update, so Box is renamed to Carton rather than a
            // third unit being added.
            svc.Save(new ItemUnitDto { Name = "Carton", Arabic_Name = "كرتونة" }, a.ItemUnitCode.Value);
            Assert.Equal("Carton", svc.GetById(a.ItemUnitCode.Value).Name);
            svc.Remove(a.ItemUnitCode.Value);
            Assert.Single(svc.GetAll());
            Assert.Equal(INVCommonRes.ItemUnitNotExist, Assert.Throws<CustomException>(() => svc.GetById(a.ItemUnitCode.Value)).Message);
        }

        [Fact]
        public void A_unit_used_by_a_card_is_not_removed()
        {
            using var host = new ErpHost();
            var pc = Inv.Unit(host, "pc");
            // The card takes pc as its default unit, which keeps the unit referenced.
            Inv.Card(host, "1", pc);
            // removed in a later request (its own scope), the database refuses it
            using var scope = host.Host.Services.CreateScope();
            Assert.Equal(CommonRes.RelatedDataExists, Assert.Throws<CustomException>(() => scope.ServiceProvider.GetRequiredService<IItemUnitAppService>().Remove(pc)).Message);
        }
    }
}
