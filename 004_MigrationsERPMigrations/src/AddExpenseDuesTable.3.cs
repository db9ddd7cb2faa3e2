using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DAL.ERP.ApplicationContext;

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20241203132422_AddExpenseDuesTable")]
    public partial class AddExpenseDuesTable : Migration
    {
    }
}
