namespace Migrations.ERP.Migrations
{
    using DAL.ERP.ApplicationContext;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;


    [DbContext(typeof(InventoryContext))]
    [Migration("20220727102112_ModifyCashTransaction01")]
    public partial class ModifyCashTransaction01 : Migration
    {
    }
}
