using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DAL.ERP.ApplicationContext;

#nullable disable

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20250813090625_ModifyStoreTransactionMasterTableAddPurchasesInvoiceCodeColumn")]
    public partial class ModifyStoreTransactionMasterTableAddPurchasesInvoiceCodeColumn : Migration
    {
    }
}
