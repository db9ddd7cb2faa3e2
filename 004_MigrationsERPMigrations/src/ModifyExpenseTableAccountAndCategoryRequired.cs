using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DAL.ERP.ApplicationContext;
#nullable disable

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20241106075121_ModifyExpenseTableAccountAndCategoryRequired")]
    public partial class ModifyExpenseTableAccountAndCategoryRequired : Migration
    {
    }
}
