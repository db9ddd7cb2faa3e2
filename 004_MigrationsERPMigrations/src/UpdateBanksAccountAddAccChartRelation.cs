/*
 * Links each row of Acc.BanksAccounts to rows of Acc.AccountsChart through three new integer
 * columns: one required and two nullable. Up adds the columns, indexes each one, and then adds a
 * restrict-on-delete foreign key from each column to AccountsChart.AccountsChartCode. Down undoes
 * these steps in reverse order, because a column cannot be dropped while an index or constraint
 * still refers to it.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    public partial class UpdateBanksAccountAddAccChartRelation : Migration
    {
        /// <summary>
        /// The columns are added before the indexes and foreign keys, since both of those need the
        /// columns to exist.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows get 0 in this column, so the foreign key added below can be created
            // only if the table has no rows or AccountsChart has a row with code 0.
            migrationBuilder.AddColumn<int>(
                name: "AccountsChartCode",
                schema: "Acc",
                table: "BanksAccounts",
                type: "int",
                nullable: false,
                defaultValue: 0);

            // This column is nullable, so existing rows get NULL, and the foreign key accepts NULL
            // without needing a matching account.
            migrationBuilder.AddColumn<int>(
                name: "AccountsChartCodePayable",
                schema: "Acc",
                table: "BanksAccounts",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "AccountsChartCodeReceivable",
                schema: "Acc",
                table: "BanksAccounts",
                type: "int",
                nullable: true);

            // These index names follow the IX_Table_Column pattern, and Down must drop them by
            // exactly these names.
            migrationBuilder.CreateIndex(
                name: "IX_BanksAccounts_AccountsChartCode",
                schema: "Acc",
                table: "BanksAccounts",
                column: "AccountsChartCode");

            migrationBuilder.CreateIndex(
                name: "IX_BanksAccounts_AccountsChartCodePayable",
                schema: "Acc",
                table: "BanksAccounts",
                column: "AccountsChartCodePayable");

            migrationBuilder.CreateIndex(
                name: "IX_BanksAccounts_AccountsChartCodeReceivable",
                schema: "Acc",
                table: "BanksAccounts",
                column: "AccountsChartCodeReceivable");

            // Restrict blocks deleting an AccountsChart row while any bank account still points to
            // it through this column.
            migrationBuilder.AddForeignKey(
                name: "FK_BanksAccounts_AccountsChart_AccountsChartCode",
                schema: "Acc",
                table: "BanksAccounts",
                column: "AccountsChartCode",
                principalSchema: "Acc",
                principalTable: "AccountsChart",
                principalColumn: "AccountsChartCode",
                onDelete: ReferentialAction.Restrict);

            // Only non-null payable codes must match an existing AccountsChart row.
            migrationBuilder.AddForeignKey(
                name: "FK_BanksAccounts_AccountsChart_AccountsChartCodePayable",
                schema: "Acc",
                table: "BanksAccounts",
                column: "AccountsChartCodePayable",
                principalSchema: "Acc",
                principalTable: "AccountsChart",
                principalColumn: "AccountsChartCode",
                onDelete: ReferentialAction.Restrict);

            // Like the payable key, a NULL receivable code is allowed, and deleting a referenced
            // account is blocked.
            migrationBuilder.AddForeignKey(
                name: "FK_BanksAccounts_AccountsChart_AccountsChartCodeReceivable",
                schema: "Acc",
                table: "BanksAccounts",
                column: "AccountsChartCodeReceivable",
                principalSchema: "Acc",
                principalTable: "AccountsChart",
                principalColumn: "AccountsChartCode",
                onDelete: ReferentialAction.Restrict);
        }

        /// <summary>
        /// Down leaves the table as it was before Up, and any values stored in the three columns
        /// are lost.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign keys go first, so that the indexes and columns they depend on can be
            // dropped afterwards.
            migrationBuilder.DropForeignKey(
                name: "FK_BanksAccounts_AccountsChart_AccountsChartCode",
                schema: "Acc",
                table: "BanksAccounts");

            migrationBuilder.DropForeignKey(
                name: "FK_BanksAccounts_AccountsChart_AccountsChartCodePayable",
                schema: "Acc",
                table: "BanksAccounts");

            migrationBuilder.DropForeignKey(
                name: "FK_BanksAccounts_AccountsChart_AccountsChartCodeReceivable",
                schema: "Acc",
                table: "BanksAccounts");

            // Each index is removed by the same name that Up gave it.
            migrationBuilder.DropIndex(
                name: "IX_BanksAccounts_AccountsChartCode",
                schema: "Acc",
                table: "BanksAccounts");

            migrationBuilder.DropIndex(
                name: "IX_BanksAccounts_AccountsChartCodePayable",
                schema: "Acc",
                table: "BanksAccounts");

            migrationBuilder.DropIndex(
                name: "IX_BanksAccounts_AccountsChartCodeReceivable",
                schema: "Acc",
                table: "BanksAccounts");

            // The columns are dropped last, once no index or constraint refers to them.
            migrationBuilder.DropColumn(
                name: "AccountsChartCode",
                schema: "Acc",
                table: "BanksAccounts");

            migrationBuilder.DropColumn(
                name: "AccountsChartCodePayable",
                schema: "Acc",
                table: "BanksAccounts");

            migrationBuilder.DropColumn(
                name: "AccountsChartCodeReceivable",
                schema: "Acc",
                table: "BanksAccounts");
        }
    }
}
