using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20241027142045_AddingOverDraftValueLabelToBankAccount")]
    public partial class AddingOverDraftValueLabelToBankAccount : Migration
    {
    }
}
