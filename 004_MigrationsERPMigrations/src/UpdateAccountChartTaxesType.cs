/*
 * Adds a non-nullable tax flag to the Acc.AccountsChart table and creates a join table that links
 * account chart rows to tax types. Up adds the column, then builds the table, its two foreign keys
 * and one index per key. Down undoes these steps in reverse order.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    public partial class UpdateAccountChartTaxesType : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, existing rows are filled with false when it is
            // added.
            migrationBuilder.AddColumn<bool>(
                name: "IsRelatedToTaxes",
                schema: "Acc",
                table: "AccountsChart",
                nullable: false,
                defaultValue: false);

            // Each row pairs one AccountsChart row with one TaxesType row under its own identity
            // key, which starts at 1 and steps by 1. No unique constraint covers the pair, so the
            // same pair can be stored more than once.
            migrationBuilder.CreateTable(
                name: "AccountChartTaxesTypes",
                schema: "Acc",
                columns: table => new
                {
                    AccountChartTaxesTypeCode = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AccountsChartCode = table.Column<int>(nullable: false),
                    TaxesTypeCode = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AccountChartTaxesTypes", x => x.AccountChartTaxesTypeCode);
                    // With Restrict, deleting an account chart row that still has links fails
                    // until those links are removed.
                    table.ForeignKey(
                        name: "FK_AccountChartTaxesTypes_AccountsChart_AccountsChartCode",
                        column: x => x.AccountsChartCode,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_AccountChartTaxesTypes_TaxesType_TaxesTypeCode",
                        column: x => x.TaxesTypeCode,
                        principalSchema: "Acc",
                        principalTable: "TaxesType",
                        principalColumn: "TaxesTypeCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // One index per foreign key column serves lookups from either side of the link.
            migrationBuilder.CreateIndex(
                name: "IX_AccountChartTaxesTypes_AccountsChartCode",
                schema: "Acc",
                table: "AccountChartTaxesTypes",
                column: "AccountsChartCode");

            migrationBuilder.CreateIndex(
                name: "IX_AccountChartTaxesTypes_TaxesTypeCode",
                schema: "Acc",
                table: "AccountChartTaxesTypes",
                column: "TaxesTypeCode");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its keys and indexes.
            migrationBuilder.DropTable(
                name: "AccountChartTaxesTypes",
                schema: "Acc");

            // This discards every stored flag value.
            migrationBuilder.DropColumn(
                name: "IsRelatedToTaxes",
                schema: "Acc",
                table: "AccountsChart");
        }
    }
}
