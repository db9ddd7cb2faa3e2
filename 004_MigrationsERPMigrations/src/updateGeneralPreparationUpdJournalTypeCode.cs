/*
 * Makes the JournalTypeCode column of Acc.GeneralPreparations nullable when applied, and makes it
 * required again when rolled back.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;

#nullable disable

namespace Migrations.ERP.Migrations
{
    public partial class updateGeneralPreparationUpdJournalTypeCode : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Allowing NULL lets a row exist without a journal type, which matches the optional
            // JournalType link in the model snapshot.
            migrationBuilder.AlterColumn<int>(
                name: "JournalTypeCode",
                schema: "Acc",
                table: "GeneralPreparations",
                type: "int",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "int");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back makes the column required again and gives it 0 as its default value.
            migrationBuilder.AlterColumn<int>(
                name: "JournalTypeCode",
                schema: "Acc",
                table: "GeneralPreparations",
                type: "int",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(int),
                oldType: "int",
                oldNullable: true);
        }
    }
}
