using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using DAL.ERP.ApplicationContext;

#nullable disable

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20251217075414_ModifyCashTransactionPersonsAddIsAutoPayColumn")]
    public partial class ModifyCashTransactionPersonsAddIsAutoPayColumn : Migration
    {
    }
}
