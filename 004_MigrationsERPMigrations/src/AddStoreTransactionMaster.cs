/*
 * Adds two inventory transaction tables to the SQL Server database in the Inv schema: a header
 * table, and a line table whose rows each point at one header. It also adds indexes on every
 * foreign-key column of the two tables. Up must create the header table before the line table,
 * because the line table's foreign key names it, and Down drops them in the reverse order for the
 * same reason. BuildTargetModel issues no SQL. It records, as string-named entities, the whole EF
 * Core model expected once Up has run. That covers the new tables and also the item, supplier,
 * store, recipe and privilege entities that this Up does not create.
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
    /// Binds this migration to InventoryContext, so the migrations tooling runs it only for that
    /// context. The id in the Migration attribute below is what EF Core sorts migrations by, and it
    /// is written into the migrations history table once Up succeeds. Changing the id makes EF
    /// treat the migration as a new, unapplied one and try Up again against a database that already
    /// has these tables.
    /// </summary>
    [DbContext(typeof(InventoryContext))]
    [Migration("20200915121128_AddStoreTransactionMaster")]
    public class AddStoreTransactionMaster : Migration
    {
        /// <summary>
        /// Runs its steps in the order written: the header table, then the line table that
        /// references it, then the indexes on both. Moving the second CreateTable above the first
        /// would give the line table a foreign key to a table that does not exist yet.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Creates the transaction header table. StoreTransactionMasterCode is an identity
            // column seeded at 1 and stepping by 1, so SQL Server assigns it and the caller does
            // not: the first row gets 1, the second 2. TransactionDate uses the date type and
            // keeps no time of day, while the status and audit timestamps use datetime and keep
            // it. Only the key, serial, date, type code and status are NOT NULL. Supplier,
            // document number, descriptions, cost center, account, status details and audit
            // columns may all be left null.
            migrationBuilder.CreateTable(
                name: "StoreTransactionMaster",
                schema: "Inv",
                columns: table => new
                {
                    StoreTransactionMasterCode = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    StoreTransactionMasterSerial = table.Column<int>(nullable: false),
                    TransactionDate = table.Column<DateTime>(type: "date", nullable: false),
                    TransactionTypeCode = table.Column<int>(nullable: false),
                    DescriptionEn = table.Column<string>(maxLength: 500, nullable: true),
                    DescriptionAr = table.Column<string>(maxLength: 500, nullable: true),
                    SupplierCode = table.Column<int>(nullable: true),
                    DocumentNo = table.Column<string>(nullable: true),
                    CostCenterCode = table.Column<int>(nullable: true),
                    AccountCode = table.Column<int>(nullable: true),
                    TransactionStatus = table.Column<byte>(nullable: false),
                    TransactionStatusDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    TransactionStatusBy = table.Column<int>(nullable: true),
                    TransactionStatusComment = table.Column<string>(maxLength: 500, nullable: true),
                    CreatedBy = table.Column<int>(nullable: true),
                    CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    ModifiedBy = table.Column<int>(nullable: true),
                    ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    // The generated identity value is the primary key, so other rows refer to a
                    // header by that number. StoreTransactionMasterSerial is a separate plain int
                    // with no unique constraint here, so the database accepts repeated serial
                    // values.
                    table.PrimaryKey("PK_StoreTransactionMaster", x => x.StoreTransactionMasterCode);
                    // Links a header to a supplier. SupplierCode is nullable, so a header with no
                    // supplier stores NULL and this constraint is not checked for that row. A
                    // non-null value must exist in Inv.Supplier. Restrict maps to NO ACTION in SQL
                    // Server, so deleting a supplier that any header still names fails rather than
                    // cascading or clearing the column.
                    table.ForeignKey(
                        name: "FK_StoreTransactionMaster_Supplier_SupplierCode",
                        column: x => x.SupplierCode,
                        principalSchema: "Inv",
                        principalTable: "Supplier",
                        principalColumn: "SupplierCode",
                        onDelete: ReferentialAction.Restrict);
                    // Every header must name an existing transaction type, because
                    // TransactionTypeCode is NOT NULL and this constraint checks it. Deleting a
                    // transaction type that headers still use raises a constraint error; the
                    // headers are not removed with it.
                    table.ForeignKey(
                        name: "FK_StoreTransactionMaster_TransactionType_TransactionTypeCode",
                        column: x => x.TransactionTypeCode,
                        principalSchema: "Inv",
                        principalTable: "TransactionType",
                        principalColumn: "TransactionTypeCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Creates the line table. Each line belongs to exactly one header through the NOT NULL
            // StoreTransactionMasterCode, and it names its own item, unit and store, so one
            // header's lines may span several stores. Quantity, UnitPrice and UnitCost are
            // non-null doubles, stored as SQL float. Indicator and TransactionStatus are bytes,
            // stored as tinyint with a range of 0 to 255. ExpireDate is an optional date with no
            // time part. Lines carry their own status columns but none of the created/modified
            // columns the header has.
            migrationBuilder.CreateTable(
                name: "StoreTransactionDetail",
                schema: "Inv",
                columns: table => new
                {
                    StoreTransactionDetailCode = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ItemCode = table.Column<int>(nullable: false),
                    UnitCode = table.Column<int>(nullable: false),
                    StoreTransactionMasterCode = table.Column<int>(nullable: false),
                    StoreCode = table.Column<int>(nullable: false),
                    Quantity = table.Column<double>(nullable: false),
                    Indicator = table.Column<byte>(nullable: false),
                    UnitPrice = table.Column<double>(nullable: false),
                    UnitCost = table.Column<double>(nullable: false),
                    ExpireDate = table.Column<DateTime>(type: "date", nullable: true),
                    NoteEn = table.Column<string>(maxLength: 500, nullable: true),
                    NoteAr = table.Column<string>(maxLength: 500, nullable: true),
                    TransactionStatus = table.Column<byte>(nullable: false),
                    TransactionStatusDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    TransactionStatusBy = table.Column<int>(nullable: true),
                    TransactionStatusComment = table.Column<string>(maxLength: 500, nullable: true)
                },
                constraints: table =>
                {
                    // A line has its own identity key, independent of its header, so
                    // StoreTransactionDetailCode alone identifies it. No constraint here stops two
                    // lines of one header from naming the same item, unit and store.
                    table.PrimaryKey("PK_StoreTransactionDetail", x => x.StoreTransactionDetailCode);
                    // ItemCode refers to Inv.ItemCard through that table's ItemCardCode column.
                    // Because the names differ, joins must pair ItemCode with ItemCardCode. An
                    // item card that any line still uses cannot be deleted.
                    table.ForeignKey(
                        name: "FK_StoreTransactionDetail_ItemCard_ItemCode",
                        column: x => x.ItemCode,
                        principalSchema: "Inv",
                        principalTable: "ItemCard",
                        principalColumn: "ItemCardCode",
                        onDelete: ReferentialAction.Restrict);
                    // Each line's store must exist in Inv.Store, and a store that still has lines
                    // cannot be deleted.
                    table.ForeignKey(
                        name: "FK_StoreTransactionDetail_Store_StoreCode",
                        column: x => x.StoreCode,
                        principalSchema: "Inv",
                        principalTable: "Store",
                        principalColumn: "StoreCode",
                        onDelete: ReferentialAction.Restrict);
                    // Ties each line to its header. This constraint is the one that forces the
                    // create order in Up and the drop order in Down. Because it is Restrict,
                    // deleting a header that still has lines fails, so code removing a transaction
                    // must delete its lines first. For example, the lines with
                    // StoreTransactionMasterCode 7 must go before header 7.
                    table.ForeignKey(
                        name: "FK_StoreTransactionDetail_StoreTransactionMaster_StoreTransactionMasterCode",
                        column: x => x.StoreTransactionMasterCode,
                        principalSchema: "Inv",
                        principalTable: "StoreTransactionMaster",
                        principalColumn: "StoreTransactionMasterCode",
                        onDelete: ReferentialAction.Restrict);
                    // UnitCode refers to Inv.ItemUnit through its ItemUnitCode column. The
                    // constraint checks only that the unit exists, not that the unit is one of
                    // those listed for the line's item in ItemCardUnit.
                    table.ForeignKey(
                        name: "FK_StoreTransactionDetail_ItemUnit_UnitCode",
                        column: x => x.UnitCode,
                        principalSchema: "Inv",
                        principalTable: "ItemUnit",
                        principalColumn: "ItemUnitCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // The next four indexes cover the line table's foreign-key columns. SQL Server does
            // not index a foreign key on its own. Without these, finding lines by item, or
            // checking the Restrict rule when an item card is deleted, would scan the whole line
            // table.
            migrationBuilder.CreateIndex(
                name: "IX_StoreTransactionDetail_ItemCode",
                schema: "Inv",
                table: "StoreTransactionDetail",
                column: "ItemCode");

            // Lets lines be found by store, and turns the Restrict check on deleting a store into
            // an index seek.
            migrationBuilder.CreateIndex(
                name: "IX_StoreTransactionDetail_StoreCode",
                schema: "Inv",
                table: "StoreTransactionDetail",
                column: "StoreCode");

            // Loading the lines of one header filters on this column, for example
            // StoreTransactionMasterCode = 7. This index serves that filter and the Restrict check
            // when a header is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_StoreTransactionDetail_StoreTransactionMasterCode",
                schema: "Inv",
                table: "StoreTransactionDetail",
                column: "StoreTransactionMasterCode");

            // Supports finding lines by unit and the Restrict check when a unit is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_StoreTransactionDetail_UnitCode",
                schema: "Inv",
                table: "StoreTransactionDetail",
                column: "UnitCode");

            // Index on the header's nullable supplier column. SQL Server keeps NULL keys in a
            // nonclustered index, so the index also serves queries for headers that have no
            // supplier.
            migrationBuilder.CreateIndex(
                name: "IX_StoreTransactionMaster_SupplierCode",
                schema: "Inv",
                table: "StoreTransactionMaster",
                column: "SupplierCode");

            // Serves filtering headers by transaction type, and checking the Restrict rule when a
            // type is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_StoreTransactionMaster_TransactionTypeCode",
                schema: "Inv",
                table: "StoreTransactionMaster",
                column: "TransactionTypeCode");
        }

        /// <summary>
        /// Reverts Up. Dropping a table also drops its indexes and the foreign keys it declares, so
        /// two DropTable calls are enough.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The line table goes first. It holds the foreign key to the header table, and SQL
            // Server refuses to drop a table that another table's foreign key still references.
            migrationBuilder.DropTable(
                name: "StoreTransactionDetail",
                schema: "Inv");

            // Once the lines are gone, nothing created by this migration references the header
            // table. Dropping it removes its own foreign keys to Supplier and TransactionType and
            // leaves those tables untouched.
            migrationBuilder.DropTable(
                name: "StoreTransactionMaster",
                schema: "Inv");
        }

        /// <summary>
        /// Builds the EF Core model as it stands after Up, covering every entity of the context and
        /// not only the two new tables. Entities, navigations and owned types are named by strings
        /// such as DAL.ERP.Entities.ItemCard, so this method does not depend on the entity classes
        /// themselves. It only builds metadata and sends nothing to the database.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Model-wide settings. MaxIdentifierLength 128 is SQL Server's limit on names, so EF
            // shortens any generated key, index or constraint name longer than that. The
            // IdentityColumn strategy makes int keys identity columns, which each key below
            // repeats as its own annotation.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // Bill of materials: each row ties a recipe to an item card and a unit with a
            // quantity. Its primary key is an identity like every other entity's here.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
                {
                    b.Property<int>("BillMaterialCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Date is datetime, so unlike the transaction date it keeps the time of day.
                    b.Property<DateTime>("Date")
                        .HasColumnType("datetime");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    // Quantity is a non-null double stored as float, so an unset value is saved as
                    // 0 and never as NULL.
                    b.Property<double>("Quantity")
                        .HasColumnType("float");

                    b.Property<int>("RecipeCode")
                        .HasColumnType("int");

                    b.Property<int>("SerialNo")
                        .HasColumnType("int")
                        .HasMaxLength(100);

                    b.HasKey("BillMaterialCode");

                    // Indexes on the three foreign keys, whose relationships are configured
                    // further down in this method.
                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.HasIndex("RecipeCode");

                    b.ToTable("BillMaterial", "Inv");
                });

            // Contents of a bill of materials. Each row names an item card, a unit and a quantity,
            // and belongs to one BillMaterial through BillMaterialCode.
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

                    // Non-null float, as in BillMaterial, so a missing quantity is stored as 0.
                    b.Property<double>("Quantity")
                        .HasColumnType("float");

                    b.HasKey("BillMaterialItemContentCode");

                    b.HasIndex("BillMaterialCode");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.ToTable("BillMaterialItemContent", "Inv");
                });

            // Item card. Name, Arabic_Name and both descriptions are required and capped at 250
            // and 500 characters, so saving a card with any of them null fails.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCard", b =>
                {
                    b.Property<int?>("ItemCardCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    // DemandLimit and the other nullable doubles on this entity are optional
                    // numbers. A null means no value was set, which differs from 0.
                    b.Property<double?>("DemandLimit")
                        .HasColumnType("float");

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

                    // HaveExpireDate and IsActive are non-null bit flags, so every card stores
                    // true or false for them.
                    b.Property<bool>("HaveExpireDate")
                        .HasColumnType("bit");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    // ItemCardSerial is nvarchar(450) rather than max because it is indexed below.
                    // 450 characters at 2 bytes each is 900 bytes, which keeps the index key
                    // within SQL Server's key-size limit.
                    b.Property<string>("ItemCardSerial")
                        .HasColumnType("nvarchar(450)");

                    // The four required int codes here are the foreign keys to category, group,
                    // type and nature item configured in the relationship pass.
                    b.Property<int>("ItemCategoryCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemGroupCode")
                        .HasColumnType("int");

                    b.Property<string>("ItemImage")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("ItemTypeCode")
                        .HasColumnType("int");

                    b.Property<double?>("MaximumUnit")
                        .HasColumnType("float");

                    b.Property<double?>("MinimumUnit")
                        .HasColumnType("float");

                    // Name and Arabic_Name are the same required 250-character pair that most
                    // lookup entities in this model carry.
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

                    b.Property<double?>("SlackPeriod")
                        .HasColumnType("float");

                    b.HasKey("ItemCardCode");

                    // Unique only among cards that have a serial. Without the filter, SQL Server
                    // would treat NULL as a value and allow only one card without a serial. With
                    // it, any number of cards may have NULL, while two cards with the same
                    // non-null serial, say A-100, are rejected.
                    b.HasIndex("ItemCardSerial")
                        .IsUnique()
                        .HasFilter("[ItemCardSerial] IS NOT NULL");

                    b.HasIndex("ItemCategoryCode");

                    b.HasIndex("ItemGroupCode");

                    b.HasIndex("ItemTypeCode");

                    b.HasIndex("NatureItemCode");

                    b.ToTable("ItemCard", "Inv");
                });

            // Alternative items. ItemCardCode has a relationship and an index, but
            // AlternativeItemCardCode is a plain int with neither, so the database does not check
            // that it names an existing item card.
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

            // Units configured for an item card. Factor, PurchasePrice and SellPrice are non-null
            // doubles, and IsDefault is a non-null flag.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnit", b =>
                {
                    b.Property<int>("ItemCardUnitCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<double>("Factor")
                        .HasColumnType("float");

                    // No constraint limits how many of one item's rows have IsDefault set, and
                    // none forbids storing the same item and unit pair twice.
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

            // Bar codes per item and unit, with their own identity key named
            // ItemCardUnitBarCodeId.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnitBarCode", b =>
                {
                    b.Property<int>("ItemCardUnitBarCodeId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // BarCode is required and nvarchar(max) with no index, so the database neither
                    // enforces unique bar codes nor can seek by one.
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

            // Item category, item group, item type, item unit, nature item, recipe and supplier
            // group below share one shape: an identity key plus a required Name and Arabic_Name of
            // up to 250 characters each.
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

                    // ParentId is a nullable int with no relationship configured. Any value or
                    // NULL is stored here without checking for a matching ItemGroupCode.
                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    b.HasKey("ItemGroupCode");

                    b.ToTable("ItemGroup", "Inv");
                });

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

                    // As in ItemGroup, ParentId is a nullable int that no foreign key ties to
                    // ItemTypeCode.
                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    b.HasKey("ItemTypeCode");

                    b.ToTable("ItemType", "Inv");
                });

            // Units are shared by bills of materials and their contents, item card units, bar
            // codes and transaction lines. Each of those links is Restrict, so a unit used by any
            // of them cannot be deleted.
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

            // Lookup that ItemCard.NatureItemCode points at. It has only its key and the two
            // names.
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

            // Recipe, which BillMaterial.RecipeCode points at. Like NatureItem, it gets no Audit
            // owned type in the relationship pass.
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

            // Stores. Addresses are optional and hold up to 250 characters each.
            modelBuilder.Entity("DAL.ERP.Entities.Store", b =>
                {
                    b.Property<int>("StoreCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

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

                    // CostCenterCode is a required int, but no relationship is configured for it,
                    // so its value is not checked against another table. ParentId below is
                    // likewise an unchecked nullable int.
                    b.Property<int>("CostCenterCode")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    // ResponsiblePerson is optional free text with no length limit.
                    b.Property<string>("ResponsiblePerson")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("StoreSerial")
                        .HasColumnType("nvarchar(450)");

                    b.HasKey("StoreCode");

                    // The same filtered unique pattern as ItemCardSerial: store serials must
                    // differ when present, and any number of stores may have none.
                    b.HasIndex("StoreSerial")
                        .IsUnique()
                        .HasFilter("[StoreSerial] IS NOT NULL");

                    b.ToTable("Store", "Inv");
                });

            // Model of the line table that Up creates. These CLR types must agree with those
            // columns: the nullable ExpireDate maps to DateTime? with type date, and the byte
            // properties map to tinyint.
            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionDetail", b =>
                {
                    b.Property<int>("StoreTransactionDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<DateTime?>("ExpireDate")
                        .HasColumnType("date");

                    // A byte is stored as tinyint, so values run from 0 to 255 and a value outside
                    // that range cannot be assigned.
                    b.Property<byte>("Indicator")
                        .HasColumnType("tinyint");

                    b.Property<int>("ItemCode")
                        .HasColumnType("int");

                    b.Property<string>("NoteAr")
                        .HasColumnType("nvarchar(500)")
                        .HasMaxLength(500);

                    b.Property<string>("NoteEn")
                        .HasColumnType("nvarchar(500)")
                        .HasMaxLength(500);

                    // Quantity, UnitCost and UnitPrice are non-null floats, so a line always
                    // stores a number for each, 0 when not set.
                    b.Property<double>("Quantity")
                        .HasColumnType("float");

                    b.Property<int>("StoreCode")
                        .HasColumnType("int");

                    b.Property<int>("StoreTransactionMasterCode")
                        .HasColumnType("int");

                    b.Property<byte>("TransactionStatus")
                        .HasColumnType("tinyint");

                    b.Property<int?>("TransactionStatusBy")
                        .HasColumnType("int");

                    b.Property<string>("TransactionStatusComment")
                        .HasColumnType("nvarchar(500)")
                        .HasMaxLength(500);

                    // Status date is optional and keeps the time, unlike ExpireDate, which is a
                    // plain date.
                    b.Property<DateTime?>("TransactionStatusDate")
                        .HasColumnType("datetime");

                    b.Property<int>("UnitCode")
                        .HasColumnType("int");

                    b.Property<double>("UnitCost")
                        .HasColumnType("float");

                    b.Property<double>("UnitPrice")
                        .HasColumnType("float");

                    b.HasKey("StoreTransactionDetailCode");

                    b.HasIndex("ItemCode");

                    b.HasIndex("StoreCode");

                    b.HasIndex("StoreTransactionMasterCode");

                    b.HasIndex("UnitCode");

                    b.ToTable("StoreTransactionDetail", "Inv");
                });

            // Model of the header table. CreatedBy, CreationDate, ModifiedBy and ModificationDate
            // do not appear among these properties. They belong to the Audit owned type configured
            // further down, which shares this table.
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

                    // DocumentNo has no length limit, hence nvarchar(max), matching the column Up
                    // creates without maxLength.
                    b.Property<string>("DocumentNo")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("StoreTransactionMasterSerial")
                        .HasColumnType("int");

                    b.Property<int?>("SupplierCode")
                        .HasColumnType("int");

                    // TransactionDate is a required date, so the time of day is dropped when a
                    // value is saved.
                    b.Property<DateTime>("TransactionDate")
                        .HasColumnType("date");

                    // The header status is a separate column from each line's status, so the
                    // database lets them hold different values.
                    b.Property<byte>("TransactionStatus")
                        .HasColumnType("tinyint");

                    b.Property<int?>("TransactionStatusBy")
                        .HasColumnType("int");

                    b.Property<string>("TransactionStatusComment")
                        .HasColumnType("nvarchar(500)")
                        .HasMaxLength(500);

                    b.Property<DateTime?>("TransactionStatusDate")
                        .HasColumnType("datetime");

                    b.Property<int>("TransactionTypeCode")
                        .HasColumnType("int");

                    b.HasKey("StoreTransactionMasterCode");

                    b.HasIndex("SupplierCode");

                    b.HasIndex("TransactionTypeCode");

                    b.ToTable("StoreTransactionMaster", "Inv");
                });

            // Grants a security user access to a store. SecurityUserCode has no relationship here,
            // so only StoreCode is checked by a foreign key. Nothing stops the same user and store
            // pair from being stored twice.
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

            // Suppliers. SupplierGroupCode is required and checked through the relationship
            // configured further down.
            modelBuilder.Entity("DAL.ERP.Entities.Supplier", b =>
                {
                    b.Property<int>("SupplierCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // AccountNoCode is an optional int with no relationship, so any value is
                    // accepted.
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

                    b.Property<string>("SupplierSerial")
                        .HasColumnType("nvarchar(450)");

                    // Tax numbers are optional and have no length limit.
                    b.Property<string>("TaxFileNo")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("TaxIdNo")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("SupplierCode");

                    b.HasIndex("SupplierGroupCode");

                    // Supplier serials are unique when present, with the same NULL filter as store
                    // and item serials.
                    b.HasIndex("SupplierSerial")
                        .IsUnique()
                        .HasFilter("[SupplierSerial] IS NOT NULL");

                    b.ToTable("Supplier", "Inv");
                });

            // Contact people of a supplier, all stored as nvarchar(max).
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

                    // PersonName and Phone1 are required; Email, Fax, Phone2 and Position are
                    // optional.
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

            // Groups suppliers; each Supplier must name one.
            modelBuilder.Entity("DAL.ERP.Entities.SupplierGroup", b =>
                {
                    b.Property<int>("SupplierGroupCode")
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

                    b.HasKey("SupplierGroupCode");

                    b.ToTable("SupplierGroup", "Inv");
                });

            // Transaction types, which every store transaction header points at.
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

                    // IndicatorType and ShownPrice are non-null bytes, stored as tinyint with a
                    // range of 0 to 255, and IsPredefined is a flag. This model attaches no rule
                    // to their values.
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

            // Per-user rights on a transaction type. TransactionTypeCode is checked by a foreign
            // key, while SecurityUserCode is not.
            modelBuilder.Entity("DAL.ERP.Entities.TransactionTypeUserPrivilege", b =>
                {
                    b.Property<int>("TransactionTypeUserPrivilegeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // CanEdit and ViewPrice are non-null flags, so each privilege row states both
                    // rights explicitly.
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

            // Second pass over the entities. With every property and key declared above, this part
            // adds the relationships and owned types, so every entity a relationship names has
            // already been declared.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
                {
                    // HasOne/WithMany pairs the BillMaterial.ItemCard navigation with the
                    // ItemCard.BillMaterial collection. IsRequired makes the link mandatory,
                    // matching the non-nullable ItemCardCode. Restrict keeps EF from cascading a
                    // deletion of the item card into its bills of materials.
                    b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                        .WithMany("BillMaterial")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // The unit of a bill of materials follows the same mandatory, Restrict
                    // pattern.
                    b.HasOne("DAL.ERP.Entities.ItemUnit", "ItemUnit")
                        .WithMany("BillMaterial")
                        .HasForeignKey("ItemUnitCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // A recipe that any bill of materials still uses cannot be deleted.
                    b.HasOne("DAL.ERP.Entities.Recipe", "Recipe")
                        .WithMany("BillMaterial")
                        .HasForeignKey("RecipeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Audit is an owned type stored in BillMaterial's own table. Its key,
                    // BillMaterialCode, is also the foreign key back to the owner through
                    // WithOwner, so each bill of materials row has at most one audit part, and
                    // that part cannot exist without its owner.
                    b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("BillMaterialCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            // IsRequired makes CreationDate mandatory in the model even though its
                            // CLR type is nullable. ModificationDate and the two user columns stay
                            // optional.
                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("BillMaterialCode");

                            // ToTable names the owner's table, which places the audit columns in
                            // BillMaterial rather than in a table of their own.
                            b1.ToTable("BillMaterial");

                            b1.WithOwner()
                                .HasForeignKey("BillMaterialCode");
                        });
                });

            // A content line needs an existing bill of materials, item card and unit. All three
            // links are Restrict, so a bill of materials cannot be deleted while content lines
            // remain; they have to be removed first.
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

            // An item card must name a category, a group, a type and a nature item. Each is
            // checked, and each is protected by Restrict, so none of those lookup rows can be
            // deleted while a card uses it.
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

                    // The item card's audit part has the same shape as the one for BillMaterial
                    // and is keyed and linked by ItemCardCode.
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

            // Only the ItemCardCode side of an alternative is a relationship; the alternative item
            // itself gets no link in this model.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardAlternative", b =>
                {
                    b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                        .WithMany("ItemCardAlternative")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            // An item card unit must name an existing card and unit, and both are protected from
            // deletion while such rows point at them.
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

            // Bar codes depend on an item card and a unit through two independent links. The
            // database does not check that the pair also appears in ItemCardUnit.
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

            // Category, group, type and unit have no relationships of their own to configure here,
            // only an Audit part keyed by their own code.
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

                            // As for the other audit parts, the creation date is the one mandatory
                            // audit value.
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

            // Store carries only an Audit part in this pass. The transaction lines and user
            // privileges that point at it are configured from their own side.
            modelBuilder.Entity("DAL.ERP.Entities.Store", b =>
                {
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

            // Relationship side of the line table, matching the four foreign keys Up creates.
            // ItemCode feeds the Item navigation and UnitCode the Unit navigation. The inverse
            // collections on ItemCard, Store, StoreTransactionMaster and ItemUnit are all named
            // StoreTransactionDetails.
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

                    // Gives each header its StoreTransactionDetails collection. Restrict means EF
                    // does not cascade a header's deletion to its lines, in step with the database
                    // constraint.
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

            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionMaster", b =>
                {
                    // The supplier link has no IsRequired, so it is optional and SupplierCode may
                    // be null, matching the nullable column and constraint in Up.
                    b.HasOne("DAL.ERP.Entities.Supplier", "Supplier")
                        .WithMany("StoreTransactionMasters")
                        .HasForeignKey("SupplierCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Transaction type is required, so a header with no transaction type cannot be
                    // saved.
                    b.HasOne("DAL.ERP.Entities.TransactionType", "TransactionType")
                        .WithMany("StoreTransactionMasters")
                        .HasForeignKey("TransactionTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // The header's audit part lives in the header table and maps the
                    // created/modified columns that Up adds to StoreTransactionMaster. The line
                    // table has no such part.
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

                    // This entity owns a Creation type instead of CreateModify. It holds only
                    // CreatedBy and CreationDate, with no modification columns, so a privilege row
                    // records who created it but not who changed it.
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

            modelBuilder.Entity("DAL.ERP.Entities.Supplier", b =>
                {
                    // A supplier must belong to an existing group, and deleting a group that still
                    // has suppliers fails.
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
                    // Contacts must point at an existing supplier. A supplier that still has
                    // contacts, or that transaction headers still name, cannot be deleted until
                    // those rows are removed.
                    b.HasOne("DAL.ERP.Entities.Supplier", "Supplier")
                        .WithMany("SupplierContactData")
                        .HasForeignKey("SupplierCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.ERP.Entities.SupplierGroup", b =>
                {
                    // Supplier groups carry the full CreateModify audit part, keyed by
                    // SupplierGroupCode.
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

            modelBuilder.Entity("DAL.ERP.Entities.TransactionType", b =>
                {
                    // Transaction types carry an audit part. The headers and privileges that point
                    // at them are configured from their own side.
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
                    // A privilege row must name an existing transaction type, and a type that
                    // still has privileges cannot be deleted.
                    b.HasOne("DAL.ERP.Entities.TransactionType", "TransactionType")
                        .WithMany("TransactionTypeUserPrivileges")
                        .HasForeignKey("TransactionTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Unlike StoreUserPrivilege, this privilege owns the full CreateModify part,
                    // so it also records who changed it and when.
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
        }
    }
}
