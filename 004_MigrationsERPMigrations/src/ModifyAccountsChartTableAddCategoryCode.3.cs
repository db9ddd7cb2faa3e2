using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations;

[DbContext(typeof(InventoryContext))]
[Migration("20241104075002_ModifyAccountsChartTableAddCategoryCode")]
public partial class ModifyAccountsChartTableAddCategoryCode : Migration
{
}
