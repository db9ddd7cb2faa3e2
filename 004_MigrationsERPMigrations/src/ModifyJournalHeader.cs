/*
 * Entity Framework Core migration that adds a required tinyint JournalStatus column to
 * Acc.JournalHeaders and drops it on rollback.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Migrations.ERP.Migrations
{
    public partial class ModifyJournalHeader : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, existing rows receive the default value 0 when
            // it is added.
            migrationBuilder.AddColumn<byte>(
                name: "JournalStatus",
                schema: "Acc",
                table: "JournalHeaders",
                type: "tinyint",
                nullable: false,
                defaultValue: (byte)0);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards all stored JournalStatus values, and reapplying Up
            // refills each row with 0.
            migrationBuilder.DropColumn(
                name: "JournalStatus",
                schema: "Acc",
                table: "JournalHeaders");
        }
    }
}
