using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(DAL.ERP.ApplicationContext.InventoryContext))]
    [Migration("20220726103129_AddCashTransactionJournalHeader")]
    public partial class AddCashTransactionJournalHeader : Migration
    {
    }
}
