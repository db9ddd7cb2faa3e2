using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Migrations.ERP;

#nullable disable

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20251105105928_ModifyResizeColumnsPersonContactDataTable")]
    public partial class ModifyResizeColumnsPersonContactDataTable : Migration
    {
    }
}
