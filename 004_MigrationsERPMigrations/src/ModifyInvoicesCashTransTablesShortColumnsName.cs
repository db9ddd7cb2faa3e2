/*
 * Reshapes the columns that link cash transactions to invoices and invoice returns, and is tied to
 * InventoryContext by its attributes. Up first drops the document-type prefix from the total,
 * remaining and paid amount columns of the four link tables in the Acc schema. It then gives
 * PaidAmount a zero default on sales and purchases invoices, adds a zero-defaulted PaidAmount to
 * both return tables, and adds a zero-defaulted Amount to each link table. Down undoes this in
 * reverse groups: it drops the six added columns, restores the twelve prefixed names, and removes
 * the two defaults.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20251207105318_ModifyInvoicesCashTransTablesShortColumnsName")]
    public partial class ModifyInvoicesCashTransTablesShortColumnsName : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renaming keeps each column's stored values and only changes the name. For example, a
            // row whose SalesInvoiceTotalAmount holds 150.0000 reads 150.0000 under TotalAmount
            // afterwards, with no copy or conversion.
            migrationBuilder.RenameColumn(
                name: "SalesInvoiceTotalAmount",
                table: "CashTransactionSalesInvoices",
                newName: "TotalAmount",
                schema: "Acc");

            migrationBuilder.RenameColumn(
                name: "SalesInvoiceRemainingAmount",
                table: "CashTransactionSalesInvoices",
                newName: "RemainingAmount",
                schema: "Acc");

            migrationBuilder.RenameColumn(
                name: "SalesInvoicePaidAmount",
                table: "CashTransactionSalesInvoices",
                newName: "PaidAmount",
                schema: "Acc");

            // The shortened names repeat across all four link tables, which is allowed because a
            // column name only has to be unique within its own table.
            migrationBuilder.RenameColumn(
                name: "SalesInvoiceReturnTotalAmount",
                table: "CashTransactionSalesInvoiceReturns",
                newName: "TotalAmount",
                schema: "Acc");

            migrationBuilder.RenameColumn(
                name: "SalesInvoiceReturnRemainingAmount",
                table: "CashTransactionSalesInvoiceReturns",
                newName: "RemainingAmount",
                schema: "Acc");

            migrationBuilder.RenameColumn(
                name: "SalesInvoiceReturnPaidAmount",
                table: "CashTransactionSalesInvoiceReturns",
                newName: "PaidAmount",
                schema: "Acc");

            // The purchases link tables get the same three renames, in the same total, remaining,
            // paid order as the sales tables.
            migrationBuilder.RenameColumn(
                name: "PurchasesInvoiceTotalAmount",
                table: "CashTransactionPurchasesInvoices",
                newName: "TotalAmount",
                schema: "Acc");

            migrationBuilder.RenameColumn(
                name: "PurchasesInvoiceRemainingAmount",
                table: "CashTransactionPurchasesInvoices",
                newName: "RemainingAmount",
                schema: "Acc");

            migrationBuilder.RenameColumn(
                name: "PurchasesInvoicePaidAmount",
                table: "CashTransactionPurchasesInvoices",
                newName: "PaidAmount",
                schema: "Acc");

            // The purchases returns link table is the last of the four; after it, each link table
            // carries TotalAmount, RemainingAmount and PaidAmount.
            migrationBuilder.RenameColumn(
                name: "PurchasesInvoiceReturnTotalAmount",
                table: "CashTransactionPurchasesInvoiceReturns",
                newName: "TotalAmount",
                schema: "Acc");

            migrationBuilder.RenameColumn(
                name: "PurchasesInvoiceReturnRemainingAmount",
                table: "CashTransactionPurchasesInvoiceReturns",
                newName: "RemainingAmount",
                schema: "Acc");

            // These Acc PaidAmount columns are separate from the PaidAmount columns in the Sal and
            // Inv tables handled below, because they belong to different tables.
            migrationBuilder.RenameColumn(
                name: "PurchasesInvoiceReturnPaidAmount",
                table: "CashTransactionPurchasesInvoiceReturns",
                newName: "PaidAmount",
                schema: "Acc");

            // Type and nullability stay as they were, so existing values are untouched. The only
            // change is a default of 0, which an insert gets when it leaves PaidAmount out.
            migrationBuilder.AlterColumn<decimal>(
                name: "PaidAmount",
                schema: "Sal",
                table: "SalesInvoices",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m,
                oldClrType: typeof(decimal),
                oldType: "decimal(18,4)");

            // The return table gets a new PaidAmount that cannot be null, so the 0 default fills
            // it for rows that already exist. Without a default, adding a NOT NULL column to a
            // populated table would fail.
            migrationBuilder.AddColumn<decimal>(
                name: "PaidAmount",
                schema: "Sal",
                table: "SalesInvoiceReturns",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);

            // This is the same default-only change as on SalesInvoices, applied to the purchases
            // invoices table in the Inv schema.
            migrationBuilder.AlterColumn<decimal>(
                name: "PaidAmount",
                schema: "Inv",
                table: "PurchasesInvoices",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m,
                oldClrType: typeof(decimal),
                oldType: "decimal(18,4)");

            // This mirrors the sales returns column above, so existing purchase return rows start
            // with PaidAmount 0.0000.
            migrationBuilder.AddColumn<decimal>(
                name: "PaidAmount",
                schema: "Inv",
                table: "PurchasesInvoiceReturns",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);

            // decimal(18,4) holds 18 digits with 4 after the point, so the largest value is
            // 99,999,999,999,999.9999. Existing link rows start with Amount 0.0000.
            migrationBuilder.AddColumn<decimal>(
                name: "Amount",
                schema: "Acc",
                table: "CashTransactionSalesInvoices",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "Amount",
                schema: "Acc",
                table: "CashTransactionSalesInvoiceReturns",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "Amount",
                schema: "Acc",
                table: "CashTransactionPurchasesInvoices",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);

            // This is the last of the four Amount columns, added with the same type, nullability
            // and zero default as the other three.
            migrationBuilder.AddColumn<decimal>(
                name: "Amount",
                schema: "Acc",
                table: "CashTransactionPurchasesInvoiceReturns",
                type: "decimal(18,4)",
                nullable: false,
                defaultValue: 0m);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping runs before the renames and discards whatever values were stored in these
            // columns after Up ran, so rolling back loses them.
            migrationBuilder.DropColumn(
                name: "PaidAmount",
                schema: "Sal",
                table: "SalesInvoiceReturns");

            migrationBuilder.DropColumn(
                name: "PaidAmount",
                schema: "Inv",
                table: "PurchasesInvoiceReturns");

            // The four Amount columns are dropped from the link tables, again losing their values,
            // before those tables get their prefixed names back.
            migrationBuilder.DropColumn(
                name: "Amount",
                schema: "Acc",
                table: "CashTransactionSalesInvoices");

            migrationBuilder.DropColumn(
                name: "Amount",
                schema: "Acc",
                table: "CashTransactionSalesInvoiceReturns");

            migrationBuilder.DropColumn(
                name: "Amount",
                schema: "Acc",
                table: "CashTransactionPurchasesInvoices");

            migrationBuilder.DropColumn(
                name: "Amount",
                schema: "Acc",
                table: "CashTransactionPurchasesInvoiceReturns");

            // Each rename here reverses one from Up, so the columns get their prefixed names back
            // and keep their values.
            migrationBuilder.RenameColumn(
                name: "TotalAmount",
                table: "CashTransactionSalesInvoices",
                newName: "SalesInvoiceTotalAmount",
                schema: "Acc");

            migrationBuilder.RenameColumn(
                name: "RemainingAmount",
                table: "CashTransactionSalesInvoices",
                newName: "SalesInvoiceRemainingAmount",
                schema: "Acc");

            migrationBuilder.RenameColumn(
                name: "PaidAmount",
                table: "CashTransactionSalesInvoices",
                newName: "SalesInvoicePaidAmount",
                schema: "Acc");

            migrationBuilder.RenameColumn(
                name: "TotalAmount",
                table: "CashTransactionSalesInvoiceReturns",
                newName: "SalesInvoiceReturnTotalAmount",
                schema: "Acc");

            migrationBuilder.RenameColumn(
                name: "RemainingAmount",
                table: "CashTransactionSalesInvoiceReturns",
                newName: "SalesInvoiceReturnRemainingAmount",
                schema: "Acc");

            migrationBuilder.RenameColumn(
                name: "PaidAmount",
                table: "CashTransactionSalesInvoiceReturns",
                newName: "SalesInvoiceReturnPaidAmount",
                schema: "Acc");

            migrationBuilder.RenameColumn(
                name: "TotalAmount",
                table: "CashTransactionPurchasesInvoices",
                newName: "PurchasesInvoiceTotalAmount",
                schema: "Acc");

            migrationBuilder.RenameColumn(
                name: "RemainingAmount",
                table: "CashTransactionPurchasesInvoices",
                newName: "PurchasesInvoiceRemainingAmount",
                schema: "Acc");

            migrationBuilder.RenameColumn(
                name: "PaidAmount",
                table: "CashTransactionPurchasesInvoices",
                newName: "PurchasesInvoicePaidAmount",
                schema: "Acc");

            migrationBuilder.RenameColumn(
                name: "TotalAmount",
                table: "CashTransactionPurchasesInvoiceReturns",
                newName: "PurchasesInvoiceReturnTotalAmount",
                schema: "Acc");

            migrationBuilder.RenameColumn(
                name: "RemainingAmount",
                table: "CashTransactionPurchasesInvoiceReturns",
                newName: "PurchasesInvoiceReturnRemainingAmount",
                schema: "Acc");

            migrationBuilder.RenameColumn(
                name: "PaidAmount",
                table: "CashTransactionPurchasesInvoiceReturns",
                newName: "PurchasesInvoiceReturnPaidAmount",
                schema: "Acc");

            // Passing oldDefaultValue 0 without a defaultValue removes the default that Up added,
            // so the column once again has no default. Stored values do not change.
            migrationBuilder.AlterColumn<decimal>(
                name: "PaidAmount",
                schema: "Sal",
                table: "SalesInvoices",
                type: "decimal(18,4)",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "decimal(18,4)",
                oldDefaultValue: 0m);

            // This removes the same default from the purchases invoices PaidAmount, which leaves
            // both invoice tables as they were before Up.
            migrationBuilder.AlterColumn<decimal>(
                name: "PaidAmount",
                schema: "Inv",
                table: "PurchasesInvoices",
                type: "decimal(18,4)",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "decimal(18,4)",
                oldDefaultValue: 0m);
        }
    }
}
