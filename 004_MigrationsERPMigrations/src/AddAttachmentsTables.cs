/*
 * Entity Framework Core migration for the inventory context that adds two tables to the Inv schema
 * and runs extra SQL after creating them. Up creates AttachmentFiles, then
 * AttachmentRelatedRowTypes, then executes the SQL text returned by InsertQuery. Down drops both
 * tables.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DAL.ERP.ApplicationContext.InventoryContext))]
    [Migration("20241126115224_AddAttachmentsTables")]
    public partial class AddAttachmentsTables : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The identity annotation "1, 1" makes SQL Server generate AttachmentFileCode starting
            // at 1 and stepping by 1, so inserts leave that column out. The other three columns
            // are non-null.
            migrationBuilder.CreateTable(
                name: "AttachmentFiles",
                schema: "Inv",
                columns: table => new
                {
                    AttachmentFileCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AttachmentFileCodeInMedia = table.Column<long>(type: "bigint", nullable: false),
                    AttachmentFileCodeInAddOrUpdSer = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false),
                    AttachmentFileCodeInAddOrUpdMemb = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AttachmentFiles", x => x.AttachmentFileCode);
                });

            // This key has no identity, so each row must carry its own code. A duplicate code
            // fails on the primary key.
            migrationBuilder.CreateTable(
                name: "AttachmentRelatedRowTypes",
                schema: "Inv",
                columns: table => new
                {
                    AttachmentRelatedRowTypeCode = table.Column<int>(type: "int", nullable: false),
                    AttachmentRelatedRowTypeBrifDesc = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false),
                    AttachmentRelatedRowTypeDesc = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AttachmentRelatedRowTypes", x => x.AttachmentRelatedRowTypeCode);
                });
            // This runs only after both CreateTable steps, so its SQL can refer to either new
            // table.
            migrationBuilder.Sql(InsertQuery.GetInsertQueryForAttachmentRelatedRowType());

        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Neither table declares a foreign key here, so the two drops can run in either order.
            migrationBuilder.DropTable(
                name: "AttachmentFiles",
                schema: "Inv");

            migrationBuilder.DropTable(
                name: "AttachmentRelatedRowTypes",
                schema: "Inv");
        }
    }
}
