/*
 * Builds the Acc-schema tables for a chart of accounts on SQL Server: two lookup tables for cost
 * center statuses and follow lists, then an account table that points at both, at itself for a
 * parent account, and at a cost center chart table. Up creates the lookups first because the
 * account table's foreign keys need their targets in place. It then adds indexes and finally runs
 * the seed SQL that InsertQuery builds. Down drops the same three tables in reverse dependency
 * order and leaves the cost center chart table alone.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    public partial class AddAccountsChart : Migration
    {
        /// <summary>
        /// Creates the follow list, cost center status and accounts chart tables in the Acc
        /// schema, then seeds the four follow lists and the four cost center statuses.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // CostCenterStatusCode is an identity with seed 1 and step 1, so rows inserted without
            // a code get 1, 2, 3 and so on. The audit columns are nullable, so seed rows need not
            // fill them.
            migrationBuilder.CreateTable(
                name: "CostCenterStatus",
                schema: "Acc",
                columns: table => new
                {
                    CostCenterStatusCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Arabic_Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    Audit_CreatedBy = table.Column<int>(type: "int", nullable: true),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModifiedBy = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CostCenterStatus", x => x.CostCenterStatusCode);
                });

            // PostToNextYear is a non-null bit with no default, so every insert into FollowList,
            // seed rows included, must supply it.
            migrationBuilder.CreateTable(
                name: "FollowList",
                schema: "Acc",
                columns: table => new
                {
                    FollowListCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Arabic_Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    PostToNextYear = table.Column<bool>(type: "bit", nullable: false),
                    Audit_CreatedBy = table.Column<int>(type: "int", nullable: true),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModifiedBy = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FollowList", x => x.FollowListCode);
                });

            // AccountsChart is created last of the three because its foreign keys reference
            // CostCenterStatus and FollowList. CostCenterChartCode also references
            // Acc.CostCenterChart, which this migration does not create, so that table must
            // already exist when Up runs.
            migrationBuilder.CreateTable(
                name: "AccountsChart",
                schema: "Acc",
                columns: table => new
                {
                    AccountsChartCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CostCenterChartCode = table.Column<int>(type: "int", nullable: true),
                    CostCenterStatusCode = table.Column<int>(type: "int", nullable: false),
                    FollowListCode = table.Column<int>(type: "int", nullable: false),
                    ParentId = table.Column<int>(type: "int", nullable: true),
                    Arabic_Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    IsVisible = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    SerialNo = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    Audit_CreatedBy = table.Column<int>(type: "int", nullable: true),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModifiedBy = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AccountsChart", x => x.AccountsChartCode);
                    // The self-reference makes accounts a tree, with a null ParentId marking a
                    // top-level account. No onDelete is given, so the builder's NoAction default
                    // applies and SQL Server rejects deleting an account while another row names
                    // it as its parent.
                    table.ForeignKey(
                        name: "FK_AccountsChart_AccountsChart_ParentId",
                        column: x => x.ParentId,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode");
                    // The column is nullable, so an account may have no cost center chart.
                    // Restrict blocks deleting a cost center chart row that any account still
                    // references.
                    table.ForeignKey(
                        name: "FK_AccountsChart_CostCenterChart_CostCenterChartCode",
                        column: x => x.CostCenterChartCode,
                        principalSchema: "Acc",
                        principalTable: "CostCenterChart",
                        principalColumn: "CostCenterChartCode",
                        onDelete: ReferentialAction.Restrict);
                    // CostCenterStatusCode and FollowListCode are non-null, so an account can only
                    // be inserted once matching status and follow list rows exist. Restrict then
                    // keeps those rows from being deleted while they are in use.
                    table.ForeignKey(
                        name: "FK_AccountsChart_CostCenterStatus_CostCenterStatusCode",
                        column: x => x.CostCenterStatusCode,
                        principalSchema: "Acc",
                        principalTable: "CostCenterStatus",
                        principalColumn: "CostCenterStatusCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_AccountsChart_FollowList_FollowListCode",
                        column: x => x.FollowListCode,
                        principalSchema: "Acc",
                        principalTable: "FollowList",
                        principalColumn: "FollowListCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Each foreign key column gets its own non-unique index, so looking up accounts by
            // cost center chart, status, follow list or parent avoids a full table scan.
            migrationBuilder.CreateIndex(
                name: "IX_AccountsChart_CostCenterChartCode",
                schema: "Acc",
                table: "AccountsChart",
                column: "CostCenterChartCode");

            migrationBuilder.CreateIndex(
                name: "IX_AccountsChart_CostCenterStatusCode",
                schema: "Acc",
                table: "AccountsChart",
                column: "CostCenterStatusCode");

            migrationBuilder.CreateIndex(
                name: "IX_AccountsChart_FollowListCode",
                schema: "Acc",
                table: "AccountsChart",
                column: "FollowListCode");

            // The filter keeps rows with a null ParentId out of the unique index, so any number of
            // top-level accounts can exist. Without the filter, SQL Server would treat NULL as a
            // value and allow only one such row.
            migrationBuilder.CreateIndex(
                name: "IX_AccountsChart_ParentId",
                schema: "Acc",
                table: "AccountsChart",
                column: "ParentId",
                unique: true,
                filter: "[ParentId] IS NOT NULL");

            // SerialNo is required and unique across the whole table, so inserting a second
            // account with an existing serial number fails.
            migrationBuilder.CreateIndex(
                name: "IX_AccountsChart_SerialNo",
                schema: "Acc",
                table: "AccountsChart",
                column: "SerialNo",
                unique: true);

            // The seed gives follow lists and cost center statuses the fixed codes 1 to 4 that
            // GetInsertQueryForFollowList continues from.
            migrationBuilder.Sql(InsertQuery.GetInsertQueryForAccountChart());
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // AccountsChart is dropped first because its foreign keys point at the other two
            // tables, and dropping a referenced table while those constraints exist would fail.
            // Dropping the tables also removes the seeded rows.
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
