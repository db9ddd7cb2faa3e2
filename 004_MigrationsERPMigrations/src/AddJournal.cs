/*
 * Adds the Journal table in the Acc schema for InventoryContext and records the full model the
 * context has once that table exists. Up creates the table with an identity key, three required
 * text columns and four nullable audit columns. Down drops the table again, so running Down after
 * Up leaves the schema as it was before. BuildTargetModel never touches the database: EF tooling
 * reads it as the snapshot to compare against when it scaffolds the next migration, so it must
 * keep matching the entity classes and their configuration. The snapshot first declares each
 * entity's columns, keys and indexes, then returns to the entities to add relationships and owned
 * audit types.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using DAL.ERP.ApplicationContext;

namespace Migrations.ERP.Migrations
{
    /// <summary>
    /// The DbContext attribute binds this migration to InventoryContext, so migration commands run
    /// for that context pick it up. The Migration attribute gives the ID that EF writes to its
    /// history table once Up has run. Migrations are ordered by this ID, and renaming it would make
    /// EF treat the migration as not yet applied.
    /// </summary>
    [DbContext(typeof(InventoryContext))]
    [Migration("20220309105705_AddJournal")]
    public class AddJournal : Migration
    {
        /// <summary>
        /// Runs when the migration is applied. It issues a single CREATE TABLE and nothing else, so
        /// no existing table or row is altered. If a Journal table already exists in Acc, the
        /// statement fails.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // JournalCode is an identity column with seed 1 and increment 1: the first inserted
            // row gets 1, the next gets 2, and callers never supply it. SerialNo, Arabic_Name and
            // Name are NOT NULL strings. They have a maxLength and no explicit type, so the SQL
            // Server provider maps them to nvarchar(100) and nvarchar(150), which matches the
            // snapshot's Journal entry. The four audit columns are nullable, and the two date
            // columns use datetime.
            migrationBuilder.CreateTable(
                name: "Journal",
                schema: "Acc",
                columns: table => new
                {
                    JournalCode = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SerialNo = table.Column<string>(maxLength: 100, nullable: false),
                    Arabic_Name = table.Column<string>(maxLength: 150, nullable: false),
                    Name = table.Column<string>(maxLength: 150, nullable: false),
                    CreatedBy = table.Column<int>(nullable: true),
                    CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    ModifiedBy = table.Column<int>(nullable: true),
                    ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    // JournalCode alone is the primary key. SerialNo gets no unique index, so two
                    // journals may share the same serial.
                    table.PrimaryKey("PK_Journal", x => x.JournalCode);
                });
        }

        /// <summary>
        /// Reverts Up by dropping the whole table, which also deletes every journal row. No entity
        /// in the snapshot has a relationship to Journal, so no foreign key has to be removed
        /// before the drop.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Both the table name and the schema must match what Up created; otherwise the drop
            // targets a different table or fails.
            migrationBuilder.DropTable(
                name: "Journal",
                schema: "Acc");
        }

        /// <summary>
        /// Records the complete model as it stands after this migration. Entities are named by
        /// string rather than by CLR type, so the snapshot keeps compiling even if entity classes
        /// are later renamed or moved. It exists so the migrations tooling can work out what the
        /// next migration must change.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            #pragma warning disable 612, 618
            // Sets model-wide values: the EF Core product version that produced the snapshot, SQL
            // Server's 128-character limit on identifier names, and identity columns as the
            // default way int keys get their values. Each single int key below repeats the
            // identity strategy explicitly.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // BillMaterial, in the Inv schema, links one item card, one item unit and one recipe
            // by their int codes, together with a quantity, a date and an active flag. The
            // matching relationships, all with Restrict delete, appear in the second half of this
            // method.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
            {
                // This pattern recurs for every single-column int key below. ValueGeneratedOnAdd
                // with the identity strategy means EF leaves the column out of INSERT statements
                // and reads back the value the database assigns, so code must not set the key on
                // new rows.
                b.Property<int>("BillMaterialCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // datetime keeps both the day and the time of day, unlike the date-only columns
                // used by purchasing and stocktaking below.
                b.Property<DateTime>("Date")
                    .HasColumnType("datetime");

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                b.Property<int>("ItemCardCode")
                    .HasColumnType("int");

                b.Property<int>("ItemUnitCode")
                    .HasColumnType("int");

                // Quantity is a float (a double), so fractional amounts such as 0.25 are allowed.
                // Sums of floats can pick up binary rounding, unlike the decimal(18,2) quantities
                // on purchase lines.
                b.Property<double>("Quantity")
                    .HasColumnType("float");

                b.Property<int>("RecipeCode")
                    .HasColumnType("int");

                b.Property<int>("SerialNo")
                    .HasColumnType("int")
                    .HasMaxLength(100);

                b.HasKey("BillMaterialCode");

                // EF creates a plain index on each foreign key column, which is why ItemCardCode,
                // ItemUnitCode and RecipeCode each get one. None of these indexes is unique, so an
                // item may appear in many bills.
                b.HasIndex("ItemCardCode");

                b.HasIndex("ItemUnitCode");

                b.HasIndex("RecipeCode");

                // Tables go into either the Inv or the Acc schema. The inventory and purchasing
                // entities here map to Inv, and the ledger entities map to Acc.
                b.ToTable("BillMaterial", "Inv");
            });

            // BillMaterialItemContent holds the component lines of a bill. Each row points at one
            // BillMaterial plus the item card and unit it uses, and carries a float quantity. All
            // three references are required and indexed.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterialItemContent", b =>
            {
                b.Property<int>("BillMaterialItemContentCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("BillMaterialCode")
                    .HasColumnType("int");

                b.Property<int>("ItemCardCode")
                    .HasColumnType("int");

                b.Property<int>("ItemUnitCode")
                    .HasColumnType("int");

                b.Property<double>("Quantity")
                    .HasColumnType("float");

                b.HasKey("BillMaterialItemContentCode");

                b.HasIndex("BillMaterialCode");

                b.HasIndex("ItemCardCode");

                b.HasIndex("ItemUnitCode");

                b.ToTable("BillMaterialItemContent", "Inv");
            });

            // FinancialBranch is a lookup with a required serial of up to 50 characters and two
            // required names of up to 250. Stores may reference it optionally, and its audit
            // columns come from the owned Audit type configured further down.
            modelBuilder.Entity("DAL.ERP.Entities.FinancialBranch", b =>
            {
                b.Property<int>("FinancialBranchCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // IsRequired makes the column NOT NULL, and HasMaxLength(250) matches the
                // nvarchar(250) type. A 251-character name is rejected by the database on insert
                // or update.
                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<string>("BranchSerial")
                    .IsRequired()
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.HasKey("FinancialBranchCode");

                // The table name is plural here, while most other tables use the singular entity
                // name. Raw SQL against this table must use FinancialBranches.
                b.ToTable("FinancialBranches", "Inv");
            });

            // AccountsChart, in the Acc schema, forms a tree of accounts: ParentId points at
            // another AccountsChart row. Each account also links to a follow list and a cost
            // center status, and optionally to a cost center chart entry. SerialNo is unique
            // across all accounts.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountsChart", b =>
            {
                b.Property<int>("AccountsChartCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(150)")
                    .HasMaxLength(150);

                // This column is nullable, so an account may have no cost center chart. The
                // relationship below is optional and uses Restrict, so a cost center chart row
                // that any account still references cannot be deleted.
                b.Property<int?>("CostCenterChartCode")
                    .HasColumnType("int");

                b.Property<int>("CostCenterStatusCode")
                    .HasColumnType("int");

                b.Property<int>("FollowListCode")
                    .HasColumnType("int");

                // IsMain has a database default of true. False is the CLR default for bool, so EF
                // treats a false value on a new entity as unset and leaves it out of the INSERT,
                // and the stored value becomes true. A false value is only kept when it is written
                // by a later update.
                b.Property<bool>("IsMain")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bit")
                    .HasDefaultValue(true);

                b.Property<bool>("IsVisible")
                    .HasColumnType("bit");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(150)")
                    .HasMaxLength(150);

                // A null ParentId marks a root account. A non-null value must match an existing
                // AccountsChartCode because of the self-reference configured below.
                b.Property<int?>("ParentId")
                    .HasColumnType("int");

                b.Property<string>("SerialNo")
                    .IsRequired()
                    .HasColumnType("nvarchar(100)")
                    .HasMaxLength(100);

                b.HasKey("AccountsChartCode");

                b.HasIndex("CostCenterChartCode");

                b.HasIndex("CostCenterStatusCode");

                b.HasIndex("FollowListCode");

                b.HasIndex("ParentId");

                // This unique index is on a required column, so it needs no filter. Inserting a
                // second account with the same serial, say 1101, fails with a duplicate key error
                // instead of creating two rows.
                b.HasIndex("SerialNo")
                    .IsUnique();

                b.ToTable("AccountsChart", "Acc");
            });

            // CostCenterChart mirrors AccountsChart without the extra lookups. It has a
            // self-referencing tree through ParentId, an IsMain flag that defaults to true, a
            // visibility flag and a unique required SerialNo.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CostCenterChart", b =>
            {
                b.Property<int>("CostCenterChartCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(150)")
                    .HasMaxLength(150);

                // The same default rule applies as on AccountsChart.IsMain: a new row saved
                // through EF with IsMain false is stored as true.
                b.Property<bool>("IsMain")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bit")
                    .HasDefaultValue(true);

                b.Property<bool>("IsVisible")
                    .HasColumnType("bit");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(150)")
                    .HasMaxLength(150);

                b.Property<int?>("ParentId")
                    .HasColumnType("int");

                b.Property<string>("SerialNo")
                    .IsRequired()
                    .HasColumnType("nvarchar(100)")
                    .HasMaxLength(100);

                b.HasKey("CostCenterChartCode");

                b.HasIndex("ParentId");

                // Each cost center serial may appear only once. Because SerialNo is required, no
                // rows are left out of the uniqueness check.
                b.HasIndex("SerialNo")
                    .IsUnique();

                b.ToTable("CostCenterChart", "Acc");
            });

            // CostCenterStatus is a two-name lookup. Every AccountsChart row must point at one
            // status, and Restrict delete keeps a status from being removed while any account uses
            // it.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CostCenterStatus", b =>
            {
                b.Property<int>("CostCenterStatusCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(150)")
                    .HasMaxLength(150);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(150)")
                    .HasMaxLength(150);

                b.HasKey("CostCenterStatusCode");

                b.ToTable("CostCenterStatus", "Acc");
            });

            // FollowList is a lookup that every AccountsChart row must reference. PostToNextYear
            // is a plain flag with no database default, so EF always sends the entity's value,
            // which is false if it was never set.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.FollowList", b =>
            {
                b.Property<int>("FollowListCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(150)")
                    .HasMaxLength(150);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(150)")
                    .HasMaxLength(150);

                b.Property<bool>("PostToNextYear")
                    .HasColumnType("bit");

                b.HasKey("FollowListCode");

                b.ToTable("FollowList", "Acc");
            });

            // Journal's entry matches what Up creates: an identity JournalCode, a SerialNo of up
            // to 100 characters and two names of up to 150, all required, in the Acc schema. Its
            // audit columns are described by the owned Audit type near the end of this method.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.Journal", b =>
            {
                b.Property<int>("JournalCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(150)")
                    .HasMaxLength(150);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(150)")
                    .HasMaxLength(150);

                b.Property<string>("SerialNo")
                    .IsRequired()
                    .HasColumnType("nvarchar(100)")
                    .HasMaxLength(100);

                b.HasKey("JournalCode");

                b.ToTable("Journal", "Acc");
            });

            // ItemCard has four required lookups (category, group, type and nature), bilingual
            // names and descriptions, stock limits, and flags for expiry, overdraft and showing in
            // requests. Many inventory and purchasing tables reference it by ItemCardCode or
            // ItemCode.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCard", b =>
            {
                b.Property<int>("ItemCardCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                // The limit and period fields are nullable floats, so null means no value was set,
                // which is distinct from 0.
                b.Property<double?>("DemandLimit")
                    .HasColumnType("float");

                // Both descriptions are required, so an item card cannot be saved with a null
                // description in either language.
                b.Property<string>("DescriptionAr")
                    .IsRequired()
                    .HasColumnType("nvarchar(500)")
                    .HasMaxLength(500);

                b.Property<string>("DescriptionEn")
                    .IsRequired()
                    .HasColumnType("nvarchar(500)")
                    .HasMaxLength(500);

                b.Property<double?>("ExpireAlarm")
                    .HasColumnType("float");

                b.Property<bool>("HaveExpireDate")
                    .HasColumnType("bit");

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                // ItemCardSerial has no explicit length, so the provider sizes it nvarchar(450)
                // because it is an index key. At 450 characters and two bytes each, the key stays
                // within the 900 bytes that EF sizes indexed strings for on SQL Server.
                b.Property<string>("ItemCardSerial")
                    .HasColumnType("nvarchar(450)");

                b.Property<int>("ItemCategoryCode")
                    .HasColumnType("int");

                b.Property<int>("ItemGroupCode")
                    .HasColumnType("int");

                // nvarchar(max) columns such as ItemImage have no length limit, but they cannot be
                // used as index keys.
                b.Property<string>("ItemImage")
                    .HasColumnType("nvarchar(max)");

                b.Property<int>("ItemTypeCode")
                    .HasColumnType("int");

                b.Property<double?>("MaximumUnit")
                    .HasColumnType("float");

                b.Property<double?>("MinimumUnit")
                    .HasColumnType("float");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<int>("NatureItemCode")
                    .HasColumnType("int");

                b.Property<bool>("Overdraft")
                    .HasColumnType("bit");

                b.Property<double?>("OverdraftQuantity")
                    .HasColumnType("float");

                b.Property<bool>("ShowInRequest")
                    .HasColumnType("bit");

                b.Property<double?>("SlackPeriod")
                    .HasColumnType("float");

                b.Property<int>("SortNo")
                    .HasColumnType("int");

                b.HasKey("ItemCardCode");

                // The serial is unique only among non-null values, because the filter leaves NULL
                // rows out of the index. Many item cards may have no serial, while two cards with
                // serial A-1 cannot both exist. Without the filter, SQL Server would treat NULLs
                // as equal and allow just one card with no serial.
                b.HasIndex("ItemCardSerial")
                    .IsUnique()
                    .HasFilter("[ItemCardSerial] IS NOT NULL");

                b.HasIndex("ItemCategoryCode");

                b.HasIndex("ItemGroupCode");

                b.HasIndex("ItemTypeCode");

                b.HasIndex("NatureItemCode");

                b.ToTable("ItemCard", "Inv");
            });

            // ItemCardAlternative pairs an item card with an alternative item. Only ItemCardCode
            // is a foreign key. AlternativeItemCardCode is a plain int with no relationship or
            // index, so the database does not check that it names an existing card.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardAlternative", b =>
            {
                b.Property<int>("ItemCardAlternativeCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("AlternativeItemCardCode")
                    .HasColumnType("int");

                b.Property<int>("ItemCardCode")
                    .HasColumnType("int");

                b.HasKey("ItemCardAlternativeCode");

                b.HasIndex("ItemCardCode");

                b.ToTable("ItemCardAlternative", "Inv");
            });

            // ItemCardUnit lists the units an item comes in, each with a conversion Factor,
            // purchase and sell prices as floats, and an IsDefault flag. Nothing in the model
            // limits an item to one default unit or to one row per unit.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnit", b =>
            {
                b.Property<int>("ItemCardUnitCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<double>("Factor")
                    .HasColumnType("float");

                b.Property<bool>("IsDefault")
                    .HasColumnType("bit");

                b.Property<int>("ItemCardCode")
                    .HasColumnType("int");

                b.Property<int>("ItemUnitCode")
                    .HasColumnType("int");

                b.Property<double>("PurchasePrice")
                    .HasColumnType("float");

                b.Property<double>("SellPrice")
                    .HasColumnType("float");

                b.HasKey("ItemCardUnitCode");

                b.HasIndex("ItemCardCode");

                b.HasIndex("ItemUnitCode");

                b.ToTable("ItemCardUnit", "Inv");
            });

            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnitBarCode", b =>
            {
                b.Property<int>("ItemCardUnitBarCodeId")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // BarCode is required but stored as nvarchar(max) with no index. The database
                // therefore does not reject duplicate barcodes, and lookups by barcode have no
                // index to use.
                b.Property<string>("BarCode")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                b.Property<int>("ItemCardCode")
                    .HasColumnType("int");

                b.Property<int>("ItemUnitCode")
                    .HasColumnType("int");

                b.HasKey("ItemCardUnitBarCodeId");

                b.HasIndex("ItemCardCode");

                b.HasIndex("ItemUnitCode");

                b.ToTable("ItemCardUnitBarCode", "Inv");
            });

            // ItemCategory, NatureItem and the other item lookups are plain two-name tables with
            // names of up to 250 characters. ItemCard and the line tables reference them with
            // Restrict delete.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCategory", b =>
            {
                b.Property<int>("ItemCategoryCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.HasKey("ItemCategoryCode");

                b.ToTable("ItemCategory", "Inv");
            });

            // ItemGroup has a ParentId, but unlike the chart entities it has no relationship
            // configured. The model therefore neither indexes ParentId nor checks that it names an
            // existing group.
            modelBuilder.Entity("DAL.ERP.Entities.ItemGroup", b =>
            {
                b.Property<int>("ItemGroupCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<int?>("ParentId")
                    .HasColumnType("int");

                b.HasKey("ItemGroupCode");

                b.ToTable("ItemGroup", "Inv");
            });

            // ItemType's ParentId follows the same pattern as ItemGroup's: a nullable int with no
            // foreign key and no index.
            modelBuilder.Entity("DAL.ERP.Entities.ItemType", b =>
            {
                b.Property<int>("ItemTypeCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<int?>("ParentId")
                    .HasColumnType("int");

                b.HasKey("ItemTypeCode");

                b.ToTable("ItemType", "Inv");
            });

            // ItemUnit is referenced by unit columns on bills, item units, barcodes, purchasing
            // lines, stocktaking and store transactions. Deleting a unit fails while any of those
            // rows use it.
            modelBuilder.Entity("DAL.ERP.Entities.ItemUnit", b =>
            {
                b.Property<int>("ItemUnitCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.HasKey("ItemUnitCode");

                b.ToTable("ItemUnit", "Inv");
            });

            modelBuilder.Entity("DAL.ERP.Entities.NatureItem", b =>
            {
                b.Property<int>("NatureItemCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.HasKey("NatureItemCode");

                b.ToTable("NatureItem", "Inv");
            });

            // PurchasesOrder is a supplier order header with order and shipment dates, notes, and
            // a status block (Status, StatusBy, StatusDate, StatusComment). Only SupplierCode is a
            // foreign key.
            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesOrder", b =>
            {
                b.Property<int>("PurchasesOrderCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // Neither this code nor PurchasesQuotationCode has a relationship or an index in
                // the model, so the database does not check their values.
                b.Property<int?>("ConslidatedPurchasesRequestCode")
                    .HasColumnType("int");

                b.Property<string>("Notes")
                    .HasColumnType("nvarchar(max)");

                // date columns drop the time of day. A DateTime of 14:30 on a given day reads back
                // as midnight of that day.
                b.Property<DateTime>("PurchasesOrderDate")
                    .HasColumnType("date");

                b.Property<int?>("PurchasesQuotationCode")
                    .HasColumnType("int");

                b.Property<DateTime>("ShipmentDate")
                    .HasColumnType("date");

                // Status is a byte mapped to tinyint, so it holds values from 0 through 255. The
                // meaning of each value is not defined in this model.
                b.Property<byte>("Status")
                    .HasColumnType("tinyint");

                b.Property<int?>("StatusBy")
                    .HasColumnType("int");

                b.Property<string>("StatusComment")
                    .HasColumnType("nvarchar(500)")
                    .HasMaxLength(500);

                // StatusDate is a nullable datetime, unlike the date-only order and shipment
                // dates. It keeps the time at which a status was set, and it may be absent.
                b.Property<DateTime?>("StatusDate")
                    .HasColumnType("datetime");

                b.Property<int>("SupplierCode")
                    .HasColumnType("int");

                b.HasKey("PurchasesOrderCode");

                b.HasIndex("SupplierCode");

                b.ToTable("PurchasesOrders", "Inv");
            });

            // PurchasesOrderDetail is a line of a purchase order. It has a required order, item
            // card and unit, a quantity, a unit price and a total price stored as decimal(18,2),
            // and its own status block.
            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesOrderDetail", b =>
            {
                b.Property<int>("PurchasesOrderDetailCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("ItemCardCode")
                    .HasColumnType("int");

                b.Property<int>("ItemUnitCode")
                    .HasColumnType("int");

                b.Property<int>("PurchasesOrderCode")
                    .HasColumnType("int");

                // decimal(18,2) keeps exactly two fractional digits, so SQL Server rounds a
                // quantity of 2.345 to 2.35. With 18 digits in all, 16 are left before the decimal
                // point.
                b.Property<decimal>("Quantity")
                    .HasColumnType("decimal(18,2)");

                b.Property<byte>("Status")
                    .HasColumnType("tinyint");

                b.Property<int?>("StatusBy")
                    .HasColumnType("int");

                b.Property<string>("StatusComment")
                    .HasColumnType("nvarchar(500)")
                    .HasMaxLength(500);

                b.Property<DateTime?>("StatusDate")
                    .HasColumnType("datetime");

                // TotalPrice is a stored column, not one the database computes. It equals Quantity
                // times UnitPrice only if the code that writes the row sets it that way; for
                // example, 3.00 × 12.50 must be written as 37.50.
                b.Property<decimal>("TotalPrice")
                    .HasColumnType("decimal(18,2)");

                b.Property<decimal>("UnitPrice")
                    .HasColumnType("decimal(18,2)");

                b.HasKey("PurchasesOrderDetailCode");

                b.HasIndex("ItemCardCode");

                b.HasIndex("ItemUnitCode");

                b.HasIndex("PurchasesOrderCode");

                b.ToTable("PurchasesOrderDetails", "Inv");
            });

            // PurchasesQuotation is a supplier quotation header. Here
            // ConslidatedPurchasesRequestCode is a required int, while on PurchasesOrder it is
            // nullable; neither entity has a relationship for it.
            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesQuotation", b =>
            {
                b.Property<int>("PurchasesQuotationCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("ConslidatedPurchasesRequestCode")
                    .HasColumnType("int");

                b.Property<string>("Notes")
                    .HasColumnType("nvarchar(max)");

                b.Property<DateTime>("PurchasesQuotationDate")
                    .HasColumnType("date");

                b.Property<DateTime>("ShipmentDate")
                    .HasColumnType("date");

                b.Property<int>("SupplierCode")
                    .HasColumnType("int");

                b.HasKey("PurchasesQuotationCode");

                b.HasIndex("SupplierCode");

                b.ToTable("PurchasesQuotations", "Inv");
            });

            // PurchasesQuotationDetail has the same shape as a purchase order line without the
            // status block. Its quotation, item card and unit are required and indexed.
            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesQuotationDetail", b =>
            {
                b.Property<int>("PurchasesQuotationDetailCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("ItemCardCode")
                    .HasColumnType("int");

                b.Property<int>("ItemUnitCode")
                    .HasColumnType("int");

                b.Property<int>("PurchasesQuotationCode")
                    .HasColumnType("int");

                b.Property<decimal>("Quantity")
                    .HasColumnType("decimal(18,2)");

                b.Property<decimal>("TotalPrice")
                    .HasColumnType("decimal(18,2)");

                b.Property<decimal>("UnitPrice")
                    .HasColumnType("decimal(18,2)");

                b.HasKey("PurchasesQuotationDetailCode");

                b.HasIndex("ItemCardCode");

                b.HasIndex("ItemUnitCode");

                b.HasIndex("PurchasesQuotationCode");

                b.ToTable("PurchasesQuotationDetails", "Inv");
            });

            // Recipe is a two-name lookup. BillMaterial.RecipeCode references it with Restrict
            // delete, so a recipe that any bill uses cannot be deleted.
            modelBuilder.Entity("DAL.ERP.Entities.Recipe", b =>
            {
                b.Property<int?>("RecipeCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.HasKey("RecipeCode");

                b.ToTable("Recipe", "Inv");
            });

            // SecurityUser holds login and profile settings. All its strings are nvarchar(max)
            // without IsRequired, so every one is nullable. SecurityGroupCode, EmployeeCode,
            // DefaultMenuCode and UserTypeCode have no relationships, and no index keeps UserName
            // unique.
            modelBuilder.Entity("DAL.ERP.Entities.SecurityUser", b =>
            {
                b.Property<int>("SecurityUserCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Arabic_Name")
                    .HasColumnType("nvarchar(max)");

                b.Property<int?>("DefaultMenuCode")
                    .HasColumnType("int");

                b.Property<string>("Email")
                    .HasColumnType("nvarchar(max)");

                b.Property<int?>("EmployeeCode")
                    .HasColumnType("int");

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                b.Property<bool>("IsAdmin")
                    .HasColumnType("bit");

                b.Property<bool>("IsEditable")
                    .HasColumnType("bit");

                b.Property<string>("Lang")
                    .HasColumnType("nvarchar(max)");

                b.Property<int?>("MaxStorageSize")
                    .HasColumnType("int");

                b.Property<string>("Name")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("Password")
                    .HasColumnType("nvarchar(max)");

                b.Property<bool>("RecieveEmailNotifications")
                    .HasColumnType("bit");

                b.Property<int>("SecurityGroupCode")
                    .HasColumnType("int");

                b.Property<int>("SecurityLevel")
                    .HasColumnType("int");

                b.Property<string>("SignaturePhoto")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("Skin")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("UserImage")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("UserName")
                    .HasColumnType("nvarchar(max)");

                b.Property<int?>("UserTypeCode")
                    .HasColumnType("int");

                b.HasKey("SecurityUserCode");

                // No schema is given, so SecurityUser, like SystemMenu, is placed in the
                // database's default schema rather than in Inv or Acc.
                b.ToTable("SecurityUser");
            });

            // StocktakingDetail records one counted line of a stocktake: item, unit, expiry date,
            // the book and actual balances, and their Difference, all stored as floats. Its
            // foreign key columns are named ItemCode and UnitCode, even though they reference
            // ItemCard and ItemUnit.
            modelBuilder.Entity("DAL.ERP.Entities.StocktakingDetail", b =>
            {
                b.Property<int>("StocktakingDetailCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<double>("ActualBalance")
                    .HasColumnType("float");

                b.Property<double>("BookBalance")
                    .HasColumnType("float");

                // Difference is a stored column with no computed-column definition. Its relation
                // to the two balances is kept only by the code that writes the row.
                b.Property<double>("Difference")
                    .HasColumnType("float");

                b.Property<DateTime?>("ExpireDate")
                    .HasColumnType("date");

                b.Property<int>("ItemCode")
                    .HasColumnType("int");

                b.Property<int>("StocktakingMasterCode")
                    .HasColumnType("int");

                b.Property<int>("UnitCode")
                    .HasColumnType("int");

                b.HasKey("StocktakingDetailCode");

                b.HasIndex("ItemCode");

                b.HasIndex("StocktakingMasterCode");

                b.HasIndex("UnitCode");

                b.ToTable("StocktakingDetail", "Inv");
            });

            // StocktakingMaster is the header of a stocktake for one required store, with a
            // date-only StocktakingDate. It owns the smaller Creation audit type, so it has
            // creator and creation columns but no modification columns.
            modelBuilder.Entity("DAL.ERP.Entities.StocktakingMaster", b =>
            {
                b.Property<int>("StocktakingMasterCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<DateTime>("StocktakingDate")
                    .HasColumnType("date");

                b.Property<int>("StoreCode")
                    .HasColumnType("int");

                b.HasKey("StocktakingMasterCode");

                b.HasIndex("StoreCode");

                b.ToTable("StocktakingMaster", "Inv");
            });

            // Store has a required CostCenterCode and optional AccountCode and ParentId, and none
            // of these has a relationship. Only FinancialBranchCode is a foreign key, and it is
            // optional.
            modelBuilder.Entity("DAL.ERP.Entities.Store", b =>
            {
                b.Property<int>("StoreCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int?>("AccountCode")
                    .HasColumnType("int");

                b.Property<string>("AddressAr")
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<string>("AddressEn")
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<int>("CostCenterCode")
                    .HasColumnType("int");

                b.Property<int?>("FinancialBranchCode")
                    .HasColumnType("int");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<int?>("ParentId")
                    .HasColumnType("int");

                b.Property<string>("ResponsiblePerson")
                    .HasColumnType("nvarchar(max)");

                // StoreSerial is sized nvarchar(450) because of the unique index below, in the
                // same way as ItemCardSerial.
                b.Property<string>("StoreSerial")
                    .HasColumnType("nvarchar(450)");

                b.HasKey("StoreCode");

                b.HasIndex("FinancialBranchCode");

                // This is a filtered unique index: any number of stores may have a null serial,
                // but a non-null serial may appear only once.
                b.HasIndex("StoreSerial")
                    .IsUnique()
                    .HasFilter("[StoreSerial] IS NOT NULL");

                b.ToTable("Store", "Inv");
            });

            // StoreItemWeightedAverageCost stores a weighted average cost for an item in a store
            // at a given TransactionDate. It has no identity column, so the code that writes a row
            // supplies every key value.
            modelBuilder.Entity("DAL.ERP.Entities.StoreItemWeightedAverageCost", b =>
            {
                b.Property<int>("ItemCardCode")
                    .HasColumnType("int");

                b.Property<int>("StoreCode")
                    .HasColumnType("int");

                b.Property<DateTime>("TransactionDate")
                    .HasColumnType("datetime2");

                b.Property<double>("WeightedAverageCost")
                    .HasColumnType("float");

                // The composite key allows many rows per item and store as long as their
                // TransactionDate values differ. Writing item 5 in store 2 at the same datetime2
                // value twice fails as a duplicate key. datetime2 keeps sub-second precision, so
                // two writes even a few milliseconds apart count as distinct rows.
                b.HasKey("ItemCardCode", "StoreCode", "TransactionDate");

                // Only StoreCode gets its own index. ItemCardCode is the first column of the key,
                // so the primary key index already serves lookups by item and the item foreign
                // key.
                b.HasIndex("StoreCode");

                b.ToTable("StoreItemWeightedAverageCost", "Inv");
            });

            // StoreTransactionDetail is a line of a store transaction. It has an item, a unit, a
            // store, a float quantity and unit price, an optional extra unit and expiry date,
            // bilingual notes, and a status block. All four references are required.
            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionDetail", b =>
            {
                b.Property<int>("StoreTransactionDetailCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<double?>("AdditionalUnit")
                    .HasColumnType("float");

                b.Property<DateTime?>("ExpireDate")
                    .HasColumnType("date");

                b.Property<int>("Indicator")
                    .HasColumnType("int");

                b.Property<int>("ItemCode")
                    .HasColumnType("int");

                b.Property<string>("NoteAr")
                    .HasColumnType("nvarchar(500)")
                    .HasMaxLength(500);

                b.Property<string>("NoteEn")
                    .HasColumnType("nvarchar(500)")
                    .HasMaxLength(500);

                b.Property<double>("Quantity")
                    .HasColumnType("float");

                b.Property<int>("StoreCode")
                    .HasColumnType("int");

                b.Property<int>("StoreTransactionMasterCode")
                    .HasColumnType("int");

                // TransactionStatus is a tinyint (0–255). Together with TransactionStatusBy,
                // TransactionStatusDate and TransactionStatusComment, it records who set the
                // status and when. Only the status byte itself is required.
                b.Property<byte>("TransactionStatus")
                    .HasColumnType("tinyint");

                b.Property<int?>("TransactionStatusBy")
                    .HasColumnType("int");

                b.Property<string>("TransactionStatusComment")
                    .HasColumnType("nvarchar(500)")
                    .HasMaxLength(500);

                b.Property<DateTime?>("TransactionStatusDate")
                    .HasColumnType("datetime");

                b.Property<int>("UnitCode")
                    .HasColumnType("int");

                b.Property<double>("UnitPrice")
                    .HasColumnType("float");

                b.HasKey("StoreTransactionDetailCode");

                b.HasIndex("ItemCode");

                b.HasIndex("StoreCode");

                b.HasIndex("StoreTransactionMasterCode");

                b.HasIndex("UnitCode");

                b.ToTable("StoreTransactionDetail", "Inv");
            });

            // StoreTransactionMaster is the header of a store transaction. It has a required store
            // and transaction type, a date-only TransactionDate, and optional links to a purchase
            // order, a stocktake and a supplier. AccountCode, CostCenterCode and MasterRequestCode
            // are plain nullable ints with no relationship.
            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionMaster", b =>
            {
                b.Property<int>("StoreTransactionMasterCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int?>("AccountCode")
                    .HasColumnType("int");

                b.Property<int?>("CostCenterCode")
                    .HasColumnType("int");

                b.Property<string>("DescriptionAr")
                    .HasColumnType("nvarchar(500)")
                    .HasMaxLength(500);

                b.Property<string>("DescriptionEn")
                    .HasColumnType("nvarchar(500)")
                    .HasMaxLength(500);

                b.Property<string>("DocumentNo")
                    .HasColumnType("nvarchar(max)");

                b.Property<int?>("MasterRequestCode")
                    .HasColumnType("int");

                b.Property<int?>("PurchasesOrderCode")
                    .HasColumnType("int");

                b.Property<int?>("StocktakingMasterCode")
                    .HasColumnType("int");

                // StoreTransactionMasterSerial is a required int with no index and no value
                // generation. The caller must supply it, and the database does not stop two
                // transactions from sharing the same serial.
                b.Property<int>("StoreTransactionMasterSerial")
                    .HasColumnType("int");

                b.Property<int?>("SupplierCode")
                    .HasColumnType("int");

                b.Property<DateTime>("TransactionDate")
                    .HasColumnType("date");

                b.Property<byte>("TransactionStatus")
                    .HasColumnType("tinyint");

                b.Property<int?>("TransactionStatusBy")
                    .HasColumnType("int");

                b.Property<string>("TransactionStatusComment")
                    .HasColumnType("nvarchar(500)")
                    .HasMaxLength(500);

                b.Property<DateTime?>("TransactionStatusDate")
                    .HasColumnType("datetime");

                b.Property<int>("TransactionStoreCode")
                    .HasColumnType("int");

                b.Property<int>("TransactionTypeCode")
                    .HasColumnType("int");

                b.HasKey("StoreTransactionMasterCode");

                // Each of the five foreign keys gets its own index, including the optional ones.
                // Rows with a null purchase order, stocktake or supplier are still stored in those
                // indexes.
                b.HasIndex("PurchasesOrderCode");

                b.HasIndex("StocktakingMasterCode");

                b.HasIndex("SupplierCode");

                b.HasIndex("TransactionStoreCode");

                b.HasIndex("TransactionTypeCode");

                b.ToTable("StoreTransactionMaster", "Inv");
            });

            // StoreUserPrivilege links a security user to a store. Only StoreCode is a foreign
            // key. SecurityUserCode has no relationship or index, and no unique constraint stops
            // the same user and store from appearing twice.
            modelBuilder.Entity("DAL.ERP.Entities.StoreUserPrivilege", b =>
            {
                b.Property<int>("StoreUserPrivilegeCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("SecurityUserCode")
                    .HasColumnType("int");

                b.Property<int>("StoreCode")
                    .HasColumnType("int");

                b.HasKey("StoreUserPrivilegeCode");

                b.HasIndex("StoreCode");

                b.ToTable("StoreUserPrivilege", "Inv");
            });

            // Supplier belongs to one required SupplierGroup and has bilingual names, tax numbers,
            // and an optional AccountNoCode with no relationship. Purchase orders, quotations,
            // store transactions and contact rows reference it.
            modelBuilder.Entity("DAL.ERP.Entities.Supplier", b =>
            {
                b.Property<int>("SupplierCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int?>("AccountNoCode")
                    .HasColumnType("int");

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<int>("SupplierGroupCode")
                    .HasColumnType("int");

                // SupplierSerial is sized nvarchar(450) for the filtered unique index further
                // down. Any number of suppliers may have no serial, but a non-null serial must be
                // unique.
                b.Property<string>("SupplierSerial")
                    .HasColumnType("nvarchar(450)");

                b.Property<string>("TaxFileNo")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("TaxIdNo")
                    .HasColumnType("nvarchar(max)");

                b.HasKey("SupplierCode");

                b.HasIndex("SupplierGroupCode");

                b.HasIndex("SupplierSerial")
                    .IsUnique()
                    .HasFilter("[SupplierSerial] IS NOT NULL");

                b.ToTable("Supplier", "Inv");
            });

            // SupplierContactData holds contact people for a supplier. PersonName and Phone1 are
            // required, the other fields are optional, and all of them are nvarchar(max).
            modelBuilder.Entity("DAL.ERP.Entities.SupplierContactData", b =>
            {
                b.Property<int>("SupplierContactDataCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Email")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("Fax")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("PersonName")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("Phone1")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("Phone2")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("Position")
                    .HasColumnType("nvarchar(max)");

                b.Property<int>("SupplierCode")
                    .HasColumnType("int");

                b.HasKey("SupplierContactDataCode");

                b.HasIndex("SupplierCode");

                b.ToTable("SupplierContactData", "Inv");
            });

            // SupplierGroup is a two-name lookup with an optional AccountCode that has no
            // relationship. Every supplier must point at one group.
            modelBuilder.Entity("DAL.ERP.Entities.SupplierGroup", b =>
            {
                b.Property<int>("SupplierGroupCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int?>("AccountCode")
                    .HasColumnType("int");

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.HasKey("SupplierGroupCode");

                b.ToTable("SupplierGroup", "Inv");
            });

            // SyncJournal rows carry account and cost center codes as text, an amount as
            // decimal(18,2), a transaction date and type, and sync bookkeeping, with an optional
            // link to a store transaction. Every field except the key and IsSynced is nullable.
            modelBuilder.Entity("DAL.ERP.Entities.SyncJournal", b =>
            {
                b.Property<int>("SyncJournalCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // AccountCode and CostCenterCode are strings of up to 50 characters here, while
                // the columns with the same names on Store and StoreTransactionMaster are ints.
                // Comparing them with those int codes needs a conversion.
                b.Property<string>("AccountCode")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<decimal?>("Amount")
                    .HasColumnType("decimal(18,2)");

                b.Property<string>("CostCenterCode")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<int?>("FinancialBranchCode")
                    .HasColumnType("int");

                b.Property<byte?>("IndicatorType")
                    .HasColumnType("tinyint");

                // IsSynced defaults to false in the database. False is also the CLR default, so a
                // new row saved with false is left out of the INSERT and the default stores false,
                // while true is sent explicitly. Both values therefore round-trip as written.
                b.Property<bool>("IsSynced")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bit")
                    .HasDefaultValue(false);

                // LineType holds at most one character, and the database rejects a two-character
                // value.
                b.Property<string>("LineType")
                    .HasColumnType("nvarchar(1)")
                    .HasMaxLength(1);

                b.Property<string>("Notes")
                    .HasColumnType("nvarchar(500)")
                    .HasMaxLength(500);

                b.Property<int?>("StoreTransactionMasterCode")
                    .HasColumnType("int");

                b.Property<DateTime?>("SyncDateTime")
                    .HasColumnType("datetime");

                b.Property<DateTime?>("TransactionDate")
                    .HasColumnType("date");

                b.Property<int?>("TransactionTypeCode")
                    .HasColumnType("int");

                b.HasKey("SyncJournalCode");

                b.HasIndex("StoreTransactionMasterCode");

                b.ToTable("SyncJournals", "Inv");
            });

            // SystemMenu describes menu entries with controller, action and HTTP method names, a
            // nullable Sequence and ParentID, and visibility flags. It has no schema and no
            // relationships, so ParentID is not checked against other menu rows.
            modelBuilder.Entity("DAL.ERP.Entities.SystemMenu", b =>
            {
                b.Property<int>("SystemMenuCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("ActionName")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("Arabic_Name")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("ControllerName")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("HTTPMethod")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("ImageURL")
                    .HasColumnType("nvarchar(max)");

                b.Property<bool>("IsVisible")
                    .HasColumnType("bit");

                b.Property<string>("Name")
                    .HasColumnType("nvarchar(max)");

                b.Property<int?>("ParentID")
                    .HasColumnType("int");

                b.Property<int?>("Sequence")
                    .HasColumnType("int");

                b.Property<bool>("ShowInPrivilegePage")
                    .HasColumnType("bit");

                b.HasKey("SystemMenuCode");

                b.ToTable("SystemMenu");
            });

            // TransactionType is referenced by every StoreTransactionMaster and by the per-user
            // privilege rows. IndicatorType and ShownPrice are required bytes (0–255),
            // IsPredefined is a flag, and Color is an optional string of up to 50 characters.
            modelBuilder.Entity("DAL.ERP.Entities.TransactionType", b =>
            {
                b.Property<int>("TransactionTypeCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<string>("Color")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<byte>("IndicatorType")
                    .HasColumnType("tinyint");

                b.Property<bool>("IsPredefined")
                    .HasColumnType("bit");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<byte>("ShownPrice")
                    .HasColumnType("tinyint");

                b.HasKey("TransactionTypeCode");

                b.ToTable("TransactionType", "Inv");
            });

            // TransactionTypeUserPrivilege gives a security user CanEdit and ViewPrice flags for
            // one transaction type. Only TransactionTypeCode is a foreign key, and nothing makes
            // the pair of user and type unique.
            modelBuilder.Entity("DAL.ERP.Entities.TransactionTypeUserPrivilege", b =>
            {
                b.Property<int>("TransactionTypeUserPrivilegeCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<bool>("CanEdit")
                    .HasColumnType("bit");

                b.Property<int>("SecurityUserCode")
                    .HasColumnType("int");

                b.Property<int>("TransactionTypeCode")
                    .HasColumnType("int");

                b.Property<bool>("ViewPrice")
                    .HasColumnType("bit");

                b.HasKey("TransactionTypeUserPrivilegeCode");

                b.HasIndex("TransactionTypeCode");

                b.ToTable("TransactionTypeUserPrivilege", "Inv");
            });

            // From here the method returns to entities by the same names. Entity returns the
            // builder already configured above, so these blocks add relationships and owned types
            // on top of the columns, keys and indexes declared earlier. Every entity type named in
            // a HasOne is therefore already declared.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
            {
                // HasOne with WithMany makes ItemCardCode a foreign key to ItemCard, with
                // BillMaterial as the collection on the item side. Restrict means that deleting an
                // item card still used by any bill fails instead of deleting the bills. IsRequired
                // matches the non-nullable int column.
                b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                    .WithMany("BillMaterial")
                    .HasForeignKey("ItemCardCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("DAL.ERP.Entities.ItemUnit", "ItemUnit")
                    .WithMany("BillMaterial")
                    .HasForeignKey("ItemUnitCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("DAL.ERP.Entities.Recipe", "Recipe")
                    .WithMany("BillMaterial")
                    .HasForeignKey("RecipeCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // OwnsOne maps the CreateModify type as the Audit property of BillMaterial, and
                // ToTable places it in the BillMaterial table. Its CreatedBy, CreationDate,
                // ModificationDate and ModifiedBy therefore belong to the bill rather than being a
                // separate entity of their own.
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        // The owned type's key is BillMaterialCode, the same value as its owner's
                        // key. Each bill therefore has at most one Audit, and EF loads it together
                        // with the bill.
                        b1.Property<int>("BillMaterialCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        b1.Property<DateTime?>("ModificationDate")
                            .HasColumnType("datetime");

                        b1.Property<int?>("ModifiedBy")
                            .HasColumnType("int");

                        b1.HasKey("BillMaterialCode");

                        b1.ToTable("BillMaterial");

                        // WithOwner ties the audit part back to its owning row through
                        // BillMaterialCode. The same OwnsOne and WithOwner block repeats below for
                        // each audited entity, using that entity's key name.
                        b1.WithOwner()
                            .HasForeignKey("BillMaterialCode");
                    });
            });

            // A bill's component lines require an existing BillMaterial, item card and unit.
            // Because of Restrict, a bill cannot be deleted while it still has component lines, so
            // the lines must be removed first.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterialItemContent", b =>
            {
                b.HasOne("DAL.ERP.Entities.BillMaterial", "BillMaterial")
                    .WithMany("BillMaterialItemContent")
                    .HasForeignKey("BillMaterialCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                    .WithMany("BillMaterialItemContent")
                    .HasForeignKey("ItemCardCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("DAL.ERP.Entities.ItemUnit", "ItemUnit")
                    .WithMany("BillMaterialItemContent")
                    .HasForeignKey("ItemUnitCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            });

            // FinancialBranch has no outgoing relationships, so this block only adds its Audit
            // columns.
            modelBuilder.Entity("DAL.ERP.Entities.FinancialBranch", b =>
            {
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("FinancialBranchCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        b1.Property<DateTime?>("ModificationDate")
                            .HasColumnType("datetime");

                        b1.Property<int?>("ModifiedBy")
                            .HasColumnType("int");

                        b1.HasKey("FinancialBranchCode");

                        b1.ToTable("FinancialBranches");

                        b1.WithOwner()
                            .HasForeignKey("FinancialBranchCode");
                    });
            });

            // AccountsChart has four relationships. The cost center chart link is optional, the
            // status and follow list links are required, and ParentNavigation is the
            // self-reference that forms the account tree.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountsChart", b =>
            {
                // There is no IsRequired here, which matches the nullable CostCenterChartCode.
                // Restrict still blocks deleting any cost center chart entry that an account
                // references.
                b.HasOne("DAL.ERP.Entities.GenerlLedger.CostCenterChart", "CostCenterChartNavigation")
                    .WithMany("AccountsChartNavigation")
                    .HasForeignKey("CostCenterChartCode")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("DAL.ERP.Entities.GenerlLedger.CostCenterStatus", "CostCenterStatusNavigation")
                    .WithMany("AccountsChartNavigation")
                    .HasForeignKey("CostCenterStatusCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("DAL.ERP.Entities.GenerlLedger.FollowList", "FollowListNavigation")
                    .WithMany("AccountsChartNavigation")
                    .HasForeignKey("FollowListCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // The self-reference has no OnDelete, so it uses EF's default delete behavior for
                // an optional relationship rather than Restrict. AccountsChartNavigation is the
                // child collection: a parent's children are the accounts whose ParentId equals its
                // AccountsChartCode.
                b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "ParentNavigation")
                    .WithMany("AccountsChartNavigation")
                    .HasForeignKey("ParentId");

                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("AccountsChartCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        b1.Property<DateTime?>("ModificationDate")
                            .HasColumnType("datetime");

                        b1.Property<int?>("ModifiedBy")
                            .HasColumnType("int");

                        b1.HasKey("AccountsChartCode");

                        b1.ToTable("AccountsChart");

                        b1.WithOwner()
                            .HasForeignKey("AccountsChartCode");
                    });
            });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CostCenterChart", b =>
            {
                // CostCenterChart's tree follows the same pattern. ParentId references another
                // CostCenterChart row with EF's default behavior for an optional link, and
                // CostCenterChartNavigation lists the children.
                b.HasOne("DAL.ERP.Entities.GenerlLedger.CostCenterChart", "ParentNavigation")
                    .WithMany("CostCenterChartNavigation")
                    .HasForeignKey("ParentId");

                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("CostCenterChartCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        b1.Property<DateTime?>("ModificationDate")
                            .HasColumnType("datetime");

                        b1.Property<int?>("ModifiedBy")
                            .HasColumnType("int");

                        b1.HasKey("CostCenterChartCode");

                        b1.ToTable("CostCenterChart");

                        b1.WithOwner()
                            .HasForeignKey("CostCenterChartCode");
                    });
            });

            // CostCenterStatus and FollowList, in the next block, have no outgoing relationships,
            // so these blocks only add their Audit columns.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CostCenterStatus", b =>
            {
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("CostCenterStatusCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        b1.Property<DateTime?>("ModificationDate")
                            .HasColumnType("datetime");

                        b1.Property<int?>("ModifiedBy")
                            .HasColumnType("int");

                        b1.HasKey("CostCenterStatusCode");

                        b1.ToTable("CostCenterStatus");

                        b1.WithOwner()
                            .HasForeignKey("CostCenterStatusCode");
                    });
            });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.FollowList", b =>
            {
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("FollowListCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        b1.Property<DateTime?>("ModificationDate")
                            .HasColumnType("datetime");

                        b1.Property<int?>("ModifiedBy")
                            .HasColumnType("int");

                        b1.HasKey("FollowListCode");

                        b1.ToTable("FollowList");

                        b1.WithOwner()
                            .HasForeignKey("FollowListCode");
                    });
            });

            // Journal's Audit properties correspond to the CreatedBy, CreationDate, ModifiedBy and
            // ModificationDate columns that Up creates in the Journal table.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.Journal", b =>
            {
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("JournalCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        b1.Property<DateTime?>("ModificationDate")
                            .HasColumnType("datetime");

                        b1.Property<int?>("ModifiedBy")
                            .HasColumnType("int");

                        b1.HasKey("JournalCode");

                        b1.ToTable("Journal");

                        b1.WithOwner()
                            .HasForeignKey("JournalCode");
                    });
            });

            // Each item card must point at an existing category, group, type and nature. Because
            // of Restrict, deleting any of those lookup rows fails while an item card still uses
            // it.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCard", b =>
            {
                b.HasOne("DAL.ERP.Entities.ItemCategory", "ItemCategory")
                    .WithMany("ItemCard")
                    .HasForeignKey("ItemCategoryCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("DAL.ERP.Entities.ItemGroup", "ItemGroup")
                    .WithMany("ItemCard")
                    .HasForeignKey("ItemGroupCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("DAL.ERP.Entities.ItemType", "ItemType")
                    .WithMany("ItemCard")
                    .HasForeignKey("ItemTypeCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("DAL.ERP.Entities.NatureItem", "NatureItem")
                    .WithMany("ItemCard")
                    .HasForeignKey("NatureItemCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("ItemCardCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        b1.Property<DateTime?>("ModificationDate")
                            .HasColumnType("datetime");

                        b1.Property<int?>("ModifiedBy")
                            .HasColumnType("int");

                        b1.HasKey("ItemCardCode");

                        b1.ToTable("ItemCard");

                        b1.WithOwner()
                            .HasForeignKey("ItemCardCode");
                    });
            });

            // Only the ItemCardCode side of an alternative is a relationship. The alternative
            // item's code stays unchecked by the database.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardAlternative", b =>
            {
                b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                    .WithMany("ItemCardAlternative")
                    .HasForeignKey("ItemCardCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            });

            // An item unit row requires both an item card and a unit, and deleting either one
            // fails while the row exists.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnit", b =>
            {
                b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                    .WithMany("ItemCardUnit")
                    .HasForeignKey("ItemCardCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("DAL.ERP.Entities.ItemUnit", "ItemUnit")
                    .WithMany("ItemCardUnit")
                    .HasForeignKey("ItemUnitCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            });

            // Barcode rows require an item card and a unit in the same way, so neither can be
            // deleted while barcodes still point at it.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnitBarCode", b =>
            {
                b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                    .WithMany("ItemCardUnitBarCode")
                    .HasForeignKey("ItemCardCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("DAL.ERP.Entities.ItemUnit", "ItemUnit")
                    .WithMany("ItemCardUnitBarCode")
                    .HasForeignKey("ItemUnitCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            });

            // The lookup blocks that follow (ItemCategory, ItemGroup, ItemType, ItemUnit) add only
            // Audit. Their relationships are declared from the dependent side, in the ItemCard and
            // line-table blocks.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCategory", b =>
            {
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("ItemCategoryCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        b1.Property<DateTime?>("ModificationDate")
                            .HasColumnType("datetime");

                        b1.Property<int?>("ModifiedBy")
                            .HasColumnType("int");

                        b1.HasKey("ItemCategoryCode");

                        b1.ToTable("ItemCategory");

                        b1.WithOwner()
                            .HasForeignKey("ItemCategoryCode");
                    });
            });

            modelBuilder.Entity("DAL.ERP.Entities.ItemGroup", b =>
            {
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("ItemGroupCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        b1.Property<DateTime?>("ModificationDate")
                            .HasColumnType("datetime");

                        b1.Property<int?>("ModifiedBy")
                            .HasColumnType("int");

                        b1.HasKey("ItemGroupCode");

                        b1.ToTable("ItemGroup");

                        b1.WithOwner()
                            .HasForeignKey("ItemGroupCode");
                    });
            });

            modelBuilder.Entity("DAL.ERP.Entities.ItemType", b =>
            {
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("ItemTypeCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        b1.Property<DateTime?>("ModificationDate")
                            .HasColumnType("datetime");

                        b1.Property<int?>("ModifiedBy")
                            .HasColumnType("int");

                        b1.HasKey("ItemTypeCode");

                        b1.ToTable("ItemType");

                        b1.WithOwner()
                            .HasForeignKey("ItemTypeCode");
                    });
            });

            modelBuilder.Entity("DAL.ERP.Entities.ItemUnit", b =>
            {
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("ItemUnitCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        b1.Property<DateTime?>("ModificationDate")
                            .HasColumnType("datetime");

                        b1.Property<int?>("ModifiedBy")
                            .HasColumnType("int");

                        b1.HasKey("ItemUnitCode");

                        b1.ToTable("ItemUnit");

                        b1.WithOwner()
                            .HasForeignKey("ItemUnitCode");
                    });
            });

            // Purchase orders and quotations each require a supplier, with Restrict, so a supplier
            // that has orders or quotations cannot be deleted.
            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesOrder", b =>
            {
                b.HasOne("DAL.ERP.Entities.Supplier", "Supplier")
                    .WithMany("PurchasesOrders")
                    .HasForeignKey("SupplierCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("PurchasesOrderCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        b1.Property<DateTime?>("ModificationDate")
                            .HasColumnType("datetime");

                        b1.Property<int?>("ModifiedBy")
                            .HasColumnType("int");

                        b1.HasKey("PurchasesOrderCode");

                        b1.ToTable("PurchasesOrders");

                        b1.WithOwner()
                            .HasForeignKey("PurchasesOrderCode");
                    });
            });

            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesOrderDetail", b =>
            {
                // Order lines require an order, an item card and a unit. The order relationship
                // uses Restrict rather than cascade, so deleting a PurchasesOrder fails until its
                // PurchasesOrderDetails are removed.
                b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                    .WithMany("PurchasesOrderDetails")
                    .HasForeignKey("ItemCardCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("DAL.ERP.Entities.ItemUnit", "ItemUnit")
                    .WithMany("PurchasesOrderDetails")
                    .HasForeignKey("ItemUnitCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("DAL.ERP.Entities.Purchases.PurchasesOrder", "PurchasesOrder")
                    .WithMany("PurchasesOrderDetails")
                    .HasForeignKey("PurchasesOrderCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            });

            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesQuotation", b =>
            {
                b.HasOne("DAL.ERP.Entities.Supplier", "Supplier")
                    .WithMany("PurchasesQuotations")
                    .HasForeignKey("SupplierCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("PurchasesQuotationCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        b1.Property<DateTime?>("ModificationDate")
                            .HasColumnType("datetime");

                        b1.Property<int?>("ModifiedBy")
                            .HasColumnType("int");

                        b1.HasKey("PurchasesQuotationCode");

                        b1.ToTable("PurchasesQuotations");

                        b1.WithOwner()
                            .HasForeignKey("PurchasesQuotationCode");
                    });
            });

            // Quotation lines follow the same rules: a quotation with lines cannot be deleted
            // until its lines are removed.
            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesQuotationDetail", b =>
            {
                b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                    .WithMany("PurchasesQuotationDetails")
                    .HasForeignKey("ItemCardCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("DAL.ERP.Entities.ItemUnit", "ItemUnit")
                    .WithMany("PurchasesQuotationDetails")
                    .HasForeignKey("ItemUnitCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("DAL.ERP.Entities.Purchases.PurchasesQuotation", "PurchasesQuotation")
                    .WithMany("PurchasesQuotationDetails")
                    .HasForeignKey("PurchasesQuotationCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            });

            // Stocktaking lines use the navigation names Item and Unit for ItemCard and ItemUnit,
            // over the ItemCode and UnitCode columns. All three references are required and use
            // Restrict.
            modelBuilder.Entity("DAL.ERP.Entities.StocktakingDetail", b =>
            {
                b.HasOne("DAL.ERP.Entities.ItemCard", "Item")
                    .WithMany("StocktakingDetails")
                    .HasForeignKey("ItemCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("DAL.ERP.Entities.StocktakingMaster", "StocktakingMaster")
                    .WithMany("StocktakingDetails")
                    .HasForeignKey("StocktakingMasterCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("DAL.ERP.Entities.ItemUnit", "Unit")
                    .WithMany("StocktakingDetails")
                    .HasForeignKey("UnitCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            });

            modelBuilder.Entity("DAL.ERP.Entities.StocktakingMaster", b =>
            {
                // A stocktake requires an existing store, and that store then cannot be deleted
                // while the stocktake exists.
                b.HasOne("DAL.ERP.Entities.Store", "Store")
                    .WithMany("StocktakingMasters")
                    .HasForeignKey("StoreCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // StocktakingMaster owns the Creation type instead of CreateModify. It therefore
                // has only CreatedBy and CreationDate, with no modification columns to fill on
                // update.
                b.OwnsOne("DAL.ERP.Entities.Creation", "Audit", b1 =>
                    {
                        b1.Property<int>("StocktakingMasterCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        b1.HasKey("StocktakingMasterCode");

                        b1.ToTable("StocktakingMaster");

                        b1.WithOwner()
                            .HasForeignKey("StocktakingMasterCode");
                    });
            });

            modelBuilder.Entity("DAL.ERP.Entities.Store", b =>
            {
                // A store's financial branch is optional. Restrict means a branch cannot be
                // deleted while any store refers to it, and stores with a null FinancialBranchCode
                // are not affected.
                b.HasOne("DAL.ERP.Entities.FinancialBranch", "FinancialBranch")
                    .WithMany("Stores")
                    .HasForeignKey("FinancialBranchCode")
                    .OnDelete(DeleteBehavior.Restrict);

                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("StoreCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        b1.Property<DateTime?>("ModificationDate")
                            .HasColumnType("datetime");

                        b1.Property<int?>("ModifiedBy")
                            .HasColumnType("int");

                        b1.HasKey("StoreCode");

                        b1.ToTable("Store");

                        b1.WithOwner()
                            .HasForeignKey("StoreCode");
                    });
            });

            // The item and store parts of the cost history key are also foreign keys. A row can
            // only exist for an existing item card and store, and neither can be deleted while
            // history rows remain.
            modelBuilder.Entity("DAL.ERP.Entities.StoreItemWeightedAverageCost", b =>
            {
                b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                    .WithMany("StoreItemWeightedAverageCosts")
                    .HasForeignKey("ItemCardCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("DAL.ERP.Entities.Store", "Store")
                    .WithMany("StoreItemWeightedAverageCosts")
                    .HasForeignKey("StoreCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            });

            // A transaction line requires an existing item, store, transaction header and unit.
            // The store here is the line's own StoreCode, separate from the header's
            // TransactionStoreCode, and nothing in the model forces the two to be equal.
            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionDetail", b =>
            {
                b.HasOne("DAL.ERP.Entities.ItemCard", "Item")
                    .WithMany("StoreTransactionDetails")
                    .HasForeignKey("ItemCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("DAL.ERP.Entities.Store", "Store")
                    .WithMany("StoreTransactionDetails")
                    .HasForeignKey("StoreCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("DAL.ERP.Entities.StoreTransactionMaster", "StoreTransactionMaster")
                    .WithMany("StoreTransactionDetails")
                    .HasForeignKey("StoreTransactionMasterCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("DAL.ERP.Entities.ItemUnit", "Unit")
                    .WithMany("StoreTransactionDetails")
                    .HasForeignKey("UnitCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            });

            // The header's purchase order, stocktake and supplier links are optional, each with
            // Restrict, while the transaction store and transaction type are required.
            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionMaster", b =>
            {
                b.HasOne("DAL.ERP.Entities.Purchases.PurchasesOrder", "PurchasesOrder")
                    .WithMany("StoreTransactionMasters")
                    .HasForeignKey("PurchasesOrderCode")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("DAL.ERP.Entities.StocktakingMaster", "StocktakingMaster")
                    .WithMany("StoreTransactionMasters")
                    .HasForeignKey("StocktakingMasterCode")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("DAL.ERP.Entities.Supplier", "Supplier")
                    .WithMany("StoreTransactionMasters")
                    .HasForeignKey("SupplierCode")
                    .OnDelete(DeleteBehavior.Restrict);

                // TransactionStore is the navigation over TransactionStoreCode. It fills Store's
                // StoreTransactionMasters collection, which is distinct from
                // StoreTransactionDetails, the collection that follows the lines' StoreCode.
                b.HasOne("DAL.ERP.Entities.Store", "TransactionStore")
                    .WithMany("StoreTransactionMasters")
                    .HasForeignKey("TransactionStoreCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("DAL.ERP.Entities.TransactionType", "TransactionType")
                    .WithMany("StoreTransactionMasters")
                    .HasForeignKey("TransactionTypeCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("StoreTransactionMasterCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        b1.Property<DateTime?>("ModificationDate")
                            .HasColumnType("datetime");

                        b1.Property<int?>("ModifiedBy")
                            .HasColumnType("int");

                        b1.HasKey("StoreTransactionMasterCode");

                        b1.ToTable("StoreTransactionMaster");

                        b1.WithOwner()
                            .HasForeignKey("StoreTransactionMasterCode");
                    });
            });

            modelBuilder.Entity("DAL.ERP.Entities.StoreUserPrivilege", b =>
            {
                b.HasOne("DAL.ERP.Entities.Store", "Store")
                    .WithMany("StoreUserPrivileges")
                    .HasForeignKey("StoreCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Like StocktakingMaster, a store privilege carries only the creation audit
                // fields.
                b.OwnsOne("DAL.ERP.Entities.Creation", "Audit", b1 =>
                    {
                        b1.Property<int>("StoreUserPrivilegeCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        b1.HasKey("StoreUserPrivilegeCode");

                        b1.ToTable("StoreUserPrivilege");

                        b1.WithOwner()
                            .HasForeignKey("StoreUserPrivilegeCode");
                    });
            });

            // Each supplier requires an existing SupplierGroup, so a group that has suppliers
            // cannot be deleted.
            modelBuilder.Entity("DAL.ERP.Entities.Supplier", b =>
            {
                b.HasOne("DAL.ERP.Entities.SupplierGroup", "SupplierGroup")
                    .WithMany("Supplier")
                    .HasForeignKey("SupplierGroupCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("SupplierCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        b1.Property<DateTime?>("ModificationDate")
                            .HasColumnType("datetime");

                        b1.Property<int?>("ModifiedBy")
                            .HasColumnType("int");

                        b1.HasKey("SupplierCode");

                        b1.ToTable("Supplier");

                        b1.WithOwner()
                            .HasForeignKey("SupplierCode");
                    });
            });

            modelBuilder.Entity("DAL.ERP.Entities.SupplierContactData", b =>
            {
                // Contact rows require a supplier. Because of Restrict, a supplier's contacts must
                // be removed before the supplier can be deleted.
                b.HasOne("DAL.ERP.Entities.Supplier", "Supplier")
                    .WithMany("SupplierContactData")
                    .HasForeignKey("SupplierCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            });

            modelBuilder.Entity("DAL.ERP.Entities.SupplierGroup", b =>
            {
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("SupplierGroupCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        b1.Property<DateTime?>("ModificationDate")
                            .HasColumnType("datetime");

                        b1.Property<int?>("ModifiedBy")
                            .HasColumnType("int");

                        b1.HasKey("SupplierGroupCode");

                        b1.ToTable("SupplierGroup");

                        b1.WithOwner()
                            .HasForeignKey("SupplierGroupCode");
                    });
            });

            modelBuilder.Entity("DAL.ERP.Entities.SyncJournal", b =>
            {
                // The link is optional, so a sync row may exist without a store transaction.
                // Deleting a StoreTransactionMaster still fails while sync rows reference it.
                b.HasOne("DAL.ERP.Entities.StoreTransactionMaster", "StoreTransactionMaster")
                    .WithMany("SyncJournals")
                    .HasForeignKey("StoreTransactionMasterCode")
                    .OnDelete(DeleteBehavior.Restrict);
            });

            modelBuilder.Entity("DAL.ERP.Entities.TransactionType", b =>
            {
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("TransactionTypeCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        b1.Property<DateTime?>("ModificationDate")
                            .HasColumnType("datetime");

                        b1.Property<int?>("ModifiedBy")
                            .HasColumnType("int");

                        b1.HasKey("TransactionTypeCode");

                        b1.ToTable("TransactionType");

                        b1.WithOwner()
                            .HasForeignKey("TransactionTypeCode");
                    });
            });

            modelBuilder.Entity("DAL.ERP.Entities.TransactionTypeUserPrivilege", b =>
            {
                // Privilege rows require an existing transaction type. Security users are not
                // linked, so deleting a user leaves that user's privilege rows in place.
                b.HasOne("DAL.ERP.Entities.TransactionType", "TransactionType")
                    .WithMany("TransactionTypeUserPrivileges")
                    .HasForeignKey("TransactionTypeCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // This entity owns the full CreateModify audit columns, unlike StoreUserPrivilege,
                // which owns only Creation.
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("TransactionTypeUserPrivilegeCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        b1.Property<DateTime?>("ModificationDate")
                            .HasColumnType("datetime");

                        b1.Property<int?>("ModifiedBy")
                            .HasColumnType("int");

                        b1.HasKey("TransactionTypeUserPrivilegeCode");

                        b1.ToTable("TransactionTypeUserPrivilege");

                        b1.WithOwner()
                            .HasForeignKey("TransactionTypeUserPrivilegeCode");
                    });
            });
#pragma warning restore 612, 618
        }
    }
}
