using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;

#nullable disable

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(DAL.ERP.ApplicationContext.InventoryContext))]
    [Migration("20250908114026_AddDbModificationsForPurchasesInvoiceJournalEntry")]
    public partial class AddDbModificationsForPurchasesInvoiceJournalEntry : Migration
    {
    }
}
