namespace Migrations.ERP.Migrations
{
    using DAL.ERP.ApplicationContext;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;

    [DbContext(typeof(InventoryContext))]
    [Migration("20250519121740_AddPurchasesSettingTable")]
    public partial class AddPurchasesSettingTable : Migration { }
}
