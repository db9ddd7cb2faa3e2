using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20220406113835_ModifyJournalHeaderAndJournalFooter")]
    public partial class ModifyJournalHeaderAndJournalFooter : Migration
    {
    }
}
