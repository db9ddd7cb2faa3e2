/*
 * Checks purchase cost CRUD and that at most one cost is default: a second default displaces the
 * first, and removing a cost twice fails.
 */
using BLL.ERP._IAppServices.PUR;
using Models.ERP.PUR;
using SharedKernel.Global.Dto;
using SST.Exceptions;

namespace ERP.Tests.PUR
{
    public class PurchasesCostTests
    {
        [Fact]
        public void PurchasesCost_crud_keeps_a_single_default()
        {
            using var host = new ErpHost();
            var seed = new Seed(host);
            var service = host.Get<IPurchasesCostService>();
            var audit = new CreateModifyDto { CreatedBy = 1, CreationDate = DateTime.Today };
            var freight = new PurchasesCostDto { Name = "Freight", Arabic_Name = "شحن", AccountsChartCode = seed.Account, IsDefault = true, IsActive = true, Audit = audit };
            var customs = new PurchasesCostDto { Name = "Customs", Arabic_Name = "جمارك", AccountsChartCode = seed.Account, IsActive = true, Audit = audit };
            service.Save(freight);
            service.Save(customs);
            Assert.Equal("Customs", service.GetById(customs.PurchasesCostCode.Value).Name);
            Assert.Equal(2, service.GetAll().Count);
            Assert.Equal(2, service.GetAll(new QuickSearchDto()).Items.Count);
            // Freight is already default, so from customs' point of view another default exists.
            Assert.True(service.CheckIfThereIsOtherDefaultItem(customs.PurchasesCostCode));

            customs.IsDefault = true;
            service.Save(customs, customs.PurchasesCostCode.Value);
            // GetList returns both names, customs first.
            Assert.Equal(new[] { "Customs", "Freight" }, service.GetList().Select(p => p.Name));
            // Saving customs as default cleared freight's flag.
            Assert.Single(service.GetList(), p => p.IsDefault);

            service.Remove(freight.PurchasesCostCode.Value);
            var error = Assert.Throws<CustomException>(() => service.Remove(freight.PurchasesCostCode.Value));
            // The second removal finds nothing and reports the GL resource message.
            Assert.Equal(Models.ERP.Resource.GLCommonRes.NotExistdata, error.Message);
        }
    }
}
