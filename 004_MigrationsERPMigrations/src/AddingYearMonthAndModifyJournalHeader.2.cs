using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20241106112044_AddingYearMonthAndModifyJournalHeader")]
    public partial class AddingYearMonthAndModifyJournalHeader : Migration
    {
    }
}
