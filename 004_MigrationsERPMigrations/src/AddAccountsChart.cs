using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    public partial class AddAccountsChart : Migration
    {
        /// <summary>
        /// Reverts this migration by dropping its three tables in the Acc schema; any rows they
        /// hold are lost.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Each drop targets the Acc schema explicitly, since the tables do not live in the
            // default schema.
            migrationBuilder.DropTable(
                name: "AccountsChart",
                schema: "Acc");

            migrationBuilder.DropTable(
                name: "CostCenterStatus",
                schema: "Acc");

            migrationBuilder.DropTable(
                name: "FollowList",
                schema: "Acc");
        }
    }
}
