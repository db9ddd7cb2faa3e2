/*
 * Applies an Entity Framework Core schema change to the Acc.JournalHeaders table of
 * InventoryContext's database. Up widens JournalStatus, adds two nullable integer columns and
 * links FinancialYearCode to Acc.FinancialYears. Down undoes these steps in reverse order.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations;

[DbContext(typeof(InventoryContext))]
[Migration("20241106112044_AddingYearMonthAndModifyJournalHeader")]
public partial class AddingYearMonthAndModifyJournalHeader : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Widening tinyint to int keeps every existing status value, and the default stays 0.
        migrationBuilder.AlterColumn<int>(
            name: "JournalStatus",
            table: "JournalHeaders",
            type: "int",
            nullable: false,
            defaultValue: 0,
            schema: "Acc",
            oldClrType: typeof(byte),
            oldType: "tinyint",
            oldDefaultValue: (byte)0);

        // Nullable, so existing rows receive NULL and need no default value.
        migrationBuilder.AddColumn<int>(
            name: "FinancialYearCode",
            table: "JournalHeaders",
            type: "int",
            nullable: true,
            schema: "Acc");

        migrationBuilder.AddColumn<int>(
            name: "YearMonth",
            table: "JournalHeaders",
            type: "int",
            nullable: true,
            schema: "Acc");

        // Indexes the column that the foreign key below uses for its lookups.
        migrationBuilder.CreateIndex(
            name: "IX_JournalHeaders_FinancialYearCode",
            schema: "Acc",
            table: "JournalHeaders",
            column: "FinancialYearCode");

        // With Restrict, deleting a financial year that a journal header still references is
        // refused. A NULL code references nothing.
        migrationBuilder.AddForeignKey(
            name: "FK_JournalHeaders_FinancialYears_FinancialYearCode",
            schema: "Acc",
            table: "JournalHeaders",
            column: "FinancialYearCode",
            principalSchema: "Acc",
            principalTable: "FinancialYears",
            principalColumn: "FinancialYearCode",
            onDelete: ReferentialAction.Restrict);
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // The constraint is removed first, because the column it covers cannot be dropped while
        // the constraint exists.
        migrationBuilder.DropForeignKey(
            name: "FK_JournalHeaders_FinancialYears_FinancialYearCode",
            schema: "Acc",
            table: "JournalHeaders");

        migrationBuilder.DropIndex(
            name: "IX_JournalHeaders_FinancialYearCode",
            schema: "Acc",
            table: "JournalHeaders");
        migrationBuilder.DropColumn(
          name: "FinancialYearCode",
          schema: "Acc",
          table: "JournalHeaders");

        migrationBuilder.DropColumn(
           name: "YearMonth",
           schema: "Acc",
           table: "JournalHeaders");

        // Narrowing back to tinyint holds only values from 0 to 255. A stored status of, for
        // example, 300 makes this step fail.
        migrationBuilder.AlterColumn<byte>(
            name: "JournalStatus",
            table: "JournalHeaders",
            type: "tinyint",
            nullable: false,
            defaultValue: (byte)0,
            schema: "Acc",
            oldClrType: typeof(int),
            oldType: "int",
            oldDefaultValue: 0);
    }
}
