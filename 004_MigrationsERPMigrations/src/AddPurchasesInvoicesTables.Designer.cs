using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20250630100616_AddPurchasesInvoicesTables")]
    public partial class AddPurchasesInvoicesTables : Migration
    {
        public AddPurchasesInvoicesTables()
        {
        }
    }
}
