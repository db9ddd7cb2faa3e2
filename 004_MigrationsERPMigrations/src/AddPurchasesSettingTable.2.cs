namespace Migrations.ERP.Migrations
{
    using DAL.ERP.ApplicationContext;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;

    public partial class AddPurchasesSettingTable : Migration { }
}
