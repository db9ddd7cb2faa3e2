using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    public partial class MakeCostCenterChartCode1AllowNull : Migration
    {
    }
}
