using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20241103100905_ModifyAccountsChartTableAddAccountsChartLevelCode")]
    public partial class ModifyAccountsChartTableAddAccountsChartLevelCode : Migration
    {
    }
}
