/*
 * Builds the purchases invoice schema in one migration. Up first adds a required CurrencyCode to
 * existing purchases orders and then creates the invoice header table. Only after that does it
 * create the three tables that point to the header: invoice lines, links to journal headers, and
 * additional purchase cost amounts. Every foreign key uses Restrict, so no parent row can be
 * deleted while rows still point to it, and each foreign key column gets its own non-unique index.
 * Down reverses the work: it drops the child tables before the header and removes the added order
 * column last.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Migrations.ERP.Migrations
{
    partial class AddPurchasesInvoicesTables
    {
        /// <summary>
        /// Creates the purchases invoice table with its details, journal headers and additional
        /// costs in the Inv schema, and gives purchases orders a currency.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Purchases orders get a currency too, 0 for the rows already there.
            migrationBuilder.AddColumn<int>(
                name: "CurrencyCode",
                schema: "Inv",
                table: "PurchasesOrders",
                type: "int",
                nullable: false,
                defaultValue: 0);

            // The header table. Its identity key starts at 1 and steps by 1, while
            // PurchasesInvoiceSerial is a separate required number with no unique index in this
            // schema. PurchasesOrderCode is nullable, so an invoice need not come from an order.
            // CurrencyCode and ExchangeRate get database defaults of 0 and 1, which apply when an
            // insert leaves them out. The first tax code is required and the other four may be
            // null, but all five tax values are required, so unused slots still hold a number. The
            // creation audit pair is required and the modification pair is nullable.
            migrationBuilder.CreateTable(
                name: "PurchasesInvoices",
                schema: "Inv",
                columns: table => new
                {
                    PurchasesInvoiceCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    PurchasesInvoiceSerial = table.Column<int>(type: "int", nullable: false),
                    PurchasesOrderCode = table.Column<int>(type: "int", nullable: true),
                    SupplierCode = table.Column<int>(type: "int", nullable: false),
                    PaymentTermCode = table.Column<int>(type: "int", nullable: false),
                    PurchasesInvoiceDate = table.Column<DateTime>(type: "date", nullable: false),
                    DescriptionEn = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    DescriptionAr = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: true),
                    CurrencyCode = table.Column<int>(type: "int", nullable: false, defaultValue: 0),
                    ExchangeRate = table.Column<decimal>(type: "decimal(18,4)", nullable: false, defaultValue: 1m),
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
                    // The other three tables reference this key column, which is why this table
                    // has to be created before them.
                    table.PrimaryKey("PK_PurchasesInvoices", x => x.PurchasesInvoiceCode);
                    // Payment terms live in the Inv schema and must already exist when this
                    // migration runs. Restrict makes deleting a payment term fail while any
                    // invoice still uses it.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoices_PaymentTerms_PaymentTermCode",
                        column: x => x.PaymentTermCode,
                        principalSchema: "Inv",
                        principalTable: "PaymentTerms",
                        principalColumn: "PaymentTermCode",
                        onDelete: ReferentialAction.Restrict);
                    // Every invoice has one required supplier. Restrict stops the deletion of a
                    // supplier that still has invoices.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoices_Supplier_SupplierCode",
                        column: x => x.SupplierCode,
                        principalSchema: "Inv",
                        principalTable: "Supplier",
                        principalColumn: "SupplierCode",
                        onDelete: ReferentialAction.Restrict);
                    // The key is nullable, so an invoice without an order passes this constraint
                    // with a null. A non-null value must match an existing purchases order, and
                    // that order cannot be deleted while invoices point at it.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoices_PurchasesOrders_PurchasesOrderCode",
                        column: x => x.PurchasesOrderCode,
                        principalSchema: "Inv",
                        principalTable: "PurchasesOrders",
                        principalColumn: "PurchasesOrderCode",
                        onDelete: ReferentialAction.Restrict);
                    // All five tax slots point at the same Acc.TaxesType table, and each
                    // constraint is named after its own column so the five names stay distinct. A
                    // null code in slots 2 to 5 is not checked.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoices_TaxesType_Tax1TypeCode",
                        column: x => x.Tax1TypeCode,
                        principalSchema: "Acc",
                        principalTable: "TaxesType",
                        principalColumn: "TaxesTypeCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_PurchasesInvoices_TaxesType_Tax2TypeCode",
                        column: x => x.Tax2TypeCode,
                        principalSchema: "Acc",
                        principalTable: "TaxesType",
                        principalColumn: "TaxesTypeCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_PurchasesInvoices_TaxesType_Tax3TypeCode",
                        column: x => x.Tax3TypeCode,
                        principalSchema: "Acc",
                        principalTable: "TaxesType",
                        principalColumn: "TaxesTypeCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_PurchasesInvoices_TaxesType_Tax4TypeCode",
                        column: x => x.Tax4TypeCode,
                        principalSchema: "Acc",
                        principalTable: "TaxesType",
                        principalColumn: "TaxesTypeCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_PurchasesInvoices_TaxesType_Tax5TypeCode",
                        column: x => x.Tax5TypeCode,
                        principalSchema: "Acc",
                        principalTable: "TaxesType",
                        principalColumn: "TaxesTypeCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Invoice lines. Each row belongs to one invoice and names its own cost center, store,
            // item card and unit, so lines of one invoice may go to different stores. The rate
            // columns are decimal(4,3), which holds at most 9.999 with three decimals: a rate of
            // 0.125 fits, while 12.5 overflows the column. Each line repeats the header's five tax
            // slots with a rate and a value per slot, and only Tax1TypeCode is required.
            migrationBuilder.CreateTable(
                name: "PurchasesInvoiceDetails",
                schema: "Inv",
                columns: table => new
                {
                    PurchasesInvoiceDetailCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    PurchasesInvoiceCode = table.Column<int>(type: "int", nullable: false),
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
                    // Each line has its own identity key, independent of the invoice code it
                    // carries.
                    table.PrimaryKey("PK_PurchasesInvoiceDetails", x => x.PurchasesInvoiceDetailCode);
                    // Cost center charts live in the Acc schema and the other non-tax parents of a
                    // line live in Inv. All of them must exist before the migration runs.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceDetails_CostCenterChart_CostCenterChartCode",
                        column: x => x.CostCenterChartCode,
                        principalSchema: "Acc",
                        principalTable: "CostCenterChart",
                        principalColumn: "CostCenterChartCode",
                        onDelete: ReferentialAction.Restrict);
                    // Item card and unit are required on every line. A code with no matching row
                    // fails on insert, and an item card or unit cannot be deleted while a line
                    // uses it.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceDetails_ItemCard_ItemCardCode",
                        column: x => x.ItemCardCode,
                        principalSchema: "Inv",
                        principalTable: "ItemCard",
                        principalColumn: "ItemCardCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceDetails_ItemUnit_ItemUnitCode",
                        column: x => x.ItemUnitCode,
                        principalSchema: "Inv",
                        principalTable: "ItemUnit",
                        principalColumn: "ItemUnitCode",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict means an invoice cannot be deleted while it still has lines.
                    // Nothing cascades, so the lines must be removed first.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceDetails_PurchasesInvoices_PurchasesInvoiceCode",
                        column: x => x.PurchasesInvoiceCode,
                        principalSchema: "Inv",
                        principalTable: "PurchasesInvoices",
                        principalColumn: "PurchasesInvoiceCode",
                        onDelete: ReferentialAction.Restrict);
                    // Deleting a store that appears on any invoice line fails.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceDetails_Store_StoreCode",
                        column: x => x.StoreCode,
                        principalSchema: "Inv",
                        principalTable: "Store",
                        principalColumn: "StoreCode",
                        onDelete: ReferentialAction.Restrict);
                    // The line tax slots reference the same tax table as the header slots, again
                    // with one named constraint per column. Null codes in slots 2 to 5 are not
                    // checked.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceDetails_TaxesType_Tax1TypeCode",
                        column: x => x.Tax1TypeCode,
                        principalSchema: "Acc",
                        principalTable: "TaxesType",
                        principalColumn: "TaxesTypeCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceDetails_TaxesType_Tax2TypeCode",
                        column: x => x.Tax2TypeCode,
                        principalSchema: "Acc",
                        principalTable: "TaxesType",
                        principalColumn: "TaxesTypeCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceDetails_TaxesType_Tax3TypeCode",
                        column: x => x.Tax3TypeCode,
                        principalSchema: "Acc",
                        principalTable: "TaxesType",
                        principalColumn: "TaxesTypeCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceDetails_TaxesType_Tax4TypeCode",
                        column: x => x.Tax4TypeCode,
                        principalSchema: "Acc",
                        principalTable: "TaxesType",
                        principalColumn: "TaxesTypeCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceDetails_TaxesType_Tax5TypeCode",
                        column: x => x.Tax5TypeCode,
                        principalSchema: "Acc",
                        principalTable: "TaxesType",
                        principalColumn: "TaxesTypeCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Links an invoice to journal headers in the Acc schema. No unique index covers
            // PurchasesInvoiceCode, so the schema allows several journal headers per invoice.
            // PostingDate is datetime2, the type EF Core picks for a DateTime with no explicit
            // column type, unlike the datetime columns of the invoice table.
            migrationBuilder.CreateTable(
                name: "PurchasesInvoiceJournalHeaders",
                schema: "Inv",
                columns: table => new
                {
                    PurchasesInvoiceJournalHeaderCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    PurchasesInvoiceCode = table.Column<int>(type: "int", nullable: false),
                    JournalHeaderCode = table.Column<int>(type: "int", nullable: false),
                    PostingDate = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PurchasesInvoiceJournalHeaders", x => x.PurchasesInvoiceJournalHeaderCode);
                    // Restrict here means a journal header cannot be deleted while a link row
                    // still points at it.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceJournalHeaders_JournalHeaders_JournalHeaderCode",
                        column: x => x.JournalHeaderCode,
                        principalSchema: "Acc",
                        principalTable: "JournalHeaders",
                        principalColumn: "JournalHeaderCode",
                        onDelete: ReferentialAction.Restrict);
                    // On the invoice side, removing an invoice first requires removing its journal
                    // link rows.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoiceJournalHeaders_PurchasesInvoices_PurchasesInvoiceCode",
                        column: x => x.PurchasesInvoiceCode,
                        principalSchema: "Inv",
                        principalTable: "PurchasesInvoices",
                        principalColumn: "PurchasesInvoiceCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Additional purchase costs charged on an invoice. Each row pairs one invoice with one
            // cost type from Inv.PurchasesCosts and a required amount.
            migrationBuilder.CreateTable(
                name: "PurchasesInvoicePurchasesCosts",
                schema: "Inv",
                columns: table => new
                {
                    PurchasesInvoicePurchasesCostCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    PurchasesInvoiceCode = table.Column<int>(type: "int", nullable: false),
                    PurchasesCostCode = table.Column<int>(type: "int", nullable: false),
                    Amount = table.Column<decimal>(type: "decimal(18,4)", nullable: false)
                },
                constraints: table =>
                {
                    // No unique index covers the invoice and cost pair, so the same cost may
                    // appear on one invoice more than once.
                    table.PrimaryKey("PK_PurchasesInvoicePurchasesCosts", x => x.PurchasesInvoicePurchasesCostCode);
                    // A purchase cost type that appears on any invoice cannot be deleted.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoicePurchasesCosts_PurchasesCosts_PurchasesCostCode",
                        column: x => x.PurchasesCostCode,
                        principalSchema: "Inv",
                        principalTable: "PurchasesCosts",
                        principalColumn: "PurchasesCostCode",
                        onDelete: ReferentialAction.Restrict);
                    // As with lines, an invoice that has cost rows cannot be deleted until those
                    // rows are gone.
                    table.ForeignKey(
                        name: "FK_PurchasesInvoicePurchasesCosts_PurchasesInvoices_PurchasesInvoiceCode",
                        column: x => x.PurchasesInvoiceCode,
                        principalSchema: "Inv",
                        principalTable: "PurchasesInvoices",
                        principalColumn: "PurchasesInvoiceCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // One non-unique index per foreign key column of the lines table. SQL Server does not
            // index foreign key columns by itself, and these indexes speed up joins to the parents
            // and the checks made when a parent row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceDetails_CostCenterChartCode",
                schema: "Inv",
                table: "PurchasesInvoiceDetails",
                column: "CostCenterChartCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceDetails_ItemCardCode",
                schema: "Inv",
                table: "PurchasesInvoiceDetails",
                column: "ItemCardCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceDetails_ItemUnitCode",
                schema: "Inv",
                table: "PurchasesInvoiceDetails",
                column: "ItemUnitCode");

            // Loading all lines of one invoice seeks on this index instead of scanning the lines
            // table.
            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceDetails_PurchasesInvoiceCode",
                schema: "Inv",
                table: "PurchasesInvoiceDetails",
                column: "PurchasesInvoiceCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceDetails_StoreCode",
                schema: "Inv",
                table: "PurchasesInvoiceDetails",
                column: "StoreCode");

            // The tax code indexes cover nullable columns too, and rows with a null code are kept
            // in the index under a null key.
            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceDetails_Tax1TypeCode",
                schema: "Inv",
                table: "PurchasesInvoiceDetails",
                column: "Tax1TypeCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceDetails_Tax2TypeCode",
                schema: "Inv",
                table: "PurchasesInvoiceDetails",
                column: "Tax2TypeCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceDetails_Tax3TypeCode",
                schema: "Inv",
                table: "PurchasesInvoiceDetails",
                column: "Tax3TypeCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceDetails_Tax4TypeCode",
                schema: "Inv",
                table: "PurchasesInvoiceDetails",
                column: "Tax4TypeCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceDetails_Tax5TypeCode",
                schema: "Inv",
                table: "PurchasesInvoiceDetails",
                column: "Tax5TypeCode");

            // Both link columns are indexed separately, so lookups from the journal side or from
            // the invoice side can each seek.
            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceJournalHeaders_JournalHeaderCode",
                schema: "Inv",
                table: "PurchasesInvoiceJournalHeaders",
                column: "JournalHeaderCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoiceJournalHeaders_PurchasesInvoiceCode",
                schema: "Inv",
                table: "PurchasesInvoiceJournalHeaders",
                column: "PurchasesInvoiceCode");

            // The same pattern applies to the cost table, with one index for the cost type and one
            // for the invoice.
            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoicePurchasesCosts_PurchasesCostCode",
                schema: "Inv",
                table: "PurchasesInvoicePurchasesCosts",
                column: "PurchasesCostCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoicePurchasesCosts_PurchasesInvoiceCode",
                schema: "Inv",
                table: "PurchasesInvoicePurchasesCosts",
                column: "PurchasesInvoiceCode");

            // The header indexes match each of its foreign keys: payment term, order, supplier and
            // the five tax codes.
            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoices_PaymentTermCode",
                schema: "Inv",
                table: "PurchasesInvoices",
                column: "PaymentTermCode");

            // The index is non-unique, so several invoices may come from the same purchases order.
            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoices_PurchasesOrderCode",
                schema: "Inv",
                table: "PurchasesInvoices",
                column: "PurchasesOrderCode");

            // Serves listing a supplier's invoices and the Restrict check made when a supplier is
            // deleted.
            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoices_SupplierCode",
                schema: "Inv",
                table: "PurchasesInvoices",
                column: "SupplierCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoices_Tax1TypeCode",
                schema: "Inv",
                table: "PurchasesInvoices",
                column: "Tax1TypeCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoices_Tax2TypeCode",
                schema: "Inv",
                table: "PurchasesInvoices",
                column: "Tax2TypeCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoices_Tax3TypeCode",
                schema: "Inv",
                table: "PurchasesInvoices",
                column: "Tax3TypeCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoices_Tax4TypeCode",
                schema: "Inv",
                table: "PurchasesInvoices",
                column: "Tax4TypeCode");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesInvoices_Tax5TypeCode",
                schema: "Inv",
                table: "PurchasesInvoices",
                column: "Tax5TypeCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops the three child tables first, because each holds a foreign key to
            // PurchasesInvoices and dropping the header first would fail. Dropping a table also
            // drops its indexes and constraints, so no separate DropIndex calls are needed.
            migrationBuilder.DropTable(
                name: "PurchasesInvoiceDetails",
                schema: "Inv");

            migrationBuilder.DropTable(
                name: "PurchasesInvoiceJournalHeaders",
                schema: "Inv");

            migrationBuilder.DropTable(
                name: "PurchasesInvoicePurchasesCosts",
                schema: "Inv");

            // The header is dropped only after every table that referenced it is gone.
            migrationBuilder.DropTable(
                name: "PurchasesInvoices",
                schema: "Inv");

            // Removes the currency column from purchases orders last, discarding any currency set
            // on orders since Up ran. EF's SQL Server generator also drops the default constraint
            // that AddColumn created, which SQL Server requires before the column can be removed.
            migrationBuilder.DropColumn(
                name: "CurrencyCode",
                schema: "Inv",
                table: "PurchasesOrders");
        }
    }
}
