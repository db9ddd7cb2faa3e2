/*
 * An Entity Framework Core migration that attaches an optional reason code to each cash
 * transaction in the Acc schema. Up adds the nullable column, creates the CashTransReasons lookup
 * table, indexes the column, links it by foreign key and finally seeds reasons with raw SQL. Down
 * undoes these steps, dropping the key before the table and the index before the column.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20251210082118_AddCashTransReasonsTable")]
    public partial class AddCashTransReasonsTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing transaction rows stay valid with no reason set.
            migrationBuilder.AddColumn<int>(
                name: "CashTransReasonCode",
                schema: "Acc",
                table: "CashTransactions",
                type: "int",
                nullable: true);

            // Identity "1, 1" numbers reasons 1, 2, 3… as rows are inserted. IsActive defaults to
            // false, so a row inserted without it starts inactive.
            migrationBuilder.CreateTable(
                name: "CashTransReasons",
                schema: "Acc",
                columns: table => new
                {
                    CashTransReasonCode = table.Column<int>(type: "int", nullable: false)
                            .Annotation("SqlServer:Identity", "1, 1"),
                    NameAr = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    NameEn = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false, defaultValue: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CashTransReasons", x => x.CashTransReasonCode);
                });

            // Indexes the new column so transactions can be looked up or joined by reason.
            migrationBuilder.CreateIndex(
                name: "IX_CashTransactions_CashTransReasonCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "CashTransReasonCode");

            // Restrict makes deleting a reason fail while any transaction still refers to it.
            migrationBuilder.AddForeignKey(
                name: "FK_CashTransactions_CashTransReasons_CashTransReasonCode",
                schema: "Acc",
                table: "CashTransactions",
                column: "CashTransReasonCode",
                principalSchema: "Acc",
                principalTable: "CashTransReasons",
                principalColumn: "CashTransReasonCode",
                onDelete: ReferentialAction.Restrict);

            // Runs after the table and key exist, so the seeded rows have a target.
            migrationBuilder.Sql(InsertQuery.GetInsertQueryForCashTransReason());


        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Must come before DropTable, since SQL Server refuses to drop a table that a foreign
            // key still references.
            migrationBuilder.DropForeignKey(
                name: "FK_CashTransactions_CashTransReasons_CashTransReasonCode",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.DropTable(
                name: "CashTransReasons",
                schema: "Acc");

            // Must precede DropColumn, because SQL Server won't drop a column that an index
            // depends on.
            migrationBuilder.DropIndex(
                name: "IX_CashTransactions_CashTransReasonCode",
                schema: "Acc",
                table: "CashTransactions");

            migrationBuilder.DropColumn(
                name: "CashTransReasonCode",
                schema: "Acc",
                table: "CashTransactions");
        }
    }
}
