/*
 * Adds a nullable Color column to Inv.TransactionType, fills it for the rows with
 * TransactionTypeCode 1 to 5, and records the whole Inventory model as it stands afterwards. Up
 * makes the schema change first and then runs a raw SQL script, because the UPDATE statements need
 * the column to exist. Down drops the column, and every value written here goes with it.
 * BuildTargetModel describes every entity, key, index, relationship and owned audit block in the
 * Inv schema, and EF Core compares the next migration against that model. The column name, schema,
 * table and length of 50 must match in all three methods.
 */
using System;
using System.Text;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Metadata;
using DAL.ERP.ApplicationContext;

namespace Migrations.ERP.Migrations
{
    /// <summary>
    /// The DbContext attribute ties this migration to InventoryContext, so the tooling applies it
    /// only to that context. EF Core sorts migrations by the identifier string in the Migration
    /// attribute and applies them in that order. Changing the identifier changes where this
    /// migration runs and makes a database that already ran it look as if it had not.
    /// </summary>
    [DbContext(typeof(InventoryContext))]
    [Migration("20201004145418_AddColorToTransactionType")]
    public class AddColorToTransactionType : Migration
    {
        /// <summary>
        /// Runs in two steps whose order matters. AddColumn creates the Color column, and the SQL
        /// script then writes values into it. If the script ran first, every UPDATE would fail with
        /// an invalid column name and the migration would stop.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable with no default, so existing TransactionType rows get NULL
            // until the script below sets them. Rows with other codes, and rows added later
            // without a color, keep NULL. maxLength 50 becomes nvarchar(50) on SQL Server, which
            // matches the Color property in BuildTargetModel.
            migrationBuilder.AddColumn<string>(
                name: "Color",
                schema: "Inv",
                table: "TransactionType",
                maxLength: 50,
                nullable: true);

            // Collects the UPDATE statements into one text block, so the migration issues a single
            // Sql operation instead of one per row.
            StringBuilder sqlBuilder = new StringBuilder();
            // Each statement targets exactly one TransactionTypeCode value, 1 through 5. If a row
            // with that code does not exist, the UPDATE affects zero rows and raises no error, so
            // the color is simply missing. Every value is seven characters, well inside the
            // 50-character limit of the column.
            sqlBuilder.AppendLine("update [Inv].[TransactionType] set Color='#19761c' where TransactionTypeCode=1");
            sqlBuilder.AppendLine("update [Inv].[TransactionType] set Color='#428BCA' where TransactionTypeCode=2");
            sqlBuilder.AppendLine("update [Inv].[TransactionType] set Color='#d91229' where TransactionTypeCode=3");
            sqlBuilder.AppendLine("update [Inv].[TransactionType] set Color='#dfed16' where TransactionTypeCode=4");
            sqlBuilder.AppendLine("update [Inv].[TransactionType] set Color='#c9c2c2' where TransactionTypeCode=5");
            // EF Core's SQL Server migrations split Sql text on lines that hold only GO and send
            // each part as a separate batch. Here it closes the one batch of updates, and GO
            // itself is never sent to the server.
            sqlBuilder.AppendLine("GO");
            // Hands the collected script to the migration pipeline. It runs after the AddColumn
            // operation above because operations run in the order they were added.
            migrationBuilder.Sql(sqlBuilder.ToString());
        }

