using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.SqlServer.Migrations.Internal;
using DAL.ERP.ApplicationContext;


namespace Migrations.ERP.Migrations
{
    public partial class AddAttachmentsTables : Migration
    {
    }
}
