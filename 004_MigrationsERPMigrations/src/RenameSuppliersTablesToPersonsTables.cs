/*
 * Moves the supplier master data in the Inv schema to person tables, so that one Persons table
 * serves both the supplier columns and the customer columns. The migration first drops the eight
 * foreign keys that point at Supplier. It then creates PersonGroups, Persons and PersonContactData
 * in dependency order and runs the SQL from InsertQuery.GetInsertQueryForPersonsData. After that
 * it drops the three supplier tables, adds a customer column to StoreTransactionMaster, builds
 * indexes, and re-creates the foreign keys so they point at Persons. The steps must stay in this
 * order, because each one needs the objects created or removed by the steps before it.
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
    [Migration("20251105080629_RenameSuppliersTablesToPersonsTables")]
    public partial class RenameSuppliersTablesToPersonsTables : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQL Server will not drop a table that a foreign key still references. All eight
            // constraints dropped here point at Supplier, so they must go before Supplier is
            // dropped further down.
            migrationBuilder.DropForeignKey(
                name: "FK_CashTransactionPersons_Supplier_PersonCode",
                schema: "Acc",
                table: "CashTransactionPersons");

            migrationBuilder.DropForeignKey(
                name: "FK_PurchasesInvoices_Supplier_SupplierCode",
                schema: "Inv",
                table: "PurchasesInvoices");

            migrationBuilder.DropForeignKey(
                name: "FK_PurchasesOrders_Supplier_SupplierCode",
                schema: "Inv",
                table: "PurchasesOrders");

            migrationBuilder.DropForeignKey(
                name: "FK_PurchasesQuotations_Supplier_SupplierCode",
                schema: "Inv",
                table: "PurchasesQuotations");

            // The sales tables' CustomerCode columns also referenced Supplier. This is why they
            // are repointed to Persons below, along with the purchase tables' SupplierCode
            // columns.
            migrationBuilder.DropForeignKey(
                name: "FK_SalesInvoices_Supplier_CustomerCode",
                schema: "Sal",
                table: "SalesInvoices");

            migrationBuilder.DropForeignKey(
                name: "FK_SalesOrders_Supplier_CustomerCode",
                schema: "Sal",
                table: "SalesOrders");

            migrationBuilder.DropForeignKey(
                name: "FK_SalesQuotations_Supplier_CustomerCode",
                schema: "Sal",
                table: "SalesQuotations");

            migrationBuilder.DropForeignKey(
                name: "FK_StoreTransactionMaster_Supplier_SupplierCode",
                schema: "Inv",
                table: "StoreTransactionMaster");

            // PersonGroups has to exist before Persons, because Persons declares a foreign key to
            // it. The identity annotation numbers new PersonGroupCode values from 1 in steps of 1.
            // Rows that omit Priority get the SQL default of 1.
            migrationBuilder.CreateTable(
                name: "PersonGroups",
                schema: "Inv",
                columns: table => new
                {
                    PersonGroupCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    PersonGroupNameA = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false),
                    PersonGroupNameB = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false),
                    Priority = table.Column<int>(type: "int", nullable: false, defaultValueSql: "1"),
                    AccountsChartCode = table.Column<int>(type: "int", nullable: true),
                    CreatedBy = table.Column<int>(type: "int", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime", nullable: true),
                    UpdatedBy = table.Column<int>(type: "int", nullable: true),
                    UpdatedAt = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    // PersonGroupCode is the only key column. It is the target of
                    // FK_Persons_PersonGroups_PersonGroupCode further down.
                    table.PrimaryKey("PK_PersonGroups", x => x.PersonGroupCode);
                    // AccountsChartCode is nullable, so a group may have no account. Restrict
                    // makes the database refuse to delete an AccountsChart row while a group still
                    // refers to it.
                    table.ForeignKey(
                        name: "FK_PersonGroups_AccountsChart_AccountsChartCode",
                        column: x => x.AccountsChartCode,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Persons replaces Supplier. Name columns are required and capped at 250 characters,
            // while addresses are unbounded. PersonSerial is nvarchar(450) rather than
            // nvarchar(max), because SQL Server cannot use a max-length column as an index key,
            // and IX_Persons_PersonSerial is created on it below.
            migrationBuilder.CreateTable(
                name: "Persons",
                schema: "Inv",
                columns: table => new
                {
                    PersonCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    PersonSerial = table.Column<string>(type: "nvarchar(450)", nullable: true),
                    PersonNameA = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false),
                    PersonNameB = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false),
                    PersonAddressA = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    PersonAddressB = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    PersonGroupCode = table.Column<int>(type: "int", nullable: false),
                    Active = table.Column<bool>(type: "bit", nullable: false),
                    AdvancePaymentsAccountChartCode = table.Column<int>(type: "int", nullable: true),
                    Priority = table.Column<int>(type: "int", nullable: false, defaultValueSql: "1"),
                    AccountsChartCode = table.Column<int>(type: "int", nullable: true),
                    CreatedBy = table.Column<int>(type: "int", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime", nullable: true),
                    UpdatedBy = table.Column<int>(type: "int", nullable: true),
                    UpdatedAt = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    // PersonCode is the key that every foreign key added at the end of Up
                    // references.
                    table.PrimaryKey("PK_Persons", x => x.PersonCode);
                    table.ForeignKey(
                        name: "FK_Persons_AccountsChart_AccountsChartCode",
                        column: x => x.AccountsChartCode,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode",
                        onDelete: ReferentialAction.Restrict);
                    // This is a second, independent link to the same AccountsChartCode key, used
                    // for the advance-payments account. Both account links are nullable, so a
                    // person can be saved with neither, one, or both.
                    table.ForeignKey(
                        name: "FK_Persons_AccountsChart_AdvancePaymentsAccountChartCode",
                        column: x => x.AdvancePaymentsAccountChartCode,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode",
                        onDelete: ReferentialAction.Restrict);
                    // PersonGroupCode is not nullable, so every person row must name an existing
                    // group. Restrict blocks deleting a group that still has persons.
                    table.ForeignKey(
                        name: "FK_Persons_PersonGroups_PersonGroupCode",
                        column: x => x.PersonGroupCode,
                        principalSchema: "Inv",
                        principalTable: "PersonGroups",
                        principalColumn: "PersonGroupCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // PersonContactData is created after Persons because it references it. PersonCode
            // carries no unique constraint, so one person can have any number of contact rows. The
            // contact name and mandate are required, and the other contact fields may be NULL.
            migrationBuilder.CreateTable(
                name: "PersonContactData",
                schema: "Inv",
                columns: table => new
                {
                    PersonContactDataCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    PersonCode = table.Column<int>(type: "int", nullable: false),
                    Person_Contacts_Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Person_Contacts_Mandate = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Person_Contacts_Phone = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Person_Contacts_Email = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Person_Contacts_Fax = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Person_Contacts_Notes = table.Column<string>(type: "nvarchar(max)", nullable: true)
                },
                constraints: table =>
                {
                    // The key is its own identity column rather than PersonCode. This is what
                    // allows several contacts per person.
                    table.PrimaryKey("PK_PersonContactData", x => x.PersonContactDataCode);
                    // Restrict means a person cannot be deleted while contact rows still point at
                    // it. Contacts must be removed first.
                    table.ForeignKey(
                        name: "FK_PersonContactData_Persons_PersonCode",
                        column: x => x.PersonCode,
                        principalSchema: "Inv",
                        principalTable: "Persons",
                        principalColumn: "PersonCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // The SQL runs only after all three new tables exist and before any old table is
            // dropped. Passing false for suppressTransaction keeps it inside the migration's
            // transaction when the provider uses one. The foreign keys added at the end are
            // created with checking against existing rows. So every SupplierCode, CustomerCode and
            // PersonCode value already stored in the referencing tables must match a
            // Persons.PersonCode by then, or adding the constraint fails.
            migrationBuilder.Sql(InsertQuery.GetInsertQueryForPersonsData(), false);

            // Dropping happens only after the insert SQL has run, so that SQL can still read these
            // tables. From this point on, their rows exist only in whatever was copied.
            migrationBuilder.DropTable(
                name: "SupplierContactData",
                schema: "Inv");

            migrationBuilder.DropTable(
                name: "Supplier",
                schema: "Inv");

            migrationBuilder.DropTable(
                name: "SupplierGroup",
                schema: "Inv");

            // The new column is nullable, so every existing StoreTransactionMaster row gets NULL.
            // FK_StoreTransactionMaster_Persons_CustomerCode therefore passes its check on those
            // rows, since NULL foreign key values are not checked.
            migrationBuilder.AddColumn<int>(
                name: "CustomerCode",
                schema: "Inv",
                table: "StoreTransactionMaster",
                type: "int",
                nullable: true);

            // This index on the new CustomerCode column matches the index kept for each foreign
            // key column. It lets lookups and the Restrict check on Persons deletes find
            // referencing rows without a full scan.
            migrationBuilder.CreateIndex(
                name: "IX_StoreTransactionMaster_CustomerCode",
                schema: "Inv",
                table: "StoreTransactionMaster",
                column: "CustomerCode");

            // This index serves the Restrict check when a person is deleted, and lookups of all
            // contacts for a person.
            migrationBuilder.CreateIndex(
                name: "IX_PersonContactData_PersonCode",
                schema: "Inv",
                table: "PersonContactData",
                column: "PersonCode");

            // This index covers the account link of PersonGroups, which is checked whenever an
            // AccountsChart row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_PersonGroups_AccountsChartCode",
                schema: "Inv",
                table: "PersonGroups",
                column: "AccountsChartCode");

            // There are separate indexes for each account column of Persons, because each has its
            // own foreign key to AccountsChart.
            migrationBuilder.CreateIndex(
                name: "IX_Persons_AccountsChartCode",
                schema: "Inv",
                table: "Persons",
                column: "AccountsChartCode");

            migrationBuilder.CreateIndex(
                name: "IX_Persons_AdvancePaymentsAccountChartCode",
                schema: "Inv",
                table: "Persons",
                column: "AdvancePaymentsAccountChartCode");

            // This index speeds finding the persons of a group, including the check that blocks
            // deleting a group that is still used.
            migrationBuilder.CreateIndex(
                name: "IX_Persons_PersonGroupCode",
                schema: "Inv",
                table: "Persons",
                column: "PersonGroupCode");

            // This index is not unique, so duplicate or NULL PersonSerial values are still
            // accepted.
            migrationBuilder.CreateIndex(
                name: "IX_Persons_PersonSerial",
                schema: "Inv",
                table: "Persons",
                column: "PersonSerial");

            // CashTransactionPersons keeps its PersonCode column. Only the principal changes, from
            // Supplier to Persons.
            migrationBuilder.AddForeignKey(
                name: "FK_CashTransactionPersons_Persons_PersonCode",
                schema: "Acc",
                table: "CashTransactionPersons",
                column: "PersonCode",
                principalSchema: "Inv",
                principalTable: "Persons",
                principalColumn: "PersonCode",
                onDelete: ReferentialAction.Restrict);

            // The purchase tables keep their SupplierCode column names, but the values are now
            // checked against Persons.PersonCode. Suppliers are therefore ordinary person rows.
            migrationBuilder.AddForeignKey(
                name: "FK_PurchasesInvoices_Persons_SupplierCode",
                schema: "Inv",
                table: "PurchasesInvoices",
                column: "SupplierCode",
                principalSchema: "Inv",
                principalTable: "Persons",
                principalColumn: "PersonCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_PurchasesOrders_Persons_SupplierCode",
                schema: "Inv",
                table: "PurchasesOrders",
                column: "SupplierCode",
                principalSchema: "Inv",
                principalTable: "Persons",
                principalColumn: "PersonCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_PurchasesQuotations_Persons_SupplierCode",
                schema: "Inv",
                table: "PurchasesQuotations",
                column: "SupplierCode",
                principalSchema: "Inv",
                principalTable: "Persons",
                principalColumn: "PersonCode",
                onDelete: ReferentialAction.Restrict);

            // The sales tables' CustomerCode columns reference the same Persons table as the
            // purchase supplier columns. For example, the same PersonCode could appear both as a
            // SalesInvoices.CustomerCode and as a PurchasesInvoices.SupplierCode.
            migrationBuilder.AddForeignKey(
                name: "FK_SalesInvoices_Persons_CustomerCode",
                schema: "Sal",
                table: "SalesInvoices",
                column: "CustomerCode",
                principalSchema: "Inv",
                principalTable: "Persons",
                principalColumn: "PersonCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_SalesOrders_Persons_CustomerCode",
                schema: "Sal",
                table: "SalesOrders",
                column: "CustomerCode",
                principalSchema: "Inv",
                principalTable: "Persons",
                principalColumn: "PersonCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_SalesQuotations_Persons_CustomerCode",
                schema: "Sal",
                table: "SalesQuotations",
                column: "CustomerCode",
                principalSchema: "Inv",
                principalTable: "Persons",
                principalColumn: "PersonCode",
                onDelete: ReferentialAction.Restrict);

            // StoreTransactionMaster gets two foreign keys to Persons, this one and the
            // SupplierCode one below. Because both use Restrict and not cascade, SQL Server
            // accepts two paths to the same principal table. With cascading deletes it would
            // reject them as multiple cascade paths.
            migrationBuilder.AddForeignKey(
                name: "FK_StoreTransactionMaster_Persons_CustomerCode",
                schema: "Inv",
                table: "StoreTransactionMaster",
                column: "CustomerCode",
                principalSchema: "Inv",
                principalTable: "Persons",
                principalColumn: "PersonCode",
                onDelete: ReferentialAction.Restrict);

            // The supplier link is re-created after the customer link. Existing SupplierCode
            // values must already exist in Persons for this constraint to be added.
            migrationBuilder.AddForeignKey(
                name: "FK_StoreTransactionMaster_Persons_SupplierCode",
                schema: "Inv",
                table: "StoreTransactionMaster",
                column: "SupplierCode",
                principalSchema: "Inv",
                principalTable: "Persons",
                principalColumn: "PersonCode",
                onDelete: ReferentialAction.Restrict);
        }
    }
}
