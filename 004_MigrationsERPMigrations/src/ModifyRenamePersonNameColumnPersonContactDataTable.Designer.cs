using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20251105105417_ModifyRenamePersonNameColumnPersonContactDataTable")]
    public partial class ModifyRenamePersonNameColumnPersonContactDataTable : Migration
    {
    }
}
