using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    public partial class AddAccountsChart : Migration
    {
    }
}
