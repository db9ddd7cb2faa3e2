/*
 * Creates four SQL Server tables in the Inv schema for returns made against purchase invoices: one
 * header row per return, its line rows, links from a return to accounting journal headers, and
 * per-return additional cost amounts. Up creates the header table first because each of the other
 * three tables holds a foreign key to its identity code. It then adds one non-unique index for
 * every foreign key column. Every foreign key uses Restrict, so a referenced row cannot be deleted
 * while child rows still point at it. Down drops the three child tables before the header table.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DAL.ERP.ApplicationContext;

#nullable disable

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20250728115038_AddPurchasesInvoiceReturnTables")]
    public partial class AddPurchasesInvoiceReturnTables : Migration
    {
        /// <summary>
        /// Creates the purchases invoice return table with its details, journal headers and
        /// additional costs in the Inv schema.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each return must point at exactly one purchase invoice, since PurchasesInvoiceCode
            // is NOT NULL. Money columns are decimal(18,4), which holds 14 digits before the point
            // and 4 after, so 12.34567 is stored as 12.3457. PurchasesInvoiceReturnDate is a date
            // and drops any time part, while the status and audit columns are datetime. Tax slots
            // 2 to 5 allow a NULL code, but their values are NOT NULL, so an unused slot still
            // needs a value such as 0. The CurrencyCode default of 0 and the ExchangeRate default
            // of 1.0000 apply only when an insert leaves those columns out.
            migrationBuilder.CreateTable(
                name: "PurchasesInvoiceReturns",
                schema: "Inv",
                columns: table => new
                {
                    PurchasesInvoiceReturnCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    PurchasesInvoiceReturnSerial = table.Column<int>(type: "int", nullable: false),
                    PurchasesInvoiceCode = table.Column<int>(type: "int", nullable: false),
                    PurchasesInvoiceReturnDate = table.Column<DateTime>(type: "date", nullable: false),
                    DescriptionEn = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    DescriptionAr = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    CurrencyCode = table.Column<int>(type: "int", nullable: false, defaultValue: 0),
                    ExchangeRate = table.Column<decimal>(type: "decimal(18,4)", nullable: false, defaultValue: 1.0000m),
                    Tax1TypeCode = table.Column<int>(type: "int", nullable: false),
                    Tax1TypeValue = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    Tax2TypeCode = table.Column<int>(type: "int", nullable: true),
                    Tax2TypeValue = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    Tax3TypeCode = table.Column<int>(type: "int", nullable: true),
                    Tax3TypeValue = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    Tax4TypeCode = table.Column<int>(type: "int", nullable: true),
                    Tax4TypeValue = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    Tax5TypeCode = table.Column<int>(type: "int", nullable: true),
                    Tax5TypeValue = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    InvoiceDiscountRate = table.Column<decimal>(type: "decimal(4,3)", nullable: false),
                    InvoiceDiscountValue = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    TotalAdditionalCosts = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    NetPrice = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    TotalPrice = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    Amount = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    Status = table.Column<byte>(type: "tinyint", nullable: false),
                    StatusDate = table.Column<DateTime>(type: "datetime", nullable: false),
                    StatusBy = table.Column<int>(type: "int", nullable: false),
                    CreatedBy = table.Column<int>(type: "int", nullable: false),
                    CreationDate = table.Column<DateTime>(type: "datetime", nullable: false),
                    ModifiedBy = table.Column<int>(type: "int", nullable: true),
                    ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    // The key is an identity seeded at 1 with step 1, so the server assigns it and
                    // inserts must not supply it. Failed or rolled-back inserts can leave gaps in
                    // the sequence. InvoiceDiscountRate is decimal(4,3) and holds at most 9.999: a
                    // rate such as 0.150 fits, but 15.000 raises an arithmetic overflow. This
                    // migration puts no unique constraint on PurchasesInvoiceReturnSerial, so the
                    // database accepts duplicate serials.
                    table.PrimaryKey("PK_PurchasesInvoiceReturns", x => x.PurchasesInvoiceReturnCode);
                    // With Restrict, deleting a purchase invoice that has returns fails until
                    // those returns are deleted first. The index on this column is created further
                    // down in Up.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceReturns_PurchasesInvoices_PurchasesInvoiceCode",
                        column: x => x.PurchasesInvoiceCode,
                        principalSchema: "Inv",
                        principalTable: "PurchasesInvoices",
                        principalColumn: "PurchasesInvoiceCode",
                        onDelete: ReferentialAction.Restrict);
                    // Tax1TypeCode is NOT NULL, so every return must name an existing row in
                    // Acc.TaxesType. This is a cross-schema reference from Inv to Acc.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceReturns_TaxesType_Tax1TypeCode",
                        column: x => x.Tax1TypeCode,
                        principalSchema: "Acc",
                        principalTable: "TaxesType",
                        principalColumn: "TaxesTypeCode",
                        onDelete: ReferentialAction.Restrict);
                    // Tax2TypeCode through Tax5TypeCode are nullable. SQL Server skips the foreign
                    // key check for a NULL, so only non-null codes must match a TaxesType row.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceReturns_TaxesType_Tax2TypeCode",
                        column: x => x.Tax2TypeCode,
                        principalSchema: "Acc",
                        principalTable: "TaxesType",
                        principalColumn: "TaxesTypeCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceReturns_TaxesType_Tax3TypeCode",
                        column: x => x.Tax3TypeCode,
                        principalSchema: "Acc",
                        principalTable: "TaxesType",
                        principalColumn: "TaxesTypeCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceReturns_TaxesType_Tax4TypeCode",
                        column: x => x.Tax4TypeCode,
                        principalSchema: "Acc",
                        principalTable: "TaxesType",
                        principalColumn: "TaxesTypeCode",
                        onDelete: ReferentialAction.Restrict);
                    // All five tax foreign keys point at the same principal column, so one
                    // TaxesType row can appear in several slots of the same return.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceReturns_TaxesType_Tax5TypeCode",
                        column: x => x.Tax5TypeCode,
                        principalSchema: "Acc",
                        principalTable: "TaxesType",
                        principalColumn: "TaxesTypeCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Each line belongs to one return and carries its own store, item, unit and cost
            // center, so the lines of a single return can involve different stores and cost
            // centers. DiscountRate and each TaxNTypeRate are decimal(4,3), so 0.140 fits and 14
            // overflows. As in the header table, tax codes 2 to 5 are nullable while their rates
            // and values are not. A Notes value longer than 500 characters is rejected with a
            // truncation error.
            migrationBuilder.CreateTable(
                name: "PurchasesInvoiceReturnDetails",
                schema: "Inv",
                columns: table => new
                {
                    PurchasesInvoiceReturnDetailCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    PurchasesInvoiceReturnCode = table.Column<int>(type: "int", nullable: false),
                    CostCenterChartCode = table.Column<int>(type: "int", nullable: false),
                    StoreCode = table.Column<int>(type: "int", nullable: false),
                    ItemCardCode = table.Column<int>(type: "int", nullable: false),
                    ItemUnitCode = table.Column<int>(type: "int", nullable: false),
                    Quantity = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    Count = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    UnitPrice = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    DiscountRate = table.Column<decimal>(type: "decimal(4,3)", nullable: false),
                    UnitDiscountValue = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    QuantityDiscountValue = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    QuantityPrice = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    AdditionalCosts = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    Tax1TypeCode = table.Column<int>(type: "int", nullable: false),
                    Tax1TypeRate = table.Column<decimal>(type: "decimal(4,3)", nullable: false),
                    Tax1TypeValue = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    Tax2TypeCode = table.Column<int>(type: "int", nullable: true),
                    Tax2TypeRate = table.Column<decimal>(type: "decimal(4,3)", nullable: false),
                    Tax2TypeValue = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    Tax3TypeCode = table.Column<int>(type: "int", nullable: true),
                    Tax3TypeRate = table.Column<decimal>(type: "decimal(4,3)", nullable: false),
                    Tax3TypeValue = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    Tax4TypeCode = table.Column<int>(type: "int", nullable: true),
                    Tax4TypeRate = table.Column<decimal>(type: "decimal(4,3)", nullable: false),
                    Tax4TypeValue = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    Tax5TypeCode = table.Column<int>(type: "int", nullable: true),
                    Tax5TypeRate = table.Column<decimal>(type: "decimal(4,3)", nullable: false),
                    Tax5TypeValue = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    TotalPrice = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    Notes = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true)
                },
                constraints: table =>
                {
                    // Identity key seeded at 1 with step 1. It is independent of the parent
                    // return's code, so line codes keep rising across all returns.
                    table.PrimaryKey("PK_PurchasesInvoiceReturnDetails", x => x.PurchasesInvoiceReturnDetailCode);
                    // The cost center is looked up in the Acc schema and is required on every
                    // line.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceReturnDetails_CostCenterChart_CostCenterChartCode",
                        column: x => x.CostCenterChartCode,
                        principalSchema: "Acc",
                        principalTable: "CostCenterChart",
                        principalColumn: "CostCenterChartCode",
                        onDelete: ReferentialAction.Restrict);
                    // Item and unit are separate required references, and nothing in these
                    // constraints checks that the chosen unit belongs to the chosen item.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceReturnDetails_ItemCard_ItemCardCode",
                        column: x => x.ItemCardCode,
                        principalSchema: "Inv",
                        principalTable: "ItemCard",
                        principalColumn: "ItemCardCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceReturnDetails_ItemUnit_ItemUnitCode",
                        column: x => x.ItemUnitCode,
                        principalSchema: "Inv",
                        principalTable: "ItemUnit",
                        principalColumn: "ItemUnitCode",
                        onDelete: ReferentialAction.Restrict);
                    // There is no cascade, so deleting a return that still has lines fails. The
                    // lines must be deleted before their header.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceReturnDetails_PurchasesInvoiceReturns_PurchasesInvoiceReturnCode",
                        column: x => x.PurchasesInvoiceReturnCode,
                        principalSchema: "Inv",
                        principalTable: "PurchasesInvoiceReturns",
                        principalColumn: "PurchasesInvoiceReturnCode",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict here also means a store that appears on any return line cannot be
                    // deleted.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceReturnDetails_Store_StoreCode",
                        column: x => x.StoreCode,
                        principalSchema: "Inv",
                        principalTable: "Store",
                        principalColumn: "StoreCode",
                        onDelete: ReferentialAction.Restrict);
                    // Every line must name a first tax type, just as the header must.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceReturnDetails_TaxesType_Tax1TypeCode",
                        column: x => x.Tax1TypeCode,
                        principalSchema: "Acc",
                        principalTable: "TaxesType",
                        principalColumn: "TaxesTypeCode",
                        onDelete: ReferentialAction.Restrict);
                    // The tax 2 to 5 links on lines are nullable like those on the header. A NULL
                    // code passes, and a non-null code must exist in TaxesType.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceReturnDetails_TaxesType_Tax2TypeCode",
                        column: x => x.Tax2TypeCode,
                        principalSchema: "Acc",
                        principalTable: "TaxesType",
                        principalColumn: "TaxesTypeCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceReturnDetails_TaxesType_Tax3TypeCode",
                        column: x => x.Tax3TypeCode,
                        principalSchema: "Acc",
                        principalTable: "TaxesType",
                        principalColumn: "TaxesTypeCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceReturnDetails_TaxesType_Tax4TypeCode",
                        column: x => x.Tax4TypeCode,
                        principalSchema: "Acc",
                        principalTable: "TaxesType",
                        principalColumn: "TaxesTypeCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceReturnDetails_TaxesType_Tax5TypeCode",
                        column: x => x.Tax5TypeCode,
                        principalSchema: "Acc",
                        principalTable: "TaxesType",
                        principalColumn: "TaxesTypeCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Link table between returns and Acc.JournalHeaders. Nothing in it makes a pair
            // unique, so one return can link to several journal headers and one journal header to
            // several returns. PostingDate is datetime2, which stores time to 100 nanoseconds. The
            // datetime columns in the header table round to steps of about 3 milliseconds.
            migrationBuilder.CreateTable(
                name: "PurchasesInvoiceReturnJournalHeaders",
                schema: "Inv",
                columns: table => new
                {
                    PurchasesInvoiceReturnJournalHeaderCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    PurchasesInvoiceReturnCode = table.Column<int>(type: "int", nullable: false),
                    JournalHeaderCode = table.Column<int>(type: "int", nullable: false),
                    PostingDate = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    // Surrogate identity key, so the same return and journal header pair can be
                    // inserted more than once.
                    table.PrimaryKey("PK_PurchasesInvoiceReturnJournalHeaders", x => x.PurchasesInvoiceReturnJournalHeaderCode);
                    // A journal header that any return links to cannot be deleted until its link
                    // rows are removed.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceReturnJournalHeaders_JournalHeaders_JournalHeaderCode",
                        column: x => x.JournalHeaderCode,
                        principalSchema: "Acc",
                        principalTable: "JournalHeaders",
                        principalColumn: "JournalHeaderCode",
                        onDelete: ReferentialAction.Restrict);
                    // A return with journal links cannot be deleted until its link rows are
                    // removed, just as with its lines.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceReturnJournalHeaders_PurchasesInvoiceReturns_PurchasesInvoiceReturnCode",
                        column: x => x.PurchasesInvoiceReturnCode,
                        principalSchema: "Inv",
                        principalTable: "PurchasesInvoiceReturns",
                        principalColumn: "PurchasesInvoiceReturnCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Holds one amount per purchase cost type charged to a return. Value has the same
            // decimal(18,4) range as the header totals. In this migration no constraint ties the
            // header's TotalAdditionalCosts to the sum of these rows. No uniqueness is set on the
            // pair of return and cost code, so the same cost type can appear twice for one return.
            migrationBuilder.CreateTable(
                name: "PurchasesInvoiceReturnPurchasesCosts",
                schema: "Inv",
                columns: table => new
                {
                    PurchasesInvoiceReturnPurchasesCostCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    PurchasesInvoiceReturnCode = table.Column<int>(type: "int", nullable: false),
                    PurchasesCostCode = table.Column<int>(type: "int", nullable: false),
                    Value = table.Column<decimal>(type: "decimal(18,4)", nullable: false)
                },
                constraints: table =>
                {
                    // Identity key seeded at 1 with step 1, assigned by the server.
                    table.PrimaryKey("PK_PurchasesInvoiceReturnPurchasesCosts", x => x.PurchasesInvoiceReturnPurchasesCostCode);
                    // A purchase cost type used by any return cannot be deleted while these rows
                    // refer to it.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceReturnPurchasesCosts_PurchasesCosts_PurchasesCostCode",
                        column: x => x.PurchasesCostCode,
                        principalSchema: "Inv",
                        principalTable: "PurchasesCosts",
                        principalColumn: "PurchasesCostCode",
                        onDelete: ReferentialAction.Restrict);
                    // This is the third child table that blocks deletion of its parent return. A
                    // return can only be deleted after its lines, journal links and cost rows are
                    // all removed.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceReturnPurchasesCosts_PurchasesInvoiceReturns_PurchasesInvoiceReturnCode",
                        column: x => x.PurchasesInvoiceReturnCode,
                        principalSchema: "Inv",
                        principalTable: "PurchasesInvoiceReturns",
                        principalColumn: "PurchasesInvoiceReturnCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // SQL Server does not create indexes for foreign key columns by itself. These indexes
            // let lookups by each column, and the reference check run when a principal row is
            // deleted, seek instead of scanning the table. All of them are non-unique and cover a
            // single column.
            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceReturnDetails_CostCenterChartCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturnDetails",
                column: "CostCenterChartCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceReturnDetails_ItemCardCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturnDetails",
                column: "ItemCardCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceReturnDetails_ItemUnitCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturnDetails",
                column: "ItemUnitCode");

            // This index serves loading every line of one return and the Restrict check when a
            // return is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceReturnDetails_PurchasesInvoiceReturnCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturnDetails",
                column: "PurchasesInvoiceReturnCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceReturnDetails_StoreCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturnDetails",
                column: "StoreCode");

            // The indexes on nullable tax codes also store NULL entries, so rows with an empty
            // slot stay in the index.
            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceReturnDetails_Tax1TypeCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturnDetails",
                column: "Tax1TypeCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceReturnDetails_Tax2TypeCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturnDetails",
                column: "Tax2TypeCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceReturnDetails_Tax3TypeCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturnDetails",
                column: "Tax3TypeCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceReturnDetails_Tax4TypeCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturnDetails",
                column: "Tax4TypeCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceReturnDetails_Tax5TypeCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturnDetails",
                column: "Tax5TypeCode");

            // Supports finding the returns linked to a given journal header, and the Restrict
            // check when a journal header is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceReturnJournalHeaders_JournalHeaderCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturnJournalHeaders",
                column: "JournalHeaderCode");

            // Supports loading every journal link of one return.
            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceReturnJournalHeaders_PurchasesInvoiceReturnCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturnJournalHeaders",
                column: "PurchasesInvoiceReturnCode");

            // Supports the Restrict check when a purchase cost type is deleted, and lookups of
            // returns by cost type.
            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceReturnPurchasesCosts_PurchasesCostCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturnPurchasesCosts",
                column: "PurchasesCostCode");

            // Supports loading every cost row of one return.
            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceReturnPurchasesCosts_PurchasesInvoiceReturnCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturnPurchasesCosts",
                column: "PurchasesInvoiceReturnCode");

            // Supports listing all returns of one purchase invoice, and the Restrict check when
            // that invoice is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceReturns_PurchasesInvoiceCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturns",
                column: "PurchasesInvoiceCode");

            // Indexes on the header's five tax code columns, matching the ones on the line table.
            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceReturns_Tax1TypeCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturns",
                column: "Tax1TypeCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceReturns_Tax2TypeCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturns",
                column: "Tax2TypeCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceReturns_Tax3TypeCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturns",
                column: "Tax3TypeCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceReturns_Tax4TypeCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturns",
                column: "Tax4TypeCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceReturns_Tax5TypeCode",
                schema: "Inv",
                table: "PurchasesInvoiceReturns",
                column: "Tax5TypeCode");
        }

        /// <summary>
        /// Reverses Up and deletes all data held in the four tables. The order of the drops matters
        /// because of the foreign keys between them.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The child tables are dropped first because each holds a foreign key to the header.
            // Dropping a table also removes its own indexes and constraints, so Down needs no
            // DropIndex or DropForeignKey calls.
            migrationBuilder.DropTable(
                name: "PurchasesInvoiceReturnDetails",
                schema: "Inv");

            // The journal link rows go with this table. The journal headers they pointed to in Acc
            // stay, because only the link table is dropped.
            migrationBuilder.DropTable(
                name: "PurchasesInvoiceReturnJournalHeaders",
                schema: "Inv");

            // Dropping this table releases the Restrict references it held on PurchasesCosts.
            migrationBuilder.DropTable(
                name: "PurchasesInvoiceReturnPurchasesCosts",
                schema: "Inv");

            // The header is dropped last. SQL Server refuses to drop a table that a foreign key
            // constraint still references, so dropping it before the three children would make
            // Down fail.
            migrationBuilder.DropTable(
                name: "PurchasesInvoiceReturns",
                schema: "Inv");
        }
    }
}
