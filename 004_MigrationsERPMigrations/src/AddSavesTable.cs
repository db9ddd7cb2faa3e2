/*
 * Creates the Acc.Saves table for the Safe entity, tied to the chart of accounts, and records the
 * whole context model as it stands once that table exists. Up builds the table with an identity
 * key, two required 150-character names, a required account reference, a visibility flag that
 * defaults to true and four nullable Audit_ columns, then indexes the account column. Down drops
 * the table again. BuildTargetModel describes the model by entity name in two passes: first
 * columns, keys, indexes and tables, then relationships and the owned audit types. EF Core
 * compares that model with the context's current one to work out the next migration, so it has to
 * agree with the schema that Up leaves behind.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using DAL.ERP.ApplicationContext;

namespace Migrations.ERP.Migrations
{
    /// <summary>
    /// Binds the migration to InventoryContext, so the migrations tooling applies it only to the
    /// database that context targets. The id in the Migration attribute sets its place among that
    /// context's migrations. Migrations are applied in ascending id order, so any migration ordered
    /// after this one can rely on Acc.Saves existing, and rolling back past this one drops it.
    /// </summary>
    [DbContext(typeof(InventoryContext))]
	[Migration("20220310110247_AddSavesTable")]
    public class AddSavesTable : Migration
    {
        /// <summary>
        /// Runs when the database is updated past this migration. It needs Acc.AccountsChart with
        /// an AccountsChartCode column to exist already, because the foreign key below points at
        /// it; against a database without that table the CREATE TABLE fails. The table is created
        /// before the index because CreateIndex needs the table and its column to be in place.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Column names come from the member names of the anonymous object, so SafeCode, Name
            // and the rest become the SQL column names exactly as written. The Audit_ columns hold
            // the owned Audit value of Safe flattened into the same row, one column per owned
            // property, named after the navigation and the property. Name and Arabic_Name become
            // nvarchar(150) NOT NULL, so SQL Server rejects a null name or one of 151 characters.
            migrationBuilder.CreateTable(
                name: "Saves",
                schema: "Acc",
                columns: table => new
                {
                    SafeCode = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(maxLength: 150, nullable: false),
                    Arabic_Name = table.Column<string>(maxLength: 150, nullable: false),
                    AccountsChartCode = table.Column<int>(nullable: false),
                    IsVisible = table.Column<bool>(nullable: false, defaultValue: true),
                    Audit_CreatedBy = table.Column<int>(nullable: true),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModifiedBy = table.Column<int>(nullable: true),
                    Audit_ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    // SafeCode is both the primary key and an identity column. With the seed and
                    // increment of 1 set in its annotation, the first row inserted gets 1 and the
                    // next gets 2. Values taken by failed or rolled-back inserts are not handed
                    // out again, so gaps can appear. Inserts must leave SafeCode out, because SQL
                    // Server refuses an explicit value unless IDENTITY_INSERT is switched on for
                    // the table.
                    table.PrimaryKey("PK_Saves", x => x.SafeCode);
                    // With Restrict, the database refuses to delete an AccountsChart row while any
                    // Saves row still references it; the DELETE fails instead of removing the
                    // safes or clearing their account. AccountsChartCode is NOT NULL, so every
                    // safe has to point at an existing account. Inserting a code that has no
                    // matching row in Acc.AccountsChart fails with a foreign key error.
                    table.ForeignKey(
                        name: "FK_Saves_AccountsChart_AccountsChartCode",
                        column: x => x.AccountsChartCode,
                        principalSchema: "Acc",
                        principalTable: "AccountsChart",
                        principalColumn: "AccountsChartCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // SQL Server does not index foreign key columns on its own. This index supports joins
            // from an account to its safes and the check the server runs when an account delete is
            // tested against the Restrict rule. The index is not unique, so one account may have
            // several safes. Later migrations that drop or rename the index refer to it by this
            // name.
            migrationBuilder.CreateIndex(
                name: "IX_Saves_AccountsChartCode",
                schema: "Acc",
                table: "Saves",
                column: "AccountsChartCode");
        }

        /// <summary>
        /// Reverses Up when the database is rolled back to the previous migration. Dropping the
        /// table also removes its primary key, its foreign key to AccountsChart and
        /// IX_Saves_AccountsChartCode, so no separate DropIndex or DropForeignKey call is needed.
        /// All rows in Acc.Saves are lost, because nothing is copied elsewhere first.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The schema has to be passed along with the name. Without it, the drop would look for
            // a Saves table in the default schema rather than in Acc.
            migrationBuilder.DropTable(
                name: "Saves",
                schema: "Acc");
        }

        /// <summary>
        /// Describes the full model the context has once this migration is applied, not only the
        /// Saves change. The tooling uses it as the starting point when it diffs against the
        /// current context model. Entities are named by string, so this description does not depend
        /// on the CLR classes. The first run of Entity calls sets properties, keys, indexes and
        /// tables. The second run opens BillMaterial again and adds relationships and owned Audit
        /// types, and every principal it names has already been declared in the first run.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // ProductVersion records the EF Core version the model was built with.
            // MaxIdentifierLength 128 is the SQL Server limit on identifier length, and EF
            // shortens the key, index and constraint names it derives so they fit. The
            // ValueGenerationStrategy annotation makes identity columns the model-wide default for
            // generated integer keys, which the key properties below repeat one by one.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // Header rows of a bill of materials in the Inv schema. Each row has a date, an active
            // flag and links to an item card, a unit and a recipe. The foreign keys for those
            // links are declared in the second pass, where all three are required.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
                {
                    // ValueGeneratedOnAdd together with the identity strategy means EF sends no
                    // value for BillMaterialCode on insert. After SaveChanges, EF reads back the
                    // number the server assigned and puts it into the entity.
                    b.Property<int>("BillMaterialCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // The datetime type keeps both date and time, at a coarser precision than
                    // datetime2. This differs from the date columns in the purchase and
                    // stocktaking tables further on, which drop the time of day.
                    b.Property<DateTime>("Date")
                        .HasColumnType("datetime");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    // Quantity is a double stored as SQL float, a binary floating-point type. A
                    // fraction such as 0.1 is held only approximately. The purchase detail tables
                    // further on use decimal(18,2) quantities instead, which store two decimal
                    // places exactly.
                    b.Property<double>("Quantity")
                        .HasColumnType("float");

                    b.Property<int>("RecipeCode")
                        .HasColumnType("int");

                    b.Property<int>("SerialNo")
                        .HasColumnType("int")
                        .HasMaxLength(100);

                    b.HasKey("BillMaterialCode");

                    // The three indexes cover ItemCardCode, ItemUnitCode and RecipeCode, the
                    // columns the second pass turns into required foreign keys. They let the
                    // Restrict checks and the joins from those principals find bill rows without
                    // scanning the table.
                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.HasIndex("RecipeCode");

                    // The second argument is the schema. This entity and the other inventory
                    // tables sit in Inv, apart from the accounting tables in Acc, so SQL written
                    // by hand has to qualify the table name with the right schema.
                    b.ToTable("BillMaterial","Inv");
                });

            // Content lines of a bill of materials. Each row ties one BillMaterial to an item
            // card, a unit and a quantity. The second pass gives this entity only relationships
            // and no owned Audit type, so its table has no Audit_ columns.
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

                    // The key is a plain identity, so the same item card and unit can appear on
                    // one bill more than once. Nothing in this model enforces uniqueness across
                    // BillMaterialCode, ItemCardCode and ItemUnitCode.
                    b.HasKey("BillMaterialItemContentCode");

                    b.HasIndex("BillMaterialCode");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.ToTable("BillMaterialItemContent","Inv");
                });

            // Branch master data, mapped to Inv.FinancialBranches. The English name, the Arabic
            // name and BranchSerial are all NOT NULL. BranchSerial has no index in this model, so
            // the database does not keep serials unique.
            modelBuilder.Entity("DAL.ERP.Entities.FinancialBranch", b =>
                {
                    b.Property<int>("FinancialBranchCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // IsRequired makes the column NOT NULL. HasColumnType fixes the SQL type at
                    // nvarchar(250), and HasMaxLength records the same limit in the model. A
                    // longer value is refused by SQL Server with a truncation error rather than
                    // being cut short.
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

                    b.ToTable("FinancialBranches","Inv");
                });

            // The chart of accounts in Acc, and the principal that the new Saves table points at.
            // It forms a tree through ParentId. The second pass also links each account to an
            // optional cost center chart and to a required cost center status and follow list, all
            // of which are indexed here.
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

                    // A nullable int, so an account may have no cost center chart. The
                    // relationship declared for it in the second pass has no IsRequired, which
                    // keeps it optional.
                    b.Property<int?>("CostCenterChartCode")
                        .HasColumnType("int");

                    b.Property<int>("CostCenterStatusCode")
                        .HasColumnType("int");

                    b.Property<int>("FollowListCode")
                        .HasColumnType("int");

                    // IsMain is generated on add and has a database default of true. When an
                    // insert carries the CLR default false, EF leaves the column out and SQL
                    // Server stores true. Storing false on a new account therefore needs a later
                    // update, or a change to this mapping.
                    b.Property<bool>("IsMain")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(true);

                    // Unlike IsMain, this flag has no database default, so EF writes whatever the
                    // entity holds, false included.
                    b.Property<bool>("IsVisible")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(150)")
                        .HasMaxLength(150);

                    // A null ParentId marks a root account. A non-null value has to name an
                    // existing AccountsChartCode, because the self-referencing relationship in the
                    // second pass turns this column into a foreign key to the same table.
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

                    // SerialNo is unique across the whole table, so saving two accounts with the
                    // same SerialNo fails. The column is NOT NULL, so the index needs no filter
                    // for NULL values, unlike the serial indexes on ItemCard, Store and Supplier.
                    b.HasIndex("SerialNo")
                        .IsUnique();

                    // The account table lives in Acc, the same schema as Saves. The foreign key in
                    // Up names principalSchema Acc and principalTable AccountsChart to match this
                    // mapping.
                    b.ToTable("AccountsChart","Acc");
                });

            // A tree of cost centers in Acc, built the same way as the accounts. It has a nullable
            // ParentId pointing back at this table, a unique NOT NULL SerialNo and an IsMain flag
            // that defaults to true in the database.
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

                    // The same rule applies as for AccountsChart.IsMain: a new row whose IsMain is
                    // false in the entity has the column left out of the insert, and ends up
                    // stored as true.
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

                    b.HasIndex("SerialNo")
                        .IsUnique();

                    b.ToTable("CostCenterChart","Acc");
                });

            // A lookup table of cost center statuses, holding only names. AccountsChart refers to
            // it through a required, restricted foreign key, so a status cannot be deleted while
            // any account uses it.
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

                    b.ToTable("CostCenterStatus","Acc");
                });

            // A lookup table with names and a PostToNextYear bit. AccountsChart rows refer to it
            // through the required FollowListCode, so deleting a follow list in use fails.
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

                    b.ToTable("FollowList","Acc");
                });

            // Journal definitions in Acc. SerialNo is NOT NULL here but has no index, so unlike on
            // AccountsChart and CostCenterChart, the database allows duplicate journal serials.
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

                    b.ToTable("Journal","Acc");
                });

            // The entity behind the Saves table that Up creates. Its properties here must line up
            // with the columns of Up one for one, because the next migration is diffed from this
            // description. AccountsChartCode is the required account link, and the Audit_ columns
            // come from the owned type added in the second pass.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.Safe", b =>
                {
                    b.Property<int>("SafeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("AccountsChartCode")
                        .HasColumnType("int");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(150)")
                        .HasMaxLength(150);

                    // Generated on add with a default of true, matching defaultValue: true in Up.
                    // A safe inserted with IsVisible set to false in the entity has the column
                    // left out of the insert, and the database stores true.
                    b.Property<bool>("IsVisible")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(true);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(150)")
                        .HasMaxLength(150);

                    b.HasKey("SafeCode");

                    // This index corresponds to IX_Saves_AccountsChartCode in Up, the index that
                    // the Restrict check and the account-to-safes joins use.
                    b.HasIndex("AccountsChartCode");

                    // The entity is named Safe but the table is Saves, so queries against Safe
                    // read from Acc.Saves. The plural name is also the one the WithMany call in
                    // the second pass uses for the collection on AccountsChart.
                    b.ToTable("Saves","Acc");
                });

            // Tax types in Acc, holding names and a rate. The Audit owned type is added in the
            // second pass.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.TaxesType", b =>
                {
                    b.Property<int>("TaxesTypeCode")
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

                    // A C# float maps to SQL real, a 4-byte type that keeps about seven
                    // significant digits. A value like 14.5 is stored exactly, but many decimal
                    // fractions such as 0.1 are not.
                    b.Property<float>("TaxValue")
                        .HasColumnType("real");

                    b.HasKey("TaxesTypeCode");

                    b.ToTable("TaxesType","Acc");
                });

            // Item cards in Inv. Each card has required names and descriptions in two languages
            // and several optional numeric settings. It is linked to four required lookups:
            // category, group, type and nature. The optional ItemCardSerial is unique among the
            // cards that have one.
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

                    // The limits and periods on this card are nullable floats, so a card can be
                    // stored without any of them. Code reading a card has to handle null in each
                    // of these values.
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

                    b.Property<bool>("HaveExpireDate")
                        .HasColumnType("bit");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    // ItemCardSerial is not marked required, so it can be null. It has a bounded
                    // length rather than nvarchar(max), because SQL Server cannot use an
                    // nvarchar(max) column as an index key, and the unique index below needs it.
                    b.Property<string>("ItemCardSerial")
                        .HasColumnType("nvarchar(450)");

                    b.Property<int>("ItemCategoryCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemGroupCode")
                        .HasColumnType("int");

                    // ItemImage is nvarchar(max) with no length limit, so a whole image string
                    // fits in the row. Such a column cannot be part of an index.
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

                    // The filter keeps NULL serials out of the unique index. Any number of cards
                    // may have no serial, while a second card with the same non-null serial is
                    // rejected. Without the filter, SQL Server would treat a second NULL as a
                    // duplicate.
                    b.HasIndex("ItemCardSerial")
                        .IsUnique()
                        .HasFilter("[ItemCardSerial] IS NOT NULL");

                    // These four indexes back the required foreign keys declared in the second
                    // pass. Each principal's Restrict check on delete can then find the cards that
                    // use it.
                    b.HasIndex("ItemCategoryCode");

                    b.HasIndex("ItemGroupCode");

                    b.HasIndex("ItemTypeCode");

                    b.HasIndex("NatureItemCode");

                    b.ToTable("ItemCard","Inv");
                });

            // Pairs an item card with an alternative card. In this model only ItemCardCode has an
            // index and a relationship. AlternativeItemCardCode is a plain int column that the
            // database does not check against ItemCard.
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

                    b.ToTable("ItemCardAlternative","Inv");
                });

            // The units an item card can be handled in, with a conversion factor, a default flag
            // and purchase and sale prices, all stored as floats.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnit", b =>
                {
                    b.Property<int>("ItemCardUnitCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<double>("Factor")
                        .HasColumnType("float");

                    // IsDefault is a plain bit with no unique or filtered index, so the database
                    // does not limit a card to one default unit. Any such rule has to be kept by
                    // the code that writes these rows.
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

                    b.ToTable("ItemCardUnit","Inv");
                });

            // Barcodes for an item card and unit. The key is named with Id rather than Code,
            // unlike the other entities here. BarCode is required but nvarchar(max), so it cannot
            // be an index key, and the database does not enforce unique barcodes.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnitBarCode", b =>
                {
                    b.Property<int>("ItemCardUnitBarCodeId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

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

                    b.ToTable("ItemCardUnitBarCode","Inv");
                });

            // A lookup table of item categories with required names. ItemCard refers to it through
            // a required ItemCategoryCode with Restrict.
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

                    b.ToTable("ItemCategory","Inv");
                });

            // Item groups with a nullable ParentId. In this model ParentId has no index and no
            // relationship, so the database does not check that it names an existing group.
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

                    b.ToTable("ItemGroup","Inv");
                });

            // Item types are laid out like item groups: required names and a nullable ParentId
            // that has no relationship or index in this model.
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

                    b.ToTable("ItemType","Inv");
                });

            // A lookup table of units. Bill, barcode, card-unit, purchase, stocktaking and store
            // transaction rows all refer to it with Restrict, so a unit cannot be deleted while
            // any of them use it.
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

                    b.ToTable("ItemUnit","Inv");
                });

            // A lookup table of item natures. ItemCard's NatureItemCode is a required foreign key
            // to it.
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

                    b.ToTable("NatureItem","Inv");
                });

            // Purchase orders in Inv. Each order has a required supplier, order and shipment
            // dates, free-text notes and status fields. ConslidatedPurchasesRequestCode and
            // PurchasesQuotationCode are nullable ints with no relationship or index in this
            // model.
            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesOrder", b =>
                {
                    b.Property<int>("PurchasesOrderCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int?>("ConslidatedPurchasesRequestCode")
                        .HasColumnType("int");

                    b.Property<string>("Notes")
                        .HasColumnType("nvarchar(max)");

                    // The date type stores only the calendar day. Any time part of the DateTime is
                    // dropped on write and comes back as midnight.
                    b.Property<DateTime>("PurchasesOrderDate")
                        .HasColumnType("date");

                    b.Property<int?>("PurchasesQuotationCode")
                        .HasColumnType("int");

                    b.Property<DateTime>("ShipmentDate")
                        .HasColumnType("date");

                    // A byte stored as tinyint, so status values range from 0 to 255. The meaning
                    // of each value is not defined in this model.
                    b.Property<byte>("Status")
                        .HasColumnType("tinyint");

                    b.Property<int?>("StatusBy")
                        .HasColumnType("int");

                    b.Property<string>("StatusComment")
                        .HasColumnType("nvarchar(500)")
                        .HasMaxLength(500);

                    // StatusDate, StatusBy and StatusComment are all nullable or optional, so an
                    // order can be stored before any status change has been recorded.
                    b.Property<DateTime?>("StatusDate")
                        .HasColumnType("datetime");

                    b.Property<int>("SupplierCode")
                        .HasColumnType("int");

                    b.HasKey("PurchasesOrderCode");

                    b.HasIndex("SupplierCode");

                    b.ToTable("PurchasesOrders","Inv");
                });

            // Lines of a purchase order. Each line has a required order, item card and unit, with
            // quantities and prices stored as decimal, and line-level status fields like the order
            // header.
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

                    // decimal(18,2) holds up to 18 digits with 2 after the point. For example,
                    // 12.345 is stored as 12.35, and any value of 10^16 or more overflows and
                    // fails the insert.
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

                    // TotalPrice is stored in its own column, not computed by the database.
                    // Keeping it equal to Quantity times UnitPrice is up to the code that writes
                    // the row.
                    b.Property<decimal>("TotalPrice")
                        .HasColumnType("decimal(18,2)");

                    b.Property<decimal>("UnitPrice")
                        .HasColumnType("decimal(18,2)");

                    b.HasKey("PurchasesOrderDetailCode");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.HasIndex("PurchasesOrderCode");

                    b.ToTable("PurchasesOrderDetails","Inv");
                });

            // Supplier quotations, with a required supplier and order and shipment dates. Unlike
            // on PurchasesOrder, ConslidatedPurchasesRequestCode is a non-null int here, so every
            // quotation row carries a value, although no relationship checks it.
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

                    b.ToTable("PurchasesQuotations","Inv");
                });

            // Lines of a quotation, with the same decimal(18,2) quantity and price columns as
            // order lines. Each line requires a quotation, an item card and a unit.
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

                    b.ToTable("PurchasesQuotationDetails","Inv");
                });

            // Recipes with required names. BillMaterial rows point at a recipe through the
            // required RecipeCode, so a recipe cannot be deleted while a bill uses it.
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

                    b.ToTable("Recipe","Inv");
                });

            // ToTable is given no schema here, so the table maps to the model's default schema
            // rather than to Acc or Inv. No string column is marked required, and the key is the
            // only index.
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

                    // SecurityGroupCode and the other code columns on this entity are plain ints
                    // with no relationships in this model. StoreUserPrivilege and
                    // TransactionTypeUserPrivilege hold a SecurityUserCode, but no foreign key to
                    // this table is declared.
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

                    b.ToTable("SecurityUser");
                });

            // Counted lines of a stocktaking. Book balance, actual balance and their difference
            // are each stored as floats. Difference is a stored column, so it stays in step with
            // the two balances only as far as the writing code keeps it so.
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

                    b.Property<double>("Difference")
                        .HasColumnType("float");

                    b.Property<DateTime?>("ExpireDate")
                        .HasColumnType("date");

                    // The foreign key columns are ItemCode and UnitCode rather than ItemCardCode
                    // and ItemUnitCode. For that reason the second pass names them explicitly with
                    // HasForeignKey for the Item and Unit navigations.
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

                    b.ToTable("StocktakingDetail","Inv");
                });

            // The header of a stocktaking: a date and a required store. Its audit part is the
            // Creation owned type, not CreateModify, so the table gets creation columns but no
            // modification columns.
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

                    b.ToTable("StocktakingMaster","Inv");
                });

            // Stores in Inv. Each store has required names, optional addresses, an optional
            // financial branch and a unique serial that may be null. AccountCode, CostCenterCode
            // and ParentId are plain int columns with no relationships in this model, and
            // CostCenterCode is NOT NULL.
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

                    b.Property<string>("StoreSerial")
                        .HasColumnType("nvarchar(450)");

                    b.HasKey("StoreCode");

                    b.HasIndex("FinancialBranchCode");

                    // The filter works the same way as on ItemCard: stores without a serial are
                    // left out of the index, while two stores with the same serial are rejected.
                    b.HasIndex("StoreSerial")
                        .IsUnique()
                        .HasFilter("[StoreSerial] IS NOT NULL");

                    b.ToTable("Store","Inv");
                });

            // Weighted average cost per item, store and moment. The table has no identity column,
            // because the key is made of the three business columns below.
            modelBuilder.Entity("DAL.ERP.Entities.StoreItemWeightedAverageCost", b =>
                {
                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("StoreCode")
                        .HasColumnType("int");

                    // datetime2 has a wider range and finer precision than the datetime columns
                    // elsewhere. Because TransactionDate is part of the key, two entries for the
                    // same item and store must differ in it, even if only by a fraction of a
                    // second.
                    b.Property<DateTime>("TransactionDate")
                        .HasColumnType("datetime2");

                    b.Property<double>("WeightedAverageCost")
                        .HasColumnType("float");

                    // The composite key makes one row per item card, store and transaction date,
                    // so a second row with all three the same is rejected. ItemCardCode leads the
                    // key, which lets lookups by item use the primary key index.
                    b.HasKey("ItemCardCode", "StoreCode", "TransactionDate");

                    // StoreCode is the second column of the key, so the primary key index cannot
                    // serve a search by store alone. This separate index backs the store foreign
                    // key. ItemCardCode needs no index of its own.
                    b.HasIndex("StoreCode");

                    b.ToTable("StoreItemWeightedAverageCost","Inv");
                });

            // Lines of a store transaction. Each line has a required master, store, item and unit,
            // a float quantity and unit price, an optional expiry date and line-level status
            // fields. Indicator is a plain int whose values are not defined in this model.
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

                    b.ToTable("StoreTransactionDetail","Inv");
                });

            // The header of a store transaction. It has a required store and transaction type, and
            // optional links to a purchase order, a stocktaking and a supplier. AccountCode,
            // CostCenterCode and MasterRequestCode are plain nullable ints with no relationships
            // here.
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

                    // StoreTransactionMasterSerial is a required int but has no index, so the
                    // database does not stop two transactions from sharing a serial.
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

                    b.HasIndex("PurchasesOrderCode");

                    b.HasIndex("StocktakingMasterCode");

                    b.HasIndex("SupplierCode");

                    b.HasIndex("TransactionStoreCode");

                    b.HasIndex("TransactionTypeCode");

                    b.ToTable("StoreTransactionMaster","Inv");
                });

            // Grants a security user access to a store. Only StoreCode is a foreign key, and the
            // audit part is the Creation owned type, so the table has no modification columns.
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

                    b.ToTable("StoreUserPrivilege","Inv");
                });

            // Suppliers in Inv. Each supplier has a required group, required names, an active
            // flag, tax identifiers and an optional serial that is unique when present.
            // AccountNoCode is a nullable int with no relationship in this model.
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

                    b.Property<string>("SupplierSerial")
                        .HasColumnType("nvarchar(450)");

                    b.Property<string>("TaxFileNo")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("TaxIdNo")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("SupplierCode");

                    b.HasIndex("SupplierGroupCode");

                    // This filtered unique index follows the same rule as the ItemCard and Store
                    // serials: NULL serials are allowed without limit, while two suppliers with
                    // the same serial are rejected.
                    b.HasIndex("SupplierSerial")
                        .IsUnique()
                        .HasFilter("[SupplierSerial] IS NOT NULL");

                    b.ToTable("Supplier","Inv");
                });

            // Contact people of a supplier. PersonName and Phone1 are NOT NULL, while the other
            // contact fields are optional. All of them are nvarchar(max), so none can be indexed.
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

                    b.ToTable("SupplierContactData","Inv");
                });

            // Supplier groups with required names and an optional AccountCode that has no
            // relationship in this model. Supplier refers to a group through a required foreign
            // key with Restrict.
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

                    b.ToTable("SupplierGroup","Inv");
                });

            // Journal lines derived from store transactions. AccountCode and CostCenterCode are
            // strings of up to 50 characters here, unlike the int codes used elsewhere. The link
            // to StoreTransactionMaster is nullable, so a line can exist without a source
            // transaction.
            modelBuilder.Entity("DAL.ERP.Entities.SyncJournal", b =>
                {
                    b.Property<int>("SyncJournalCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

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

                    // The database default is false, which is also the CLR default. Whether EF
                    // sends the value or leaves the column out, a new row whose flag is false ends
                    // up stored as false. This differs from the true defaults on the IsMain and
                    // IsVisible columns.
                    b.Property<bool>("IsSynced")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    // LineType allows at most one character. A longer value is refused by SQL
                    // Server rather than being cut short.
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

                    b.ToTable("SyncJournals","Inv");
                });

            // Menu entries. Like SecurityUser, the table has no schema argument and maps to the
            // default schema. ParentID is a nullable int with no relationship or index in this
            // model.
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

            // Transaction types in Inv, with required names, an optional color and byte-sized
            // IndicatorType and ShownPrice values. StoreTransactionMaster and
            // TransactionTypeUserPrivilege rows refer to a type with Restrict.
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

                    b.ToTable("TransactionType","Inv");
                });

            // Per-user edit and price-view rights for a transaction type. Only TransactionTypeCode
            // has a relationship and an index; SecurityUserCode is not linked to SecurityUser in
            // this model.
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

                    b.ToTable("TransactionTypeUserPrivilege","Inv");
                });

            // The second pass starts here. The same entity names are opened again, and EF merges
            // these settings into the entity types declared above. The three required links on
            // BillMaterial use Restrict, so an item card, unit or recipe cannot be deleted while a
            // bill of materials still refers to it.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
                {
                    // HasOne names the reference navigation on BillMaterial, and WithMany names
                    // the collection on ItemCard. IsRequired makes the relationship mandatory,
                    // matching the non-null ItemCardCode column, so a bill without an item card
                    // cannot be saved.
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

                    // OwnsOne maps the CreateModify value held in the Audit property into the
                    // owner's own table, so a bill row carries its audit fields as Audit_ columns.
                    // The owned type has no table of its own and no separate row.
                    b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                        {
                            // The owned type's key is the owner's key, mapped to the same column.
                            // That is why it carries the same identity annotation, even though no
                            // second identity column is created.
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

                            // WithOwner uses that shared key as the foreign key back to the owner.
                            // This makes the link one-to-one: an Audit value always belongs to
                            // exactly one bill and is read and written with it.
                            b1.WithOwner()
                                .HasForeignKey("BillMaterialCode");
                        });
                });

            // Content lines need an existing bill, item card and unit. With Restrict on all three,
            // deleting a bill fails while any of its content lines remain, so those lines have to
            // be removed first.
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

            // FinancialBranch gets only its Audit owned type here. Its link to stores is declared
            // from the Store side further on.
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

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountsChart", b =>
                {
                    // The cost center link on an account is optional: there is no IsRequired, and
                    // the column is nullable. Restrict still blocks deleting a cost center chart
                    // entry that accounts point at.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.CostCenterChart", "CostCenterChartNavigation")
                        .WithMany("AccountsChartNavigation")
                        .HasForeignKey("CostCenterChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    // CostCenterStatus and FollowList are required for every account and use
                    // Restrict. Deleting a status or follow list fails while any account uses it.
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

                    // A self-reference: ParentId points at another account, and the
                    // AccountsChartNavigation collection on AccountsChart lists its children.
                    // There is no OnDelete and no IsRequired, so EF's default for optional
                    // relationships applies: it clears ParentId on tracked children in memory and
                    // adds no cascade to the database constraint.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "ParentNavigation")
                        .WithMany("AccountsChartNavigation")
                        .HasForeignKey("ParentId");

                    // The audit columns of AccountsChart live in the same Acc.AccountsChart table
                    // as the account itself. The table name given here matches the owner's
                    // mapping, so no second table is created.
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
                    // Cost center charts nest the same way as accounts: an optional ParentId with
                    // no delete behavior given, and children reachable through
                    // CostCenterChartNavigation.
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

            // CostCenterStatus only receives its Audit owned type here. Its tie to AccountsChart
            // is declared from the account side.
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

            // FollowList only receives its Audit owned type here. Accounts point at it from their
            // own configuration.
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

            // Journal only receives its Audit owned type here. No relationship to other entities
            // is declared for it.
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

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.Safe", b =>
                {
                    // The required link from a safe to its account. WithMany("Saves") gives
                    // AccountsChart a collection of its safes. AccountsChartCode is the foreign
                    // key, backed by the index declared in the first pass and created in Up.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountsChart")
                        .WithMany("Saves")
                        .HasForeignKey("AccountsChartCode")
                        .IsRequired();

                    // These owned properties are what produce the four Audit_ columns in Up.
                    // Adding or renaming a property of CreateModify would change those columns in
                    // the next migration for Saves and for every other entity that owns it.
                    b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("SafeCode")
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

                            b1.HasKey("SafeCode");

                            // The audit part maps to Saves, the owner's table, which is why Up
                            // creates its columns inside Saves and not in a separate table.
                            b1.ToTable("Saves");

                            b1.WithOwner()
                                .HasForeignKey("SafeCode");
                        });
                });

            // TaxesType only receives its Audit owned type here. No other entity refers to it in
            // this model.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.TaxesType", b =>
                {
                    b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("TaxesTypeCode")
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

                            b1.HasKey("TaxesTypeCode");

                            b1.ToTable("TaxesType");

                            b1.WithOwner()
                                .HasForeignKey("TaxesTypeCode");
                        });
                });

            modelBuilder.Entity("DAL.ERP.Entities.ItemCard", b =>
                {
                    // The four classification links of an item card are all required and
                    // restricted. A category, group, type or nature cannot be deleted while any
                    // card uses it.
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

            modelBuilder.Entity("DAL.ERP.Entities.ItemCardAlternative", b =>
                {
                    // An alternative row needs an existing item card. Restrict blocks deleting a
                    // card that still has alternative rows pointing at it through ItemCardCode.
                    b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                        .WithMany("ItemCardAlternative")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnit", b =>
                {
                    // A card-unit row needs both its card and its unit. Restrict on both sides
                    // means the row has to be removed before either principal can be deleted.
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

            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnitBarCode", b =>
                {
                    // Barcodes are tied to a card and a unit separately, with two independent
                    // foreign keys. The database does not check that the pair also appears in
                    // ItemCardUnit.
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

            // ItemCategory only receives its Audit owned type here. Cards refer to it from their
            // own configuration.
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

            // ItemGroup only receives its Audit owned type here. Its ParentId stays unlinked in
            // this model.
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

            // ItemType only receives its Audit owned type here. Like ItemGroup, its ParentId has
            // no relationship.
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

            // ItemUnit only receives its Audit owned type here. The many links to it are declared
            // from the dependent entities.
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

            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesOrder", b =>
                {
                    // A purchase order must have a supplier. Restrict blocks deleting a supplier
                    // that still has orders, so orders have to be removed or moved to another
                    // supplier first.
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
                    // Order lines require an item card, a unit and their order. Because deleting
                    // an order is restricted, its lines must be deleted before the order itself.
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
                    // Quotations follow the same rule as orders: a required supplier, and a
                    // supplier with quotations cannot be deleted.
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

            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesQuotationDetail", b =>
                {
                    // Quotation lines require an item card, a unit and their quotation, all with
                    // Restrict. Lines have to go before their quotation can be deleted.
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

            modelBuilder.Entity("DAL.ERP.Entities.StocktakingDetail", b =>
                {
                    // The navigations are named Item and Unit, while the foreign key columns are
                    // ItemCode and UnitCode. Because these names do not follow the usual pattern,
                    // the key columns are named explicitly in each HasForeignKey call.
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
                    // A stocktaking belongs to one required store. Restrict blocks deleting a
                    // store that has stocktakings.
                    b.HasOne("DAL.ERP.Entities.Store", "Store")
                        .WithMany("StocktakingMasters")
                        .HasForeignKey("StoreCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Creation has only CreatedBy and CreationDate. The StocktakingMaster table
                    // therefore gets Audit_CreatedBy and Audit_CreationDate, but no
                    // Audit_ModifiedBy or Audit_ModificationDate.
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
                    // A store's financial branch is optional: the column is nullable and there is
                    // no IsRequired. Restrict still blocks deleting a branch that stores refer to.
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

            modelBuilder.Entity("DAL.ERP.Entities.StoreItemWeightedAverageCost", b =>
                {
                    // ItemCardCode and StoreCode are both part of the composite key and required
                    // foreign keys. A cost row can therefore never outlive its item or store, and
                    // neither can be deleted while cost rows exist for it.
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

            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionDetail", b =>
                {
                    // Transaction lines require their item, store, master and unit, all with
                    // Restrict. A master can be deleted only after all of its lines are gone.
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

            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionMaster", b =>
                {
                    // The purchase order, stocktaking and supplier links are optional, because
                    // their columns are nullable. Each still blocks deleting the referenced row
                    // while transactions point at it.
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

                    // The store and transaction type are required. The navigation is named
                    // TransactionStore, and its foreign key column is TransactionStoreCode.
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
                    // A privilege row requires its store, so deleting a store fails while user
                    // privileges for it remain.
                    b.HasOne("DAL.ERP.Entities.Store", "Store")
                        .WithMany("StoreUserPrivileges")
                        .HasForeignKey("StoreCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // StoreUserPrivilege uses the creation-only owned type, like
                    // StocktakingMaster, so its table has no modification audit columns.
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
                    // A supplier must belong to a group. With Restrict, a group that still has
                    // suppliers cannot be deleted.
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
                    // Contact rows require their supplier. Contacts have to be removed before the
                    // supplier can be deleted.
                    b.HasOne("DAL.ERP.Entities.Supplier", "Supplier")
                        .WithMany("SupplierContactData")
                        .HasForeignKey("SupplierCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            // SupplierGroup only receives its Audit owned type here. Suppliers point at it from
            // their own configuration.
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
                    // The optional link from a journal line to its source transaction. Journal
                    // lines with a null StoreTransactionMasterCode are allowed. Restrict blocks
                    // deleting a transaction that journal lines still reference.
                    b.HasOne("DAL.ERP.Entities.StoreTransactionMaster", "StoreTransactionMaster")
                        .WithMany("SyncJournals")
                        .HasForeignKey("StoreTransactionMasterCode")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            // TransactionType only receives its Audit owned type here. Its dependents declare
            // their links from their own side.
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
                    // A privilege row requires its transaction type, so types with privilege rows
                    // cannot be deleted until those rows are removed.
                    b.HasOne("DAL.ERP.Entities.TransactionType", "TransactionType")
                        .WithMany("TransactionTypeUserPrivileges")
                        .HasForeignKey("TransactionTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Unlike StoreUserPrivilege, this privilege entity owns the full CreateModify
                    // type, so its table also carries modification audit columns.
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
