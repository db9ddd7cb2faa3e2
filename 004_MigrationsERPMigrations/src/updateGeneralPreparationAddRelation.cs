/*
 * Adds an index and a restricting foreign key from the GeneralPreparations JournalTypeCode column
 * to the JournalType table, both in the Acc schema, and removes them again on rollback.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20220316083305_updateGeneralPreparationAddRelation")]
    public partial class updateGeneralPreparationAddRelation : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The index on JournalTypeCode is created before the foreign key that relies on it.
            migrationBuilder.CreateIndex(
                name: "IX_GeneralPreparations_JournalTypeCode",
                schema: "Acc",
                table: "GeneralPreparations",
                column: "JournalTypeCode");

            // Restrict makes the database refuse to delete a JournalType row while any
            // GeneralPreparations row still points at it; existing rows whose code has no match
            // make this step fail.
            migrationBuilder.AddForeignKey(
                name: "FK_GeneralPreparations_JournalType_JournalTypeCode",
                schema: "Acc",
                table: "GeneralPreparations",
                column: "JournalTypeCode",
                principalSchema: "Acc",
                principalTable: "JournalType",
                principalColumn: "JournalTypeCode",
                onDelete: ReferentialAction.Restrict);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key is dropped before its index, which reverses the order used in Up.
            migrationBuilder.DropForeignKey(
                name: "FK_GeneralPreparations_JournalType_JournalTypeCode",
                schema: "Acc",
                table: "GeneralPreparations");

            migrationBuilder.DropIndex(
                name: "IX_GeneralPreparations_JournalTypeCode",
                schema: "Acc",
                table: "GeneralPreparations");
        }
    }
}
