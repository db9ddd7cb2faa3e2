/*
 * An EF Core migration for InventoryContext that changes the nullable CheckDueDate column of
 * Acc.CashTransactions from SQL type datetime2 to date, and Down changes it back. The CLR type
 * stays DateTime both ways, and nullability is unchanged.
 */
using System;
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20220410140929_ModifyCashTransactionTables02")]
    public partial class ModifyCashTransactionTables02 : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Converting to date drops the time of day from existing values, so a stored 14:30
            // becomes midnight of the same day.
            migrationBuilder.AlterColumn<DateTime>(
                name: "CheckDueDate",
                table: "CashTransactions",
                type: "date",
                schema: "Acc",
                nullable: true,
                oldClrType: typeof(DateTime),
                oldType: "datetime2",
                oldNullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Widening back to datetime2 keeps every date, but the times removed by Up come back
            // as midnight.
            migrationBuilder.AlterColumn<DateTime>(
                name: "CheckDueDate",
                table: "CashTransactions",
                type: "datetime2",
                schema: "Acc",
                nullable: true,
                oldClrType: typeof(DateTime),
                oldType: "date",
                oldNullable: true);
        }
    }
}
