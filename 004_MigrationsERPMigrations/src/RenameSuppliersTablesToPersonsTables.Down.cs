/*
 * Moves every reference off the Inv.Persons tables and back onto rebuilt Inv.Supplier tables,
 * undoing the rename this migration names. The work runs in four phases. First it drops the
 * foreign keys that point at Persons. Then it drops the three person tables and the
 * StoreTransactionMaster.CustomerCode column, creates SupplierGroup, Supplier and
 * SupplierContactData with their indexes, and finally attaches the Acc, Inv and Sal tables to
 * Supplier. Order matters, since SQL Server will not drop a table a constraint still references or
 * add a constraint whose principal table does not exist yet. The rebuilt tables start empty,
 * because nothing here copies rows from the dropped ones.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    public partial class RenameSuppliersTablesToPersonsTables : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // These nine foreign keys all have Persons as their principal table, so they go first:
            // SQL Server refuses to drop a table that a foreign key still references.
            migrationBuilder.DropForeignKey(
                name: "FK_CashTransactionPersons_Persons_PersonCode",
                table: "CashTransactionPersons",
                schema: "Acc");

            migrationBuilder.DropForeignKey(
                name: "FK_PurchasesInvoices_Persons_SupplierCode",
                table: "PurchasesInvoices",
                schema: "Inv");

            migrationBuilder.DropForeignKey(
                name: "FK_PurchasesOrders_Persons_SupplierCode",
                table: "PurchasesOrders",
                schema: "Inv");

            migrationBuilder.DropForeignKey(
                name: "FK_PurchasesQuotations_Persons_SupplierCode",
                table: "PurchasesQuotations",
                schema: "Inv");

            // The sales tables keep their CustomerCode columns; only the constraint goes here, and
            // it is re-added further down, pointing at Supplier.SupplierCode instead.
            migrationBuilder.DropForeignKey(
                name: "FK_SalesInvoices_Persons_CustomerCode",
                table: "SalesInvoices",
                schema: "Sal");

            migrationBuilder.DropForeignKey(
                name: "FK_SalesOrders_Persons_CustomerCode",
                table: "SalesOrders",
                schema: "Sal");

            migrationBuilder.DropForeignKey(
                name: "FK_SalesQuotations_Persons_CustomerCode",
                table: "SalesQuotations",
                schema: "Sal");

            // StoreTransactionMaster has two links into Persons. The CustomerCode one is not
            // restored, because that column is removed below, while the SupplierCode one is
            // re-attached to Supplier at the end.
            migrationBuilder.DropForeignKey(
                name: "FK_StoreTransactionMaster_Persons_CustomerCode",
                table: "StoreTransactionMaster",
                schema: "Inv");

            migrationBuilder.DropForeignKey(
                name: "FK_StoreTransactionMaster_Persons_SupplierCode",
                table: "StoreTransactionMaster",
                schema: "Inv");

            // PersonContactData goes before Persons, and Persons before PersonGroups, the reverse
            // of the order in which the matching Supplier tables are built below, where each table
            // references the one built before it.
            migrationBuilder.DropTable(
                name: "PersonContactData",
                schema: "Inv");

            migrationBuilder.DropTable(
                name: "Persons",
                schema: "Inv");

            migrationBuilder.DropTable(
                name: "PersonGroups",
                schema: "Inv");

            // The index goes before its column because SQL Server will not drop a column that an
            // index still uses.
            migrationBuilder.DropIndex(
                name: "IX_StoreTransactionMaster_CustomerCode",
                table: "StoreTransactionMaster",
                schema: "Inv");

            // Any customer codes held on store transactions are discarded with this column; no
            // other column here receives them.
            migrationBuilder.DropColumn(
                name: "CustomerCode",
                table: "StoreTransactionMaster",
                schema: "Inv");

            // SupplierGroup is built first because Supplier's required SupplierGroupCode key needs
            // it as principal. The identity seed and step of 1, 1 give the first inserted group
            // code 1, the next 2, and so on. StopDealingState becomes 1 whenever an insert leaves
            // it out.
            migrationBuilder.CreateTable(
                name: "SupplierGroup",
                schema: "Inv",
                columns: table => new
                {
                    SupplierGroupCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AccountsChartCode = table.Column<int>(type: "int", nullable: true),
                    Description = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false),
                    Note = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false),
                    StopDealingState = table.Column<int>(type: "int", nullable: false, defaultValueSql: "1"),
                    CreatorId = table.Column<int>(type: "int", nullable: true),
                    CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    EditorId = table.Column<DateTime>(type: "datetime", nullable: true),
                    EditDate = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SupplierGroup", x => x.SupplierGroupCode);
                    // AccountsChartCode is nullable, so a group may have no chart account. When it
                    // is set, it must match an Acc.AccountsChart row, and Restrict refuses to
                    // delete a chart row that a group still uses.
                    table.ForeignKey(
                        name: "FK_SupplierGroup_AccountsChart_AccountsChartCode",
                        column: x => x.AccountsChartCode,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Supplier links to the chart twice, once for its main account and once for advance
            // payments, and both links are optional. Its link to SupplierGroup is required,
            // because SupplierGroupCode is not nullable. SupplierSerial is nvarchar(450) rather
            // than max so that it can serve as an index key below.
            migrationBuilder.CreateTable(
                name: "Supplier",
                schema: "Inv",
                columns: table => new
                {
                    SupplierCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AccountsChartCode = table.Column<int>(type: "int", nullable: true),
                    AdvancePaymentsAccountChartCode = table.Column<int>(type: "int", nullable: true),
                    SupplierGroupCode = table.Column<int>(type: "int", nullable: false),
                    Arabicname = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false),
                    IDKind = table.Column<bool>(type: "bit", nullable: false),
                    Englishname = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false),
                    StopDealingState = table.Column<int>(type: "int", nullable: false, defaultValueSql: "1"),
                    SupplierSerial = table.Column<string>(type: "nvarchar(450)", nullable: true),
                    Evaluation = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    OurEvaluationNote = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    CreatorId = table.Column<int>(type: "int", nullable: true),
                    CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    EditorId = table.Column<DateTime>(type: "datetime", nullable: true),
                    EditDate = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Supplier", x => x.SupplierCode);
                    table.ForeignKey(
                        name: "FK_Supplier_AccountsChart_AccountsChartCode",
                        column: x => x.AccountsChartCode,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_Supplier_AccountsChart_AdvancePaymentsAccountChartCode",
                        column: x => x.AdvancePaymentsAccountChartCode,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode",
                        onDelete: ReferentialAction.Restrict);
                    // Under Restrict a group cannot be deleted while any supplier still belongs to
                    // it.
                    table.ForeignKey(
                        name: "FK_Supplier_SupplierGroup_SupplierGroupCode",
                        column: x => x.SupplierGroupCode,
                        principalSchema: "Inv",
                        principalTable: "SupplierGroup",
                        principalColumn: "SupplierGroupCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // SupplierContactData comes last of the three because its SupplierCode must reference
            // the Supplier table just built. Address and ContactPerson are non-nullable, so every
            // contact row has to supply both.
            migrationBuilder.CreateTable(
                name: "SupplierContactData",
                schema: "Inv",
                columns: table => new
                {
                    SupplierContactDataCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SupplierCode = table.Column<int>(type: "int", nullable: false),
                    Email = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    PhoneNumber = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Address = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ContactPerson = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    MobileNumber = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Notes = table.Column<string>(type: "nvarchar(max)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SupplierContactData", x => x.SupplierContactDataCode);
                    // Deleting a supplier that still has contact rows is refused rather than
                    // cascading to those rows.
                    table.ForeignKey(
                        name: "FK_SupplierContactData_Supplier_SupplierCode",
                        column: x => x.SupplierCode,
                        principalSchema: "Inv",
                        principalTable: "Supplier",
                        principalColumn: "SupplierCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Each foreign key column gets its own non-unique index. This speeds joins to the
            // principal table and the lookup SQL Server runs when a principal row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_Supplier_AccountsChartCode",
                schema: "Inv",
                table: "Supplier",
                column: "AccountsChartCode");

            migrationBuilder.CreateIndex(
                name: "IX_Supplier_AdvancePaymentsAccountChartCode",
                schema: "Inv",
                table: "Supplier",
                column: "AdvancePaymentsAccountChartCode");

            migrationBuilder.CreateIndex(
                name: "IX_Supplier_SupplierGroupCode",
                schema: "Inv",
                table: "Supplier",
                column: "SupplierGroupCode");

            // The index is not unique, so several suppliers may share a serial or leave it null.
            // The nvarchar(450) type keeps the key at 900 bytes, within SQL Server's index key
            // size limit.
            migrationBuilder.CreateIndex(
                name: "IX_Supplier_SupplierSerial",
                schema: "Inv",
                table: "Supplier",
                column: "SupplierSerial");

            migrationBuilder.CreateIndex(
                name: "IX_SupplierContactData_SupplierCode",
                schema: "Inv",
                table: "SupplierContactData",
                column: "SupplierCode");

            migrationBuilder.CreateIndex(
                name: "IX_SupplierGroup_AccountsChartCode",
                schema: "Inv",
                table: "SupplierGroup",
                column: "AccountsChartCode");

            // From here every dependent column is pointed at Supplier.SupplierCode, and each
            // constraint name swaps Persons for Supplier to match its new principal.
            // CashTransactionPersons keeps its PersonCode column name but now references supplier
            // rows.
            migrationBuilder.AddForeignKey(
                name: "FK_CashTransactionPersons_Supplier_PersonCode",
                schema: "Acc",
                table: "CashTransactionPersons",
                column: "PersonCode",
                principalSchema: "Inv",
                principalTable: "Supplier",
                principalColumn: "SupplierCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_PurchasesInvoices_Supplier_SupplierCode",
                schema: "Inv",
                table: "PurchasesInvoices",
                column: "SupplierCode",
                principalSchema: "Inv",
                principalTable: "Supplier",
                principalColumn: "SupplierCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_PurchasesOrders_Supplier_SupplierCode",
                schema: "Inv",
                table: "PurchasesOrders",
                column: "SupplierCode",
                principalSchema: "Inv",
                principalTable: "Supplier",
                principalColumn: "SupplierCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_PurchasesQuotations_Supplier_SupplierCode",
                schema: "Inv",
                table: "PurchasesQuotations",
                column: "SupplierCode",
                principalSchema: "Inv",
                principalTable: "Supplier",
                principalColumn: "SupplierCode",
                onDelete: ReferentialAction.Restrict);

            // Sales documents still store CustomerCode, yet after this step any non-null value
            // there must be an existing SupplierCode, because the one Supplier table backs both
            // purchase and sales documents.
            migrationBuilder.AddForeignKey(
                name: "FK_SalesInvoices_Supplier_CustomerCode",
                schema: "Sal",
                table: "SalesInvoices",
                column: "CustomerCode",
                principalSchema: "Inv",
                principalTable: "Supplier",
                principalColumn: "SupplierCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_SalesOrders_Supplier_CustomerCode",
                schema: "Sal",
                table: "SalesOrders",
                column: "CustomerCode",
                principalSchema: "Inv",
                principalTable: "Supplier",
                principalColumn: "SupplierCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_SalesQuotations_Supplier_CustomerCode",
                schema: "Sal",
                table: "SalesQuotations",
                column: "CustomerCode",
                principalSchema: "Inv",
                principalTable: "Supplier",
                principalColumn: "SupplierCode",
                onDelete: ReferentialAction.Restrict);

            // This last constraint restores only the supplier link on StoreTransactionMaster. With
            // CustomerCode gone, store transactions now reference a party through SupplierCode
            // alone.
            migrationBuilder.AddForeignKey(
                name: "FK_StoreTransactionMaster_Supplier_SupplierCode",
                schema: "Inv",
                table: "StoreTransactionMaster",
                column: "SupplierCode",
                principalSchema: "Inv",
                principalTable: "Supplier",
                principalColumn: "SupplierCode",
                onDelete: ReferentialAction.Restrict);
        }
    }
}
