using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    public partial class ModifyAccountsChartTableAddCategoryCode : Migration
    {
       
    }
}
