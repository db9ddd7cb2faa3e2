using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;

#nullable disable

namespace Migrations.ERP.Migrations
{
    public partial class AddDbModificationsForPurchasesInvoiceJournalEntry : Migration
    {
    }
}
