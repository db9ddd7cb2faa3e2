using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20220331115141_AddJournalHeaderAndJournalFooter")]
    public partial class AddJournalHeaderAndJournalFooter : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // JournalFooters is dropped before JournalHeaders; if footers hold a foreign key to
            // headers, reversing this order would make the header drop fail.
            migrationBuilder.DropTable(
                name: "JournalFooters",
                schema: "Acc");

            // Both tables live in the Acc schema, so the schema must match the one used when they
            // were created.
            migrationBuilder.DropTable(
                name: "JournalHeaders",
                schema: "Acc");
        }
    }
}
