using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20260304143812_ChangeCurrencyCodeFromIntToByte")]
    public partial class ChangeCurrencyCodeFromIntToByte : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<byte>(
                name: "CurrencyCode",
                table: "SalesOrders",
                type: "tinyint",
                nullable: false,
                schema: "Sal",
                defaultValue: (byte)0,
                oldClrType: typeof(int),
                oldType: "int",
                oldNullable: false,
                oldDefaultValue: 0);

            migrationBuilder.AlterColumn<byte>(
                name: "CurrencyCode",
                table: "SalesInvoices",
                type: "tinyint",
                nullable: false,
                schema: "Sal",
                defaultValue: (byte)0,
                oldClrType: typeof(int),
                oldType: "int",
                oldNullable: false,
                oldDefaultValue: 0);

            migrationBuilder.AlterColumn<byte>(
                name: "CurrencyCode",
                table: "SalesInvoiceReturns",
                type: "tinyint",
                nullable: false,
                schema: "Sal",
                defaultValue: (byte)0,
                oldClrType: typeof(int),
                oldType: "int",
                oldNullable: false,
                oldDefaultValue: 0);

            migrationBuilder.AlterColumn<byte>(
                name: "CurrencyCode",
                table: "Safes",
                type: "tinyint",
                nullable: false,
                schema: "Acc",
                oldClrType: typeof(int),
                oldType: "int");

            migrationBuilder.AlterColumn<byte>(
                name: "CurrencyCode",
                table: "PurchasesOrders",
                type: "tinyint",
                nullable: false,
                schema: "Inv",
                defaultValue: (byte)0,
                oldClrType: typeof(int),
                oldType: "int",
                oldNullable: false,
                oldDefaultValue: 0);

            migrationBuilder.AlterColumn<byte>(
                name: "CurrencyCode",
                table: "PurchasesInvoices",
                type: "tinyint",
                nullable: false,
                schema: "Inv",
                defaultValue: (byte)0,
                oldClrType: typeof(int),
                oldType: "int",
                oldNullable: false,
                oldDefaultValue: 0);

            migrationBuilder.AlterColumn<byte>(
                name: "CurrencyCode",
                table: "PurchasesInvoiceReturns",
                type: "tinyint",
                nullable: false,
                schema: "Inv",
                defaultValue: (byte)0,
                oldClrType: typeof(int),
                oldType: "int",
                oldNullable: false,
                oldDefaultValue: 0);

            migrationBuilder.AlterColumn<byte>(
                name: "CurrencyCode",
                table: "JournalFooters",
                type: "tinyint",
                nullable: false,
                schema: "Acc",
                oldClrType: typeof(int),
                oldType: "int");

            migrationBuilder.AlterColumn<byte>(
                name: "CurrencyCode",
                table: "ExpenseDues",
                type: "tinyint",
                nullable: false,
                schema: "Acc",
                oldClrType: typeof(int),
                oldType: "int");

            migrationBuilder.AlterColumn<byte>(
                name: "ToCurrencyCode",
                table: "CashTransactions",
                type: "tinyint",
                nullable: true,
                schema: "Acc",
                oldClrType: typeof(int),
                oldType: "int",
                oldNullable: true);

            migrationBuilder.AlterColumn<byte>(
                name: "CurrencyCode",
                table: "CashTransactions",
                type: "tinyint",
                nullable: false,
                schema: "Acc",
                oldClrType: typeof(int),
                oldType: "int");

            migrationBuilder.AlterColumn<byte>(
                name: "CurrencyCode",
                table: "BanksAccounts",
                type: "tinyint",
                nullable: false,
                schema: "Acc",
                oldClrType: typeof(int),
                oldType: "int");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<int>(
                name: "CurrencyCode",
                table: "SalesOrders",
                type: "int",
                nullable: false,
                schema: "Sal",
                defaultValue: 0,
                oldClrType: typeof(byte),
                oldType: "tinyint",
                oldDefaultValue: (byte)0);

            migrationBuilder.AlterColumn<int>(
                name: "CurrencyCode",
                table: "SalesInvoices",
                type: "int",
                nullable: false,
                schema: "Sal",
                defaultValue: 0,
                oldClrType: typeof(byte),
                oldType: "tinyint",
                oldDefaultValue: (byte)0);

            migrationBuilder.AlterColumn<int>(
                name: "CurrencyCode",
                table: "SalesInvoiceReturns",
                type: "int",
                nullable: false,
                schema: "Sal",
                defaultValue: 0,
                oldClrType: typeof(byte),
                oldType: "tinyint",
                oldDefaultValue: (byte)0);

            migrationBuilder.AlterColumn<int>(
                name: "CurrencyCode",
                table: "Safes",
                type: "int",
                nullable: false,
                schema: "Acc",
                oldClrType: typeof(byte),
                oldType: "tinyint");

            migrationBuilder.AlterColumn<int>(
                name: "CurrencyCode",
                table: "PurchasesOrders",
                type: "int",
                nullable: false,
                schema: "Inv",
                defaultValue: 0,
                oldClrType: typeof(byte),
                oldType: "tinyint",
                oldDefaultValue: (byte)0);

            migrationBuilder.AlterColumn<int>(
                name: "CurrencyCode",
                table: "PurchasesInvoices",
                type: "int",
                nullable: false,
                schema: "Inv",
                defaultValue: 0,
                oldClrType: typeof(byte),
                oldType: "tinyint",
                oldDefaultValue: (byte)0);

            migrationBuilder.AlterColumn<int>(
                name: "CurrencyCode",
                table: "PurchasesInvoiceReturns",
                type: "int",
                nullable: false,
                schema: "Inv",
                defaultValue: 0,
                oldClrType: typeof(byte),
                oldType: "tinyint",
                oldDefaultValue: (byte)0);

            migrationBuilder.AlterColumn<int>(
                name: "CurrencyCode",
                table: "JournalFooters",
                type: "int",
                nullable: false,
                schema: "Acc",
                oldClrType: typeof(byte),
                oldType: "tinyint");

            migrationBuilder.AlterColumn<int>(
                name: "CurrencyCode",
                table: "ExpenseDues",
                type: "int",
                nullable: false,
                schema: "Acc",
                oldClrType: typeof(byte),
                oldType: "tinyint");

            migrationBuilder.AlterColumn<int>(
                name: "ToCurrencyCode",
                table: "CashTransactions",
                type: "int",
                nullable: true,
                schema: "Acc",
                oldClrType: typeof(byte),
                oldType: "tinyint",
                oldNullable: true);

            migrationBuilder.AlterColumn<int>(
                name: "CurrencyCode",
                table: "CashTransactions",
                type: "int",
                nullable: false,
                schema: "Acc",
                oldClrType: typeof(byte),
                oldType: "tinyint");

            migrationBuilder.AlterColumn<int>(
                name: "CurrencyCode",
                table: "BanksAccounts",
                type: "int",
                nullable: false,
                schema: "Acc",
                oldClrType: typeof(byte),
                oldType: "tinyint");
        }
    }
}
