using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.SqlServer.Migrations.Internal;
using DAL.ERP.ApplicationContext;


namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20241126115224_AddAttachmentsTables")]
    public partial class AddAttachmentsTables : Migration
    {
    }
}
