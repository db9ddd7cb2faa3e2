using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    public partial class ModifyJournalTypeTableAddIsPredefined : Migration
    {
        /// <summary>
        /// Adds the IsPredefined flag to journal types and sets it on the six journal types that
        /// GetInsertQueryForJournalType inserts.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows take the default false, so they count as user-defined until the update
            // below marks codes 1 to 6.
            migrationBuilder.AddColumn<bool>(
                name: "IsPredefined",
                schema: "Acc",
                table: "JournalType",
                type: "bit",
                nullable: false,
                defaultValue: false);

            migrationBuilder.Sql(InsertQuery.GetUpdateQueryForJournalType());
        }
    }
}
