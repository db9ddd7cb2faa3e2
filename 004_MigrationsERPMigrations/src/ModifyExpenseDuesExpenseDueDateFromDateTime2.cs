/*
 * Entity Framework Core migration that switches the non-nullable ExpenseDueDate column of
 * Acc.ExpenseDues between SQL Server datetime2 and datetime. Up narrows it to datetime and Down
 * restores datetime2.
 */
using System;
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20241210101156_ModifyExpenseDuesExpenseDueDateFromDateTime2")]
    public partial class ModifyExpenseDuesExpenseDueDateFromDateTime2 : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // datetime rounds to about 3 ms and only holds dates from 1753 on, so stored values
            // lose precision, and earlier dates make the conversion fail.
            migrationBuilder.AlterColumn<DateTime>(
                name: "ExpenseDueDate",
                schema: "Acc",
                table: "ExpenseDues",
                type: "datetime",
                nullable: false,
                oldClrType: typeof(DateTime),
                oldType: "datetime2");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Widening back to datetime2 does not recover precision that Up already rounded away.
            migrationBuilder.AlterColumn<DateTime>(
                name: "ExpenseDueDate",
                schema: "Acc",
                table: "ExpenseDues",
                type: "datetime2",
                nullable: false,
                oldClrType: typeof(DateTime),
                oldType: "datetime");
        }
    }
}
