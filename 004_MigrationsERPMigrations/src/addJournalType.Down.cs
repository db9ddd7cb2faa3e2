/*
 * Reverts the schema in EF Core's Down step: it drops the Banks and BanksAccounts tables in the
 * Acc schema, then turns JournalType back into a Journal table keyed by JournalCode, swapping the
 * old primary key for a new one.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    public partial class addJournalType : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "BanksAccounts",
                schema: "Acc");

            migrationBuilder.DropTable(
                name: "Banks",
                schema: "Acc");

            // A table holds only one primary key, so PK_JournalType must go before PK_Journal is
            // added below.
            migrationBuilder.DropPrimaryKey(
                name: "PK_JournalType",
                table: "JournalType",
                schema: "Acc");

            migrationBuilder.DropColumn(
                name: "JournalTypeCode",
                table: "JournalType",
                schema: "Acc");

            migrationBuilder.RenameTable(
                name: "JournalType",
                schema: "Acc",
                newName: "Journal",
                newSchema: "Acc");

            // SQL Server generates this column's values as an identity that starts at 1 and rises
            // by 1.
            migrationBuilder.AddColumn<int>(
                name: "JournalCode",
                schema: "Acc",
                table: "Journal",
                type: "int",
                nullable: false,
                defaultValue: 0)
                .Annotation("SqlServer:Identity", "1, 1");

            // The restored key sits on JournalCode, the identity column added just above.
            migrationBuilder.AddPrimaryKey(
                name: "PK_Journal",
                schema: "Acc",
                table: "Journal",
                column: "JournalCode");
        }
    }
}
