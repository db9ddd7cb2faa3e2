using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20251204140321_ModifyInvoicesCashTransTablesFromDoubleToDecimal")]
    public partial class ModifyInvoicesCashTransTablesFromDoubleToDecimal : Migration
    {
    }
}
