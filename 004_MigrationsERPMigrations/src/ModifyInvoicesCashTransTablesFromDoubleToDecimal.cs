using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20251204140321_ModifyInvoicesCashTransTablesFromDoubleToDecimal")]
    public partial class ModifyInvoicesCashTransTablesFromDoubleToDecimal : Migration
    {
        /// <summary>
        /// Replaces the float amounts of the four invoice cash transaction tables with decimal(18,4)
        /// ones: the invoice total, the remaining amount and the paid amount.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The new columns carry the invoice name in front;
            // ModifyInvoicesCashTransTablesShortColumnsName later renames them to TotalAmount,
            // RemainingAmount and PaidAmount.
            migrationBuilder.DropColumn(
                name: "DifferenceValue",
                schema: "Acc",
                table: "CashTransactionPurchasesInvoices");

            migrationBuilder.DropColumn(
                name: "OldPaidAmount",
                schema: "Acc",
                table: "CashTransactionPurchasesInvoices");

            migrationBuilder.DropColumn(
                name: "PaidAmount",
                schema: "Acc",
                table: "CashTransactionPurchasesInvoices");

            migrationBuilder.AddColumn<decimal>(
                name: "PurchasesInvoiceTotalAmount",
                schema: "Acc",
                table: "CashTransactionPurchasesInvoices",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "PurchasesInvoiceRemainingAmount",
                schema: "Acc",
                table: "CashTransactionPurchasesInvoices",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "PurchasesInvoicePaidAmount",
                schema: "Acc",
                table: "CashTransactionPurchasesInvoices",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.DropColumn(
                name: "DifferenceValue",
                schema: "Acc",
                table: "CashTransactionPurchasesInvoiceReturns");

            migrationBuilder.DropColumn(
                name: "OldPaidAmount",
                schema: "Acc",
                table: "CashTransactionPurchasesInvoiceReturns");

            migrationBuilder.DropColumn(
                name: "PaidAmount",
                schema: "Acc",
                table: "CashTransactionPurchasesInvoiceReturns");

            migrationBuilder.AddColumn<decimal>(
                name: "PurchasesInvoiceReturnTotalAmount",
                schema: "Acc",
                table: "CashTransactionPurchasesInvoiceReturns",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "PurchasesInvoiceReturnRemainingAmount",
                schema: "Acc",
                table: "CashTransactionPurchasesInvoiceReturns",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "PurchasesInvoiceReturnPaidAmount",
                schema: "Acc",
                table: "CashTransactionPurchasesInvoiceReturns",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.DropColumn(
                name: "DifferenceValue",
                schema: "Acc",
                table: "CashTransactionSalesInvoices");

            migrationBuilder.DropColumn(
                name: "OldPaidAmount",
                schema: "Acc",
                table: "CashTransactionSalesInvoices");

            migrationBuilder.DropColumn(
                name: "PaidAmount",
                schema: "Acc",
                table: "CashTransactionSalesInvoices");

            migrationBuilder.AddColumn<decimal>(
                name: "SalesInvoiceTotalAmount",
                schema: "Acc",
                table: "CashTransactionSalesInvoices",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "SalesInvoiceRemainingAmount",
                schema: "Acc",
                table: "CashTransactionSalesInvoices",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "SalesInvoicePaidAmount",
                schema: "Acc",
                table: "CashTransactionSalesInvoices",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.DropColumn(
                name: "DifferenceValue",
                schema: "Acc",
                table: "CashTransactionSalesInvoiceReturns");

            migrationBuilder.DropColumn(
                name: "OldPaidAmount",
                schema: "Acc",
                table: "CashTransactionSalesInvoiceReturns");

            migrationBuilder.DropColumn(
                name: "PaidAmount",
                schema: "Acc",
                table: "CashTransactionSalesInvoiceReturns");

            migrationBuilder.AddColumn<decimal>(
                name: "SalesInvoiceReturnTotalAmount",
                schema: "Acc",
                table: "CashTransactionSalesInvoiceReturns",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "SalesInvoiceReturnRemainingAmount",
                schema: "Acc",
                table: "CashTransactionSalesInvoiceReturns",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "SalesInvoiceReturnPaidAmount",
                schema: "Acc",
                table: "CashTransactionSalesInvoiceReturns",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);
        }
    }
}
