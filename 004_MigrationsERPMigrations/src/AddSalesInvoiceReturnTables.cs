/*
 * Reverses a schema change in three stages run in order through one MigrationBuilder. It drops the
 * three sales invoice return tables in the Sal schema, restores a non-nullable Amount column on
 * two purchase invoice tables in Inv, and rebuilds the table that links purchase invoice returns
 * to purchase costs. That link table is created before its indexes, because each index needs the
 * table to exist.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    public partial class AddSalesInvoiceReturnTables : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "SalesInvoiceReturnDetails",
                schema: "Sal");

            migrationBuilder.DropTable(
                name: "SalesInvoiceReturnJournalHeaders",
                schema: "Sal");

            migrationBuilder.DropTable(
                name: "SalesInvoiceReturns",
                schema: "Sal");

            // The column is non-nullable, so every existing row gets the default 0m when it is
            // added back. Amounts held before the column was removed are not recovered.
            migrationBuilder.AddColumn<decimal>(
                name: "Amount",
                schema: "Inv",
                table: "PurchasesInvoices",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);

            // The same rule applies to PurchasesInvoiceReturns: existing return rows start with an
            // Amount of 0.
            migrationBuilder.AddColumn<decimal>(
                name: "Amount",
                schema: "Inv",
                table: "PurchasesInvoiceReturns",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);

            // The identity annotation "1, 1" makes SQL Server number
            // PurchasesInvoiceReturnPurchasesCostCode from 1 upward in steps of 1.
            migrationBuilder.CreateTable(
                name: "PurchasesInvoiceReturnPurchasesCosts",
                schema: "Inv",
                columns: table => new
                {
                    PurchasesInvoiceReturnPurchasesCostCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    PurchasesInvoiceReturnCode = table.Column<int>(type: "int", nullable: false),
                    PurchasesCostCode = table.Column<int>(type: "int", nullable: false),
                    Value = table.Column<decimal>(type: "decimal(18,4)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PurchasesInvoiceReturnPurchasesCosts", x => x.PurchasesInvoiceReturnPurchasesCostCode);
                    // With Restrict, a PurchasesCosts row cannot be deleted while any link row
                    // still points to it.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceReturnPurchasesCosts_PurchasesCosts_PurchasesCostCode",
                        column: x => x.PurchasesCostCode,
                        principalSchema: "Inv",
                        principalTable: "PurchasesCosts",
                        principalColumn: "PurchasesCostCode",
                        onDelete: ReferentialAction.Restrict);
                    // Likewise, with Restrict a purchase invoice return cannot be deleted while
                    // cost rows still reference it.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceReturnPurchasesCosts_PurchasesInvoiceReturns_PurchasesInvoiceReturnCode",
                        column: x => x.PurchasesInvoiceReturnCode,
                        principalSchema: "Inv",
                        principalTable: "PurchasesInvoiceReturns",
                        principalColumn: "PurchasesInvoiceReturnCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Each foreign key column gets its own non-unique index, so a cost code or a return
            // code can appear in many rows.
            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceReturnPurchasesCosts_PurchasesCostCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturnPurchasesCosts",
                column: "PurchasesCostCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceReturnPurchasesCosts_PurchasesInvoiceReturnCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturnPurchasesCosts",
                column: "PurchasesInvoiceReturnCode");
        }
    }
}
