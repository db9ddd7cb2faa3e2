using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20241103094703_AddingAccountsChartLevel")]
    public partial class AddingAccountsChartLevel : Migration
    {
    }
}
