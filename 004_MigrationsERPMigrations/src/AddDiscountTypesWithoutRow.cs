using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <summary>
    /// Adds discount types to the database via SQL script.
    /// </summary>
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(DAL.ERP.ApplicationContext.InventoryContext))]
    [Migration("20251030060506_AddDiscountTypesWithoutRow")]
    public partial class AddDiscountTypesWithoutRow : Migration
    {
        /// <summary>
        /// Applies the migration to the database, inserting discount types.
        /// </summary>
        /// <param name="migrationBuilder">The builder used to construct the migration operations.</param>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The SQL text comes from InsertQuery and is run as a single raw statement; Down
            // removes nothing, so reverting past this migration and reapplying it runs the script
            // again against any rows still present from the first run.
            migrationBuilder.Sql(InsertQuery.GetInsertQueryForDiscountTypesWithoutRow());
        }

        /// <summary>
        /// Reverts the migration from the database.
        /// </summary>
        /// <remarks>
        /// No operations are performed; inserted data is left in place.
        /// </remarks>
        /// <param name="migrationBuilder">The builder used to construct the migration operations.</param>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