        /// <summary>
        /// Undoes Up by dropping the Color column alone. The values set by the UPDATE statements
        /// are stored only in that column, so nothing else needs to be reverted. Any colors set
        /// after this migration are lost as well.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Schema and table must match those in Up exactly, or the drop targets a different or
            // missing table and fails.
            migrationBuilder.DropColumn(
                name: "Color",
                schema: "Inv",
                table: "TransactionType");
        }

        /// <summary>
        /// Describes the complete model as it is after Up has run. EF Core uses it as the starting
        /// point when it computes the next migration, so an entry here that disagrees with the real
        /// mapping makes the next migration add or drop things it should not. Entities are declared
        /// first with their properties, keys, indexes and tables, and a second pass adds
        /// relationships and owned types.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Sets model-wide defaults. An identifier limit of 128 matches SQL Server's limit on
            // object names, and IdentityColumn makes integer keys marked ValueGeneratedOnAdd use
            // IDENTITY columns unless a property says otherwise.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // A bill-of-material line that links an item card, a unit and a recipe with a
            // quantity. The three foreign keys are plain int columns here, and their constraints
            // are added in the relationship pass further down.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
                {
                    // This key pattern repeats for most entities: an int key that the database
                    // fills from an IDENTITY column on insert. Code that inserts a row must leave
                    // the key unset and read the generated value back afterwards.
                    b.Property<int>("BillMaterialCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // The SQL type datetime stores less precision and a narrower date range than
                    // datetime2, so values written from .NET can be rounded when saved.
                    b.Property<DateTime>("Date")
                        .HasColumnType("datetime");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    b.Property<double>("Quantity")
                        .HasColumnType("float");

                    b.Property<int>("RecipeCode")
                        .HasColumnType("int");

                    // SerialNo is an int column. The type in HasColumnType is what decides the SQL
                    // type of this column.
                    b.Property<int>("SerialNo")
                        .HasColumnType("int")
                        .HasMaxLength(100);

                    // Each foreign-key column gets its own non-unique index, so finding the lines
                    // for one item card, unit or recipe does not scan the table.
                    b.HasKey("BillMaterialCode");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.HasIndex("RecipeCode");

                    b.ToTable("BillMaterial", "Inv");
                });

            // A content line of a bill of material: the item card, unit and quantity that belong
            // to one BillMaterial row through BillMaterialCode.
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

                    // The key and the three indexes follow the same pattern as BillMaterial: an
                    // identity key plus one index for each foreign-key column.
                    b.HasKey("BillMaterialItemContentCode");

                    b.HasIndex("BillMaterialCode");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.ToTable("BillMaterialItemContent", "Inv");
                });

            // The central item table. Most other item tables refer to its key, and it holds
            // required English and Arabic names and descriptions, optional stock limits, an expiry
            // flag and four required lookup codes.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCard", b =>
                {
                    // The key is declared as a nullable int in the CLR model, but as the primary
                    // key the column itself is still NOT NULL and comes from IDENTITY.
                    b.Property<int?>("ItemCardCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // IsRequired makes the column NOT NULL, and HasMaxLength(250) matches the
                    // nvarchar(250) type. Inserting a row without Arabic_Name, DescriptionAr,
                    // DescriptionEn or Name fails in the database.
                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    // The nullable double columns such as DemandLimit, ExpireAlarm, MaximumUnit,
                    // MinimumUnit, OverdraftQuantity and SlackPeriod map to float NULL, so an
                    // unset value stays NULL rather than 0.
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

                    // nvarchar(450) is the longest nvarchar that fits SQL Server's 900-byte limit
                    // on an index key, which this column needs because of the unique index below.
                    b.Property<string>("ItemCardSerial")
                        .HasColumnType("nvarchar(450)");

                    b.Property<int>("ItemCategoryCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemGroupCode")
                        .HasColumnType("int");

                    // ItemImage is nvarchar(max) and has no length limit in the model.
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

                    b.Property<double?>("SlackPeriod")
                        .HasColumnType("float");

                    b.HasKey("ItemCardCode");

                    // The index is unique but filtered to non-null values. Any number of item
                    // cards may have no serial, while two cards with the same non-null serial are
                    // rejected by the database.
                    b.HasIndex("ItemCardSerial")
                        .IsUnique()
                        .HasFilter("[ItemCardSerial] IS NOT NULL");

                    b.HasIndex("ItemCategoryCode");

                    b.HasIndex("ItemGroupCode");

                    b.HasIndex("ItemTypeCode");

                    b.HasIndex("NatureItemCode");

                    b.ToTable("ItemCard", "Inv");
                });

            // Pairs an item card with an alternative item card. Only ItemCardCode has an index
            // and, in the relationship pass, a foreign key; AlternativeItemCardCode is a plain int
            // column in this model.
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

            // Links an item card to a unit, with a conversion factor, a default flag and purchase
            // and sell prices for that unit. Nothing in this model stops two rows for the same
            // item and unit, or several rows marked IsDefault for one item.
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

            // Stores barcodes for an item card and unit pair. Its key is named
            // ItemCardUnitBarCodeId, unlike the ...Code keys used by the other tables.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnitBarCode", b =>
                {
                    b.Property<int>("ItemCardUnitBarCodeId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // BarCode is required but nvarchar(max). A column of that type cannot be an
                    // index key, so the model has no uniqueness rule for barcodes.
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

            // The lookup tables ItemCategory, ItemGroup, ItemType, ItemUnit, NatureItem,
            // SupplierGroup and TransactionType share one shape: an identity key plus required
            // English and Arabic names of up to 250 characters.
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

                    // ParentId is a nullable int with no relationship in this model, so the
                    // database does not check that it points to an existing group.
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

                    // As in ItemGroup, ParentId is a plain nullable int with no foreign key behind
                    // it.
                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    b.HasKey("ItemTypeCode");

                    b.ToTable("ItemType", "Inv");
                });

            // Units of measure, referred to by bills of material, item card units, barcodes and
            // transaction details.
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

            // Its key is the NatureItemCode that every ItemCard row must reference.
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

            // Recipes that BillMaterial rows point to through RecipeCode. As with ItemCard, the
            // key is a nullable CLR int but the column is a NOT NULL identity.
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

            // A store record with required names, optional English and Arabic addresses and a
            // nullable ParentId. Its serial has a filtered unique index like ItemCardSerial.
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

                    // CostCenterCode is a required int with no relationship declared in this
                    // model, so the database does not check its value.
                    b.Property<int>("CostCenterCode")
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

                    // Unique only among non-null serials: many stores may have no serial, but each
                    // non-null StoreSerial may occur once.
                    b.HasIndex("StoreSerial")
                        .IsUnique()
                        .HasFilter("[StoreSerial] IS NOT NULL");

                    b.ToTable("Store", "Inv");
                });

            // Holds one weighted average cost per item, store and transaction date. It has no
            // identity column, so the caller must supply all three key values.
            modelBuilder.Entity("DAL.ERP.Entities.StoreItemWeightedAverageCost", b =>
                {
                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("StoreCode")
                        .HasColumnType("int");

                    // This column is datetime2 while the similar dates elsewhere are date or
                    // datetime. Because it is part of the key, two rows for the same item and
                    // store on the same day are distinct as long as their times differ.
                    b.Property<DateTime>("TransactionDate")
                        .HasColumnType("datetime2");

                    b.Property<double>("WeightedAverageCost")
                        .HasColumnType("float");

                    // The composite key starts with ItemCardCode, so its clustered index already
                    // serves lookups by item. That is why the only separate index is on StoreCode.
                    b.HasKey("ItemCardCode", "StoreCode", "TransactionDate");

                    b.HasIndex("StoreCode");

                    b.ToTable("StoreItemWeightedAverageCost", "Inv");
                });

            // One line of a store transaction: item, unit, store, quantity, cost and price, plus
            // its own approval status fields alongside those of the master row.
            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionDetail", b =>
                {
                    b.Property<int>("StoreTransactionDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<DateTime?>("ExpireDate")
                        .HasColumnType("date");

                    // Indicator is a required int. Its meaning is not defined anywhere in this
                    // model.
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

                    // TransactionStatus is a byte stored as tinyint, so it can hold only 0 to 255.
                    // The status columns after it record who set the status, when, and an optional
                    // comment of up to 500 characters.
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

                    b.Property<double>("UnitCost")
                        .HasColumnType("float");

                    b.Property<double>("UnitPrice")
                        .HasColumnType("float");

                    // Besides the identity key, each of the four foreign-key columns gets its own
                    // index for lookups by item, store, master and unit.
                    b.HasKey("StoreTransactionDetailCode");

                    b.HasIndex("ItemCode");

                    b.HasIndex("StoreCode");

                    b.HasIndex("StoreTransactionMasterCode");

                    b.HasIndex("UnitCode");

                    b.ToTable("StoreTransactionDetail", "Inv");
                });

            // The header of a store transaction. It names the store, the transaction type and an
            // optional supplier, and its detail rows refer to it through
            // StoreTransactionMasterCode.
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

                    // The serial is a required int, but no unique index is declared on it, so the
                    // database allows duplicate serial numbers.
                    b.Property<int>("StoreTransactionMasterSerial")
                        .HasColumnType("int");

                    b.Property<int?>("SupplierCode")
                        .HasColumnType("int");

                    // TransactionDate uses the date type, so any time of day is dropped when it is
                    // saved, unlike the datetime status date below.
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

                    // SupplierCode, TransactionStoreCode and TransactionTypeCode are indexed
                    // because they are the foreign keys added in the relationship pass.
                    // AccountCode and CostCenterCode are not indexed and have no relationship in
                    // this model.
                    b.HasIndex("SupplierCode");

                    b.HasIndex("TransactionStoreCode");

                    b.HasIndex("TransactionTypeCode");

                    b.ToTable("StoreTransactionMaster", "Inv");
                });

            // Grants a user, by SecurityUserCode, access to one store. Only StoreCode is a foreign
            // key; the user code is a plain int with no constraint here.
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

            // A supplier with required names, an active flag, a required supplier group and
            // optional tax numbers. SupplierSerial has the same filtered unique index as the other
            // serial columns.
            modelBuilder.Entity("DAL.ERP.Entities.Supplier", b =>
                {
                    b.Property<int>("SupplierCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // AccountNoCode is a nullable int with no relationship in this model.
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

                    // Allows many suppliers with no serial, but rejects a second supplier with the
                    // same non-null serial.
                    b.HasIndex("SupplierSerial")
                        .IsUnique()
                        .HasFilter("[SupplierSerial] IS NOT NULL");

                    b.ToTable("Supplier", "Inv");
                });

            // Contact people for a supplier. PersonName and Phone1 are required, and the rest are
            // optional nvarchar(max) columns.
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

            // Supplier groups. Every Supplier row must point to one through SupplierGroupCode.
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

            // The table this migration changes. Apart from Color it holds required names, an
            // IsPredefined flag and two tinyint settings.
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

                    // Matches the column added in Up: nullable nvarchar(50). If this entry and the
                    // AddColumn call disagree, the next migration will try to alter the column to
                    // match this model.
                    b.Property<string>("Color")
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    // IndicatorType and ShownPrice are bytes stored as tinyint, so each is limited
                    // to 0 to 255. What their values mean is not defined in this model.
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

            // Per-user rights on one transaction type: whether the user can edit and whether
            // prices are shown. SecurityUserCode has no foreign key here, and nothing stops
            // duplicate user and type pairs.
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

            // From here the model adds relationships and owned types to the entities declared
            // above. Calling Entity again with the same name extends the existing entry instead of
            // creating a second one.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
                {
                    // Every foreign key in this model uses Restrict, so deleting an item card,
                    // unit or recipe that still has bill-of-material rows fails instead of
                    // cascading. IsRequired makes the foreign-key column NOT NULL. Dependents must
                    // be deleted or moved before their principal.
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

                    // The Audit property is an owned CreateModify value. OwnsOne maps its
                    // properties as extra columns in the owner's table, which by default are named
                    // like Audit_CreatedBy, instead of in a table of their own.
                    b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                        {
                            // The owned type has no key of its own. It reuses the owner's key as a
                            // shadow property, which is why the identity annotation appears here
                            // too, and owner and audit values share a single row.
                            b1.Property<int>("BillMaterialCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            // The CLR type is a nullable DateTime, but IsRequired makes the column
                            // NOT NULL, so saving the owner without a creation date fails in the
                            // database. The modification fields stay nullable.
                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("BillMaterialCode");

                            // Names the owner's own table, so the audit columns live in
                            // BillMaterial and are read and written together with the
                            // bill-of-material row.
                            b1.ToTable("BillMaterial");

                            // The owned type's key is also its link back to the owner, which keeps
                            // exactly one audit block per owner row.
                            b1.WithOwner()
                                .HasForeignKey("BillMaterialCode");
                        });
                });

            // All three links use Restrict, so a bill of material, item card or unit cannot be
            // deleted while content lines still point to it.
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

            // Each item card must reference an existing category, group, type and nature item.
            // None of these four lookups can be deleted while an item card uses it.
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

                    // The item card's audit block is stored as extra columns in ItemCard and
                    // shares ItemCardCode as its key, like the one in BillMaterial.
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

            // Only the owning item card is linked. Deleting it is blocked while alternative rows
            // exist.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardAlternative", b =>
                {
                    b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                        .WithMany("ItemCardAlternative")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            // An item card unit needs both an existing item card and an existing unit, and neither
            // can be deleted while such rows remain.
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

            // Barcodes refer to item card and unit separately, not to an ItemCardUnit row, so the
            // database does not check that the item actually uses that unit.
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

            // Only the audit block is added here, since ItemCategory has no outgoing foreign keys.
            // The same holds for ItemGroup, ItemType, ItemUnit, Store, SupplierGroup and
            // TransactionType below.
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

            // ItemGroup's audit block goes into the ItemGroup table, keyed by ItemGroupCode.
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

            // ItemType's audit block shares ItemTypeCode with its owner row.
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

            // ItemUnit's audit block, stored as columns in ItemUnit.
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

            // Store's audit block, stored as columns in Store and keyed by StoreCode.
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

            // Each weighted-cost row must point to an existing item card and store. Both are part
            // of the composite key, so the row cannot outlive either of them, and Restrict blocks
            // their deletion while such rows exist.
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

            // Four required links make every detail row point to an existing item, store, master
            // and unit. Deleting any of these with details attached fails.
            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionDetail", b =>
                {
                    // The navigation is called Item and its foreign key ItemCode, not ItemCard and
                    // ItemCardCode as in the other tables. Queries and includes must use these
                    // names.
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

                    // The unit navigation is called Unit, with UnitCode as its foreign key.
                    b.HasOne("DAL.ERP.Entities.ItemUnit", "Unit")
                        .WithMany("StoreTransactionDetails")
                        .HasForeignKey("UnitCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            // The transaction header links a supplier, a store and a transaction type, and it
            // carries a full create-and-modify audit block.
            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionMaster", b =>
                {
                    // This is the only relationship in the model without IsRequired, so
                    // SupplierCode may be NULL and a transaction can exist with no supplier. When
                    // it is set, the supplier must exist and cannot be deleted while it is in use.
                    b.HasOne("DAL.ERP.Entities.Supplier", "Supplier")
                        .WithMany("StoreTransactionMasters")
                        .HasForeignKey("SupplierCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.Store", "TransactionStore")
                        .WithMany("StoreTransactionMasters")
                        .HasForeignKey("TransactionStoreCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Every transaction header needs an existing TransactionType, whose Color
                    // column is added by this migration. Restrict stops a type from being deleted
                    // while transactions use it.
                    b.HasOne("DAL.ERP.Entities.TransactionType", "TransactionType")
                        .WithMany("StoreTransactionMasters")
                        .HasForeignKey("TransactionTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // The header's audit block lives in StoreTransactionMaster and is keyed by
                    // StoreTransactionMasterCode.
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

            // The privilege must point to an existing store, which cannot be deleted while
            // privileges refer to it.
            modelBuilder.Entity("DAL.ERP.Entities.StoreUserPrivilege", b =>
                {
                    b.HasOne("DAL.ERP.Entities.Store", "Store")
                        .WithMany("StoreUserPrivileges")
                        .HasForeignKey("StoreCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // The audit type here is Creation, not CreateModify, so privilege rows record
                    // only who created them and when, with no modification columns.
                    b.OwnsOne("DAL.ERP.Entities.Creation", "Audit", b1 =>
                        {
                            b1.Property<int>("StoreUserPrivilegeCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            // As elsewhere, the creation date is required even though its CLR type
                            // is nullable.
                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.HasKey("StoreUserPrivilegeCode");

                            b1.ToTable("StoreUserPrivilege");

                            b1.WithOwner()
                                .HasForeignKey("StoreUserPrivilegeCode");
                        });
                });

            // Every supplier belongs to an existing supplier group, and a group with suppliers
            // cannot be deleted.
            modelBuilder.Entity("DAL.ERP.Entities.Supplier", b =>
                {
                    b.HasOne("DAL.ERP.Entities.SupplierGroup", "SupplierGroup")
                        .WithMany("Supplier")
                        .HasForeignKey("SupplierGroupCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // The supplier's audit block is stored as columns in Supplier and keyed by
                    // SupplierCode.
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

            // Contacts need an existing supplier, and a supplier with contacts cannot be deleted
            // until they are removed.
            modelBuilder.Entity("DAL.ERP.Entities.SupplierContactData", b =>
                {
                    b.HasOne("DAL.ERP.Entities.Supplier", "Supplier")
                        .WithMany("SupplierContactData")
                        .HasForeignKey("SupplierCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            // SupplierGroup's audit block, stored as columns in SupplierGroup.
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

            // TransactionType gets its audit columns here, in the same table that now also holds
            // Color.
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

            // Each user privilege must point to an existing transaction type, which cannot be
            // deleted while privileges refer to it.
            modelBuilder.Entity("DAL.ERP.Entities.TransactionTypeUserPrivilege", b =>
                {
                    b.HasOne("DAL.ERP.Entities.TransactionType", "TransactionType")
                        .WithMany("TransactionTypeUserPrivileges")
                        .HasForeignKey("TransactionTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // These privilege rows carry the full CreateModify audit block, unlike store
                    // privileges, which use Creation only.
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
