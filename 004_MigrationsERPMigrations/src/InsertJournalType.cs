using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(DAL.ERP.ApplicationContext.InventoryContext))]
    [Migration("20220531103205_InsertJournalType")]   
    public partial class InsertJournalType : Migration
    {
    }
}
