/*
 * Widens the Indicator column of Inv.StoreTransactionDetail from tinyint to int, and can narrow it
 * back again. Up and Down are exact opposites: Up runs when the database is moved past this
 * migration, and Down runs when it is rolled back below it. BuildTargetModel describes the whole
 * entity model as it stands once Up has run. It first declares every entity's columns, key,
 * indexes and table, then revisits the entities to add foreign keys and owned Audit parts. Only
 * the one column changes in the database here; every other entity is listed so the described model
 * is complete.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    /// <summary>
    /// Binds this migration to InventoryContext, so the EF Core tools list and apply it only when
    /// working with that context. Migrations written for other contexts in the same assembly are
    /// kept apart from it.
    /// </summary>
    [DbContext(typeof(DAL.ERP.ApplicationContext.InventoryContext))]
    [Migration("20200920144203_ModifyStoreTransactionDetailIndicator")]
    public class ModifyStoreTransactionDetailIndicator : Migration
    {
        /// <summary>
        /// Widening is lossless. A tinyint holds only 0 through 255 and every such value fits in
        /// int, so each existing row keeps its Indicator, e.g. a stored 7 reads back as 7. No store
        /// type is passed, so the provider's default mapping for an int property chooses it; the
        /// target model below records that choice as int.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is NOT NULL both before and after, so only its type changes. oldClrType
            // and oldType describe the column as it is now, which lets EF Core build the ALTER
            // COLUMN from the right starting point.
            migrationBuilder.AlterColumn<int>(
                name: "Indicator",
                schema: "Inv",
                table: "StoreTransactionDetail",
                nullable: false,
                oldClrType: typeof(byte),
                oldType: "tinyint");
        }

        /// <summary>
        /// Narrowing can fail. If any row holds an Indicator outside 0..255, say 300 or -1, SQL
        /// Server refuses the conversion with an overflow error and the rollback stops at this
        /// step. Rolling back therefore needs every Indicator value to be inside the tinyint range
        /// first.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // These arguments mirror the call in Up with the two sides swapped: the new side is
            // byte stored as tinyint, and the old side is int. Running Up and then Down returns
            // the column to the type, nullability and name it had before Up.
            migrationBuilder.AlterColumn<byte>(
                name: "Indicator",
                schema: "Inv",
                table: "StoreTransactionDetail",
                type: "tinyint",
                nullable: false,
                oldClrType: typeof(int));
        }
        /// <summary>
        /// Describes the model as it stands after Up, and EF Core exposes it through the
        /// migration's TargetModel. Entities are named by strings and properties by type and name,
        /// not through the entity classes, so later edits to those classes leave this description
        /// unchanged. The first group of blocks sets columns, keys, indexes and tables. The second
        /// group, which starts again at BillMaterial, adds relationships and owned types to the
        /// same entities.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // These are model-wide settings. Names that EF Core builds for keys, indexes and
            // constraints are shortened to fit 128 characters, which is SQL Server's identifier
            // limit. IDENTITY is the default way integer keys get their values, and every key
            // below also states this on its own property.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // Each BillMaterial row references one Recipe, one ItemCard and one ItemUnit, with a
            // Quantity and a SerialNo. Its three foreign keys are declared in the relationship
            // pass further down, and each foreign key column gets its own index here.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
                {
                    // ValueGeneratedOnAdd together with the IdentityColumn annotation makes this
                    // an IDENTITY column. SQL Server assigns the number on insert, so a new entity
                    // leaves the key at its default. EF Core then reads the assigned value back
                    // when the insert is saved.
                    b.Property<int>("BillMaterialCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // datetime keeps both the date and the time of day. ExpireDate and
                    // TransactionDate further down use the date type instead, which stores no
                    // time.
                    b.Property<DateTime>("Date")
                        .HasColumnType("datetime");

                    // A bit column holds 0 or 1; as a non-nullable bool it is NOT NULL and always
                    // has one of the two values.
                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    // float holds a C# double, so quantities are stored as approximate binary
                    // values. For example, 0.1 plus 0.2 is not exactly 0.3, which matters when
                    // totals are compared for equality.
                    b.Property<double>("Quantity")
                        .HasColumnType("float");

                    b.Property<int>("RecipeCode")
                        .HasColumnType("int");

                    b.Property<int>("SerialNo")
                        .HasColumnType("int")
                        .HasMaxLength(100);

                    // The identity column is the primary key. No clustering option is set, so SQL
                    // Server creates the key as the table's clustered index.
                    b.HasKey("BillMaterialCode");

                    // Each foreign key column gets its own non-unique index. SQL Server does not
                    // add these on its own, and without them joins from the referenced tables, and
                    // the checks made when one of their rows is deleted, would have to scan this
                    // table.
                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.HasIndex("RecipeCode");

                    // Every entity in this model maps to a table in the Inv schema, and each table
                    // name is given explicitly.
                    b.ToTable("BillMaterial","Inv");
                });

            // These are child rows of BillMaterial, reached through its BillMaterialItemContent
            // collection. Each row also names an ItemCard and an ItemUnit and carries a Quantity.
            // Unlike BillMaterial, this entity has no Audit part.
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

                    // The identity key is the primary key. BillMaterialCode, ItemCardCode and
                    // ItemUnitCode are ordinary columns that are made foreign keys only in the
                    // relationship pass.
                    b.HasKey("BillMaterialItemContentCode");

                    b.HasIndex("BillMaterialCode");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.ToTable("BillMaterialItemContent","Inv");
                });

            // ItemCard is the most referenced entity here. BillMaterial, BillMaterialItemContent,
            // ItemCardAlternative, ItemCardUnit, ItemCardUnitBarCode and StoreTransactionDetail
            // all hold required foreign keys to it with Restrict. An item card therefore cannot be
            // deleted while any of those rows still points at it.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCard", b =>
                {
                    // The key's CLR type is int?, but a primary key column in SQL Server is always
                    // NOT NULL. The column is still an int IDENTITY like every other key in the
                    // model.
                    b.Property<int?>("ItemCardCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // IsRequired makes the column NOT NULL, and the explicit nvarchar(250) with
                    // HasMaxLength(250) caps it at 250 characters. With SQL Server's default
                    // settings, an insert with a longer value fails with a truncation error rather
                    // than being cut short.
                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    // These nullable doubles store NULL for a missing value, which is distinct
                    // from 0. Code that reads them has to treat a missing value separately from a
                    // stored zero.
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

                    // ItemCardSerial is nullable and limited to nvarchar(450) because it carries a
                    // unique index. 450 characters at 2 bytes each is 900 bytes, which fits SQL
                    // Server's index key size. An nvarchar(max) column cannot be an index key at
                    // all.
                    b.Property<string>("ItemCardSerial")
                        .HasColumnType("nvarchar(450)");

                    b.Property<int>("ItemCategoryCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemGroupCode")
                        .HasColumnType("int");

                    // nvarchar(max) has no length cap, and no index is declared on this column.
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

                    // As with the other entities, the identity key column ItemCardCode is the
                    // primary key of the ItemCard table.
                    b.HasKey("ItemCardCode");

                    // Serials must be unique only among rows that have one. SQL Server treats NULL
                    // as a value in a unique index, so without the filter a second item card with
                    // no serial would be rejected. With the filter, any number of rows may leave
                    // ItemCardSerial NULL, while two rows with the same serial still conflict.
                    b.HasIndex("ItemCardSerial")
                        .IsUnique()
                        .HasFilter("[ItemCardSerial] IS NOT NULL");

                    // The four indexes below cover ItemCategoryCode, ItemGroupCode, ItemTypeCode
                    // and NatureItemCode. All four become required Restrict foreign keys in the
                    // relationship pass, so an item card cannot be saved unless all four codes
                    // exist.
                    b.HasIndex("ItemCategoryCode");

                    b.HasIndex("ItemGroupCode");

                    b.HasIndex("ItemTypeCode");

                    b.HasIndex("NatureItemCode");

                    b.ToTable("ItemCard","Inv");
                });

            // Pairs an item card with AlternativeItemCardCode. Only ItemCardCode becomes a foreign
            // key in this model. AlternativeItemCardCode is therefore a plain int that the
            // database neither checks against ItemCard nor indexes.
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

                    // Only ItemCardCode is indexed here, matching the single relationship this
                    // entity has.
                    b.HasIndex("ItemCardCode");

                    b.ToTable("ItemCardAlternative","Inv");
                });

            // Each row links an ItemCard to an ItemUnit and adds a conversion Factor, an IsDefault
            // flag and two prices. No unique index covers the ItemCardCode and ItemUnitCode pair.
            // The database therefore accepts the same item and unit twice, and it accepts more
            // than one row flagged IsDefault for one item.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnit", b =>
                {
                    b.Property<int>("ItemCardUnitCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Factor is stored as a NOT NULL float, and nothing in the schema restricts
                    // its range, so zero or negative values are accepted by the database.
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

                    b.ToTable("ItemCardUnit","Inv");
                });

            // BarCode is required but stored as nvarchar(max) with no index. The database neither
            // limits its length nor enforces uniqueness, and a lookup by barcode has no index to
            // use.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnitBarCode", b =>
                {
                    b.Property<int>("ItemCardUnitBarCodeId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Required, so an empty string is accepted but NULL is not; the nvarchar(max)
                    // type rules out adding a plain index on this column.
                    b.Property<string>("BarCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    // The barcode row is tied to both an ItemCard and an ItemUnit. These are two
                    // independent foreign keys; nothing checks that the pair also exists as an
                    // ItemCardUnit row.
                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    b.HasKey("ItemCardUnitBarCodeId");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.ToTable("ItemCardUnitBarCode","Inv");
                });

            // This block holds only ItemCategory's key and its two required names. Its Audit
            // columns come from the owned type configured in the relationship pass, and they are
            // stored in this same ItemCategory table.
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

            // ItemGroup adds a nullable ParentId to the same two-name shape used by ItemCategory.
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

                    // No relationship is configured for ParentId. The database therefore does not
                    // check that it names an existing ItemGroup and does not index it. A NULL
                    // ParentId is allowed.
                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    b.HasKey("ItemGroupCode");

                    b.ToTable("ItemGroup","Inv");
                });

            // ItemType has the same shape as ItemGroup: an identity key, two required names of up
            // to 250 characters, and a nullable ParentId.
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

                    // As in ItemGroup, this ParentId is neither checked nor indexed. Deleting the
                    // row it refers to is not blocked by the database.
                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    b.HasKey("ItemTypeCode");

                    b.ToTable("ItemType","Inv");
                });

            // ItemUnit is referenced with Restrict from BillMaterial, BillMaterialItemContent,
            // ItemCardUnit, ItemCardUnitBarCode and StoreTransactionDetail. A unit cannot be
            // deleted while any of those rows use it.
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

            // NatureItem has no Audit part and no block in the relationship pass, so this block is
            // its whole mapping. The only thing that references it is ItemCard's required
            // NatureItemCode, configured with Restrict.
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

            // Recipe also uses int? as its key type. It is the principal of
            // BillMaterial.RecipeCode under Restrict, so a recipe that still has bill material
            // rows cannot be deleted. Recipe has no Audit part.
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

            // Store is referenced with Restrict by StoreTransactionDetail.StoreCode,
            // StoreTransactionMaster.TransactionStoreCode and StoreUserPrivilege.StoreCode. A
            // store that has transactions or privilege rows cannot be deleted.
            modelBuilder.Entity("DAL.ERP.Entities.Store", b =>
                {
                    b.Property<int>("StoreCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Both address columns are optional, unlike the two names, and are capped at
                    // 250 characters.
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

                    // CostCenterCode is a required int, but no foreign key or index is declared
                    // for it in this model.
                    b.Property<int>("CostCenterCode")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    // As with ItemGroup and ItemType, ParentId is a nullable int with no
                    // relationship configured, so it is neither checked nor indexed.
                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    b.Property<string>("ResponsiblePerson")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("StoreSerial")
                        .HasColumnType("nvarchar(450)");

                    b.HasKey("StoreCode");

                    // This follows the same filtered-unique pattern as ItemCardSerial: duplicates
                    // are refused only between non-null StoreSerial values.
                    b.HasIndex("StoreSerial")
                        .IsUnique()
                        .HasFilter("[StoreSerial] IS NOT NULL");

                    b.ToTable("Store","Inv");
                });

            // Each row belongs to one StoreTransactionMaster and names a Store, an ItemCard
            // (through ItemCode) and an ItemUnit (through UnitCode). All four links are required
            // and use Restrict. The row carries its own status columns next to those of its
            // master, and it has no Audit part.
            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionDetail", b =>
                {
                    b.Property<int>("StoreTransactionDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // date drops the time of day, so a value saved with 14:30 reads back as
                    // midnight of the same day. The column is nullable, so a row may leave
                    // ExpireDate as NULL.
                    b.Property<DateTime?>("ExpireDate")
                        .HasColumnType("date");

                    // int is the state that Up produces. Down turns the column back into tinyint,
                    // but this description of the model after Up keeps the int.
                    b.Property<int>("Indicator")
                        .HasColumnType("int");

                    b.Property<int>("ItemCode")
                        .HasColumnType("int");

                    // The two notes are optional and capped at 500 characters each.
                    b.Property<string>("NoteAr")
                        .HasColumnType("nvarchar(500)")
                        .HasMaxLength(500);

                    b.Property<string>("NoteEn")
                        .HasColumnType("nvarchar(500)")
                        .HasMaxLength(500);

                    // Quantity is a NOT NULL float with no range rule, so the database accepts
                    // zero and negative quantities.
                    b.Property<double>("Quantity")
                        .HasColumnType("float");

                    b.Property<int>("StoreCode")
                        .HasColumnType("int");

                    b.Property<int>("StoreTransactionMasterCode")
                        .HasColumnType("int");

                    // TransactionStatus remains a byte stored as tinyint, limited to 0 through
                    // 255. Of the columns in this table, only Indicator changes type in this
                    // migration.
                    b.Property<byte>("TransactionStatus")
                        .HasColumnType("tinyint");

                    // TransactionStatusBy is nullable and has no foreign key, so the database does
                    // not check it against any table. TransactionStatusDate below is likewise
                    // nullable.
                    b.Property<int?>("TransactionStatusBy")
                        .HasColumnType("int");

                    b.Property<string>("TransactionStatusComment")
                        .HasColumnType("nvarchar(500)")
                        .HasMaxLength(500);

                    b.Property<DateTime?>("TransactionStatusDate")
                        .HasColumnType("datetime");

                    b.Property<int>("UnitCode")
                        .HasColumnType("int");

                    // UnitCost and UnitPrice are NOT NULL floats, so every detail row stores both,
                    // even where a value of 0 is the only one available.
                    b.Property<double>("UnitCost")
                        .HasColumnType("float");

                    b.Property<double>("UnitPrice")
                        .HasColumnType("float");

                    // The identity key is the primary key. The four indexes that follow match the
                    // four required foreign keys added in the relationship pass.
                    b.HasKey("StoreTransactionDetailCode");

                    b.HasIndex("ItemCode");

                    b.HasIndex("StoreCode");

                    b.HasIndex("StoreTransactionMasterCode");

                    b.HasIndex("UnitCode");

                    b.ToTable("StoreTransactionDetail","Inv");
                });

            // StoreTransactionMaster is the parent row of StoreTransactionDetail. Details point to
            // it through StoreTransactionMasterCode with Restrict, so a master cannot be deleted
            // while it still has detail rows, and the details must be removed first.
            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionMaster", b =>
                {
                    b.Property<int>("StoreTransactionMasterCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // AccountCode and CostCenterCode are nullable and have no foreign keys in this
                    // model, so the database does not check them.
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

                    // DocumentNo is optional, has no length cap and is not indexed.
                    b.Property<string>("DocumentNo")
                        .HasColumnType("nvarchar(max)");

                    // This is a plain required int with no index or unique constraint. The
                    // database therefore lets two masters share a serial, unlike the filtered
                    // unique serials on ItemCard, Store and Supplier.
                    b.Property<int>("StoreTransactionMasterSerial")
                        .HasColumnType("int");

                    b.Property<int?>("SupplierCode")
                        .HasColumnType("int");

                    // TransactionDate is required and stored as date, so only the day is kept.
                    b.Property<DateTime>("TransactionDate")
                        .HasColumnType("date");

                    // The master has its own TransactionStatus tinyint, separate from the one on
                    // each detail row. No rule in the schema keeps the two in step.
                    b.Property<byte>("TransactionStatus")
                        .HasColumnType("tinyint");

                    b.Property<int?>("TransactionStatusBy")
                        .HasColumnType("int");

                    b.Property<string>("TransactionStatusComment")
                        .HasColumnType("nvarchar(500)")
                        .HasMaxLength(500);

                    b.Property<DateTime?>("TransactionStatusDate")
                        .HasColumnType("datetime");

                    // TransactionStoreCode is the master's required link to Store. It is a
                    // separate column from the StoreCode on each detail row.
                    b.Property<int>("TransactionStoreCode")
                        .HasColumnType("int");

                    b.Property<int>("TransactionTypeCode")
                        .HasColumnType("int");

                    b.HasKey("StoreTransactionMasterCode");

                    // These indexes cover SupplierCode, TransactionStoreCode and
                    // TransactionTypeCode, which are the three foreign keys of the master. The
                    // SupplierCode index also holds NULL for masters that have no supplier.
                    b.HasIndex("SupplierCode");

                    b.HasIndex("TransactionStoreCode");

                    b.HasIndex("TransactionTypeCode");

                    b.ToTable("StoreTransactionMaster","Inv");
                });

            // Each row pairs a SecurityUserCode with a Store. Only StoreCode is a foreign key, and
            // no unique index covers the pair, so the same user and store can appear more than
            // once. Its Audit part uses the smaller Creation type.
            modelBuilder.Entity("DAL.ERP.Entities.StoreUserPrivilege", b =>
                {
                    b.Property<int>("StoreUserPrivilegeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // SecurityUserCode is a required int with no foreign key or index in this
                    // model.
                    b.Property<int>("SecurityUserCode")
                        .HasColumnType("int");

                    b.Property<int>("StoreCode")
                        .HasColumnType("int");

                    b.HasKey("StoreUserPrivilegeCode");

                    b.HasIndex("StoreCode");

                    b.ToTable("StoreUserPrivilege","Inv");
                });

            // Supplier is the optional principal of StoreTransactionMaster.SupplierCode and the
            // required principal of SupplierContactData. Both links use Restrict, so a supplier
            // that still has masters or contact rows cannot be deleted.
            modelBuilder.Entity("DAL.ERP.Entities.Supplier", b =>
                {
                    b.Property<int>("SupplierCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // AccountNoCode is nullable and has no foreign key in this model.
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

                    // SupplierSerial is nvarchar(450) so that it fits as the key of the filtered
                    // unique index declared below.
                    b.Property<string>("SupplierSerial")
                        .HasColumnType("nvarchar(450)");

                    // The tax numbers are optional nvarchar(max) columns with no length cap, no
                    // index and no uniqueness rule.
                    b.Property<string>("TaxFileNo")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("TaxIdNo")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("SupplierCode");

                    b.HasIndex("SupplierGroupCode");

                    // Any number of suppliers may have no serial, but two suppliers with the same
                    // non-null serial are refused.
                    b.HasIndex("SupplierSerial")
                        .IsUnique()
                        .HasFilter("[SupplierSerial] IS NOT NULL");

                    b.ToTable("Supplier","Inv");
                });

            // PersonName and Phone1 are the only required contact fields. Every contact string is
            // nvarchar(max), so none of them is length-capped or indexed.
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

                    // Each contact row must name an existing supplier through SupplierCode, as set
                    // in the relationship pass.
                    b.Property<int>("SupplierCode")
                        .HasColumnType("int");

                    b.HasKey("SupplierContactDataCode");

                    b.HasIndex("SupplierCode");

                    b.ToTable("SupplierContactData","Inv");
                });

            // SupplierGroup has only an identity key and the two required names.
            // Supplier.SupplierGroupCode references it with Restrict, and its Audit columns are
            // added later in this same table.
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

                    b.ToTable("SupplierGroup","Inv");
                });

            // TransactionType is the required principal of
            // StoreTransactionMaster.TransactionTypeCode and of TransactionTypeUserPrivilege, both
            // with Restrict. A type that is used by either cannot be deleted.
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

                    // IndicatorType and ShownPrice are bytes stored as tinyint, holding 0 through
                    // 255. They are not widened by this migration.
                    b.Property<byte>("IndicatorType")
                        .HasColumnType("tinyint");

                    // IsPredefined is a plain NOT NULL bit, and no other rule in the schema
                    // depends on its value.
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

            // Each row pairs a SecurityUserCode with a TransactionType and carries two bit flags.
            // As in StoreUserPrivilege, the user code has no foreign key, and no unique index
            // covers the pair.
            modelBuilder.Entity("DAL.ERP.Entities.TransactionTypeUserPrivilege", b =>
                {
                    b.Property<int>("TransactionTypeUserPrivilegeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // CanEdit and ViewPrice are NOT NULL bits, so every privilege row states both
                    // flags explicitly as 0 or 1.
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

            // The relationship pass starts here. The same entity names are configured again, and
            // these calls add to the entities declared above; they do not create second entities
            // with the same names.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
                {
                    // HasOne and WithMany name the navigation on each side: ItemCard on this
                    // entity and the BillMaterial collection on ItemCard. IsRequired keeps
                    // ItemCardCode NOT NULL. Restrict becomes ON DELETE NO ACTION on SQL Server,
                    // so deleting an ItemCard that any BillMaterial row references fails.
                    b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                        .WithMany("BillMaterial")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // This follows the same required Restrict pattern, here for ItemUnit; every
                    // relationship in BillMaterial uses it.
                    b.HasOne("DAL.ERP.Entities.ItemUnit", "ItemUnit")
                        .WithMany("BillMaterial")
                        .HasForeignKey("ItemUnitCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // RecipeCode is a non-nullable int here, while Recipe's key is declared as
                    // int?. Both sides still map to int columns.
                    b.HasOne("DAL.ERP.Entities.Recipe", "Recipe")
                        .WithMany("BillMaterial")
                        .HasForeignKey("RecipeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Audit is an owned CreateModify value stored in the BillMaterial table
                    // itself. ToTable names the owner's table, and the owned part is keyed by the
                    // owner's key, so each BillMaterial row carries its own audit columns. No join
                    // or extra table is involved.
                    b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                        {
                            // The owned part's key reuses BillMaterialCode, and it is also the
                            // foreign key back to the owner through WithOwner. The identity
                            // annotation repeats here because this is the same column that the
                            // owner's IDENTITY fills.
                            b1.Property<int>("BillMaterialCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            // CreationDate is DateTime? in the class but marked IsRequired, so its
                            // column is NOT NULL. Saving a BillMaterial whose Audit has a null
                            // CreationDate fails on insert. CreatedBy, ModificationDate and
                            // ModifiedBy may stay NULL.
                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("BillMaterialCode");

                            b1.ToTable("BillMaterial");

                            // WithOwner ties the audit values to their BillMaterial row. Loading a
                            // BillMaterial brings its Audit along, and deleting the row removes
                            // the audit values with it.
                            b1.WithOwner()
                                .HasForeignKey("BillMaterialCode");
                        });
                });

            // BillMaterialItemContent has three required Restrict relationships and no owned
            // types.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterialItemContent", b =>
                {
                    // Because of Restrict here, a BillMaterial with content rows cannot be
                    // deleted; the content rows have to be removed first, children before parent.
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

            // ItemCard gets four required Restrict links to its lookup tables, plus its own
            // CreateModify Audit stored in the ItemCard table.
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

                    // NatureItemCode links to NatureItem, whose only other configuration is the
                    // declaration block earlier in the model.
                    b.HasOne("DAL.ERP.Entities.NatureItem", "NatureItem")
                        .WithMany("ItemCard")
                        .HasForeignKey("NatureItemCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // This uses the same CreateModify layout as BillMaterial. It is keyed by
                    // ItemCardCode and stored in the ItemCard table, so the audit columns sit in
                    // the item card row.
                    b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ItemCardCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            // As on every CreateModify part in this model, CreationDate is
                            // required, so an item card cannot be saved without it.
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

            // The relationship covers only ItemCardCode; AlternativeItemCardCode stays unlinked.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardAlternative", b =>
                {
                    b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                        .WithMany("ItemCardAlternative")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            // Both foreign keys are required, so each unit row needs an existing ItemCard and
            // ItemUnit. Deleting either of those is refused while this row remains.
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

            // ItemCardUnitBarCode has the same two required Restrict links as ItemCardUnit.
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

            // ItemCategory has no foreign keys of its own. This block only adds its Audit columns
            // to the ItemCategory table.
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

                            // ToTable names the owner's table, so these audit columns go into
                            // ItemCategory rather than a separate table.
                            b1.ToTable("ItemCategory");

                            b1.WithOwner()
                                .HasForeignKey("ItemCategoryCode");
                        });
                });

            // ItemGroup also takes part in no relationship as the dependent side; only its Audit
            // part is added.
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

            // ItemType follows the same Audit-only pattern as ItemCategory and ItemGroup.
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

            // ItemUnit's Audit is stored in the ItemUnit table and keyed by ItemUnitCode.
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

            // Store is the dependent in no relationship here. It receives only a CreateModify
            // Audit stored in the Store table.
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

            // StoreTransactionDetail has four required Restrict keys. The navigation names Item
            // and Unit differ from the column names ItemCode and UnitCode, so each foreign key
            // column is named explicitly.
            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionDetail", b =>
                {
                    b.HasOne("DAL.ERP.Entities.ItemCard", "Item")
                        .WithMany("StoreTransactionDetails")
                        .HasForeignKey("ItemCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // StoreCode on the detail is separate from TransactionStoreCode on its master.
                    // Both point at Store through their own inverse collections,
                    // StoreTransactionDetails and StoreTransactionMasters, and nothing in the
                    // schema requires them to name the same store.
                    b.HasOne("DAL.ERP.Entities.Store", "Store")
                        .WithMany("StoreTransactionDetails")
                        .HasForeignKey("StoreCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // A detail row cannot exist without its master, and the master cannot be
                    // deleted while any detail row refers to it.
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

            // StoreTransactionMaster links to Supplier, Store and TransactionType, and it carries
            // its own CreateModify Audit.
            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionMaster", b =>
                {
                    // This is the only relationship in the model without IsRequired. SupplierCode
                    // is int?, so a master may have no supplier (NULL). A non-null code must exist
                    // in Supplier, and it blocks that supplier's deletion.
                    b.HasOne("DAL.ERP.Entities.Supplier", "Supplier")
                        .WithMany("StoreTransactionMasters")
                        .HasForeignKey("SupplierCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    // TransactionStore is the navigation for TransactionStoreCode. It uses the
                    // StoreTransactionMasters collection on Store, which is distinct from the
                    // StoreTransactionDetails collection used by detail rows.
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

                    // The master's Audit columns live in the StoreTransactionMaster table and
                    // share its identity key.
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

            // StoreUserPrivilege links to Store and owns a Creation part instead of CreateModify.
            modelBuilder.Entity("DAL.ERP.Entities.StoreUserPrivilege", b =>
                {
                    b.HasOne("DAL.ERP.Entities.Store", "Store")
                        .WithMany("StoreUserPrivileges")
                        .HasForeignKey("StoreCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Creation is a smaller owned type than CreateModify, holding only CreatedBy
                    // and a required CreationDate. StoreUserPrivilege rows therefore record who
                    // created them but have no modification columns.
                    b.OwnsOne("DAL.ERP.Entities.Creation", "Audit", b1 =>
                        {
                            b1.Property<int>("StoreUserPrivilegeCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            // CreationDate is required here as well, so every privilege row must
                            // store the time it was created.
                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.HasKey("StoreUserPrivilegeCode");

                            b1.ToTable("StoreUserPrivilege");

                            b1.WithOwner()
                                .HasForeignKey("StoreUserPrivilegeCode");
                        });
                });

            // Supplier requires a SupplierGroup under Restrict, so a group that still has
            // suppliers cannot be deleted.
            modelBuilder.Entity("DAL.ERP.Entities.Supplier", b =>
                {
                    b.HasOne("DAL.ERP.Entities.SupplierGroup", "SupplierGroup")
                        .WithMany("Supplier")
                        .HasForeignKey("SupplierGroupCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // The Supplier Audit is stored in the Supplier table and keyed by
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

            // SupplierContactData has one relationship and no owned types.
            modelBuilder.Entity("DAL.ERP.Entities.SupplierContactData", b =>
                {
                    // The link is required and uses Restrict, so a supplier that has contact rows
                    // cannot be deleted until those rows are gone.
                    b.HasOne("DAL.ERP.Entities.Supplier", "Supplier")
                        .WithMany("SupplierContactData")
                        .HasForeignKey("SupplierCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            // SupplierGroup is the dependent in no relationship here and receives only its Audit
            // columns.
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

            // TransactionType's Audit is stored in the TransactionType table. Its other columns
            // were set in the declaration pass.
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

            // TransactionTypeUserPrivilege has one relationship and its own CreateModify Audit.
            modelBuilder.Entity("DAL.ERP.Entities.TransactionTypeUserPrivilege", b =>
                {
                    // This is a required Restrict link to TransactionType. As in
                    // StoreUserPrivilege, SecurityUserCode gets no foreign key.
                    b.HasOne("DAL.ERP.Entities.TransactionType", "TransactionType")
                        .WithMany("TransactionTypeUserPrivileges")
                        .HasForeignKey("TransactionTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Unlike StoreUserPrivilege, this privilege entity owns the full CreateModify
                    // type, so it also records who last modified the row and when.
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
