/*
 * Adds the StoreUserPrivilege table to the Inv schema of the database behind InventoryContext, and
 * can remove it again. Each row of the table links a SecurityUserCode to a store. Up creates the
 * table, its foreign key to Inv.Store and an index on StoreCode. Down drops the table, which takes
 * the key and index with it. BuildTargetModel records the whole inventory model as it stands once
 * Up has run, including the new entity. Every relationship in that model is required and uses
 * Restrict on delete.
 */
using DAL.ERP.ApplicationContext;
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20200910083912_AddStoreUserPrivilege")]
    public partial class AddStoreUserPrivilege : Migration
    {
        /// <summary>
        /// Runs when the database is moved forward past this migration. The table is created before
        /// the index because CreateIndex names StoreUserPrivilege as an existing table. Swapping
        /// the two calls would make the index step fail against a table that is not there yet.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Creates two required int codes, two nullable audit columns and an identity key. With
            // the "1, 1" identity annotation, SQL Server numbers rows 1, 2, 3 and so on, and
            // inserts send no value for the key. The Audit_ prefix follows EF Core's naming for
            // the owned Creation type mapped under the Audit navigation in BuildTargetModel. Its
            // properties share this table rather than getting one of their own. SecurityUserCode
            // gets neither a foreign key nor an index here, so the database accepts any int in it.
            migrationBuilder.CreateTable(
                name: "StoreUserPrivilege",
                schema: "Inv",
                columns: table => new
                {
                    StoreUserPrivilegeCode = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SecurityUserCode = table.Column<int>(nullable: false),
                    StoreCode = table.Column<int>(nullable: false),
                    Audit_CreatedBy = table.Column<int>(nullable: true),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    // The key on the identity column is the only uniqueness rule on this table.
                    // Nothing here stops two rows from carrying the same SecurityUserCode and
                    // StoreCode pair.
                    table.PrimaryKey("PK_StoreUserPrivilege", x => x.StoreUserPrivilegeCode);
                    // Each StoreCode must match an existing Inv.Store row, so an insert naming an
                    // unknown store fails. With Restrict, a Store that still has privilege rows
                    // cannot be deleted until those rows are removed, and nothing cascades.
                    table.ForeignKey(
                        name: "FK_StoreUserPrivilege_Store_StoreCode",
                        column: x => x.StoreCode,
                        principalSchema: "Inv",
                        principalTable: "Store",
                        principalColumn: "StoreCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Adds a plain, non-unique index on the foreign key column. It lets the rows for one
            // store be found without a table scan. It also speeds the check for remaining rows
            // when a Store is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_StoreUserPrivilege_StoreCode",
                schema: "Inv",
                table: "StoreUserPrivilege",
                column: "StoreCode");
        }

        /// <summary>
        /// Runs when the database is reverted to the migration before this one. Dropping the table
        /// also removes its primary key, foreign key and index, so no separate drop calls are
        /// needed. Every privilege row stored in the table is lost.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Only this table is touched. Inv.Store and its rows stay as they were, because the
            // foreign key belongs to the dropped table, not to Store.
            migrationBuilder.DropTable(
                name: "StoreUserPrivilege",
                schema: "Inv");
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // These are model-wide settings. Identifiers may be up to 128 characters, which is SQL
            // Server's limit. Identity columns are the default way key values are generated.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // A bill of materials header. ItemCardCode, ItemUnitCode and RecipeCode become
            // required links to ItemCard, ItemUnit and Recipe in the second pass. Each of the
            // three has its own index below.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
                {
                    // ValueGeneratedOnAdd with the IdentityColumn strategy means EF sends no key
                    // on insert. It reads back the value SQL Server assigns, for example 1 for the
                    // first row. The same pattern is used for every key in this model.
                    b.Property<int>("BillMaterialCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // datetime rounds times to steps of about three milliseconds, unlike
                    // datetime2. A value written and read back can therefore differ slightly in
                    // its fractional seconds.
                    b.Property<DateTime>("Date")
                        .HasColumnType("datetime");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    // A double maps to SQL Server float, an approximate type. A quantity such as
                    // 0.1 is stored as the nearest binary value, not exactly.
                    b.Property<double>("Quantity")
                        .HasColumnType("float");

                    b.Property<int>("RecipeCode")
                        .HasColumnType("int");

                    b.Property<int>("SerialNo")
                        .HasColumnType("int")
                        .HasMaxLength(100);

                    b.HasKey("BillMaterialCode");

                    // One index per foreign key column. These three match the relationships
                    // declared for BillMaterial in the second pass.
                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.HasIndex("RecipeCode");

                    // Every entity in this model is mapped to the Inv schema, the same schema Up
                    // writes the new table to.
                    b.ToTable("BillMaterial","Inv");
                });

            // Each row points to one BillMaterial, one ItemCard and one ItemUnit through the three
            // indexed codes, and all three links are required. No owned audit type is added to
            // this entity, so its table carries no creation or modification columns.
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

                    b.ToTable("BillMaterialItemContent","Inv");
                });

            // The item entity. It has four required lookup codes (ItemCategoryCode, ItemGroupCode,
            // ItemTypeCode, NatureItemCode), optional numeric limits kept as nullable floats, and
            // flags stored as bit columns.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCard", b =>
                {
                    b.Property<int?>("ItemCardCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // IsRequired on a string gives a NOT NULL column, so an insert with a null
                    // name fails in the database. The length of 250 appears in both the column
                    // type and the max length.
                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    // A nullable double, so null means no value was recorded, and the column keeps
                    // that apart from 0.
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

                    // 450 two-byte characters make 900 bytes. That keeps this text column small
                    // enough to serve as an index key, which the unique serial index below needs.
                    b.Property<string>("ItemCardSerial")
                        .HasColumnType("nvarchar(450)");

                    b.Property<int>("ItemCategoryCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemGroupCode")
                        .HasColumnType("int");

                    // nvarchar(max) has no length cap, and a column of that type cannot be used as
                    // an index key.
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

                    // Serials are unique only among non-null values. Two items with serial "A1"
                    // clash. Any number of items may leave the serial null, because the filter
                    // keeps null rows out of the index.
                    b.HasIndex("ItemCardSerial")
                        .IsUnique()
                        .HasFilter("[ItemCardSerial] IS NOT NULL");

                    b.HasIndex("ItemCategoryCode");

                    b.HasIndex("ItemGroupCode");

                    b.HasIndex("ItemTypeCode");

                    b.HasIndex("NatureItemCode");

                    b.ToTable("ItemCard","Inv");
                });

            // Only ItemCardCode is indexed and tied to ItemCard in the second pass.
            // AlternativeItemCardCode is a plain int here, so the database does not check that it
            // names an existing item.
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

            // Pairs an item with a unit and holds a Factor, two prices and an IsDefault flag. Both
            // codes have only non-unique indexes. Nothing in this model limits an item to one
            // default unit or one row per item and unit pair.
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

                    b.ToTable("ItemCardUnit","Inv");
                });

            // The key here ends in Id rather than Code. BarCode is required but stored as
            // nvarchar(max), so it is neither indexed nor unique in this model, and two rows may
            // hold the same bar code.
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

            // A lookup with two required names of up to 250 characters. ItemCard rows refer to it,
            // and its audit columns come from the owned type added in the second pass.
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

            // ParentId is a nullable int with no relationship configured in this model. The
            // database therefore does not check it against ItemGroupCode, and a group may hold any
            // value there or none.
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

            // ParentId is configured the same way as in ItemGroup: a nullable int with no
            // relationship, so it is not checked against ItemTypeCode.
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

            // ItemUnit is referenced by BillMaterial, BillMaterialItemContent, ItemCardUnit and
            // ItemCardUnitBarCode. With Restrict on each link, a unit used by any of them cannot
            // be deleted.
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

            // No owned audit type is added to NatureItem in the second pass, so its table holds
            // just the key and the two names. ItemCard refers to it through NatureItemCode.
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

            // BillMaterial refers to Recipe through RecipeCode. Like NatureItem, it gets no owned
            // audit type, so its table has only the key and two names.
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

            // The principal side of the new StoreUserPrivilege relationship. StoreSerial uses the
            // same null-filtered unique index as ItemCardSerial. CostCenterCode and ParentId are
            // nullable ints with no relationship configured here.
            modelBuilder.Entity("DAL.ERP.Entities.Store", b =>
                {
                    b.Property<int>("StoreCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // The two address columns lack IsRequired, so they are nullable, unlike the
                    // two names below.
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

                    b.Property<int?>("CostCenterCode")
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

                    b.HasIndex("StoreSerial")
                        .IsUnique()
                        .HasFilter("[StoreSerial] IS NOT NULL");

                    b.ToTable("Store","Inv");
                });

            // The model-side view of the table Up creates: the same three int columns, the
            // identity key and the StoreCode index. The link to Store and the two Audit_ columns
            // are added in the second pass.
            modelBuilder.Entity("DAL.ERP.Entities.StoreUserPrivilege", b =>
                {
                    b.Property<int>("StoreUserPrivilegeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Declared without an index or relationship, which matches Up, since Up adds
                    // neither for this column.
                    b.Property<int>("SecurityUserCode")
                        .HasColumnType("int");

                    b.Property<int>("StoreCode")
                        .HasColumnType("int");

                    b.HasKey("StoreUserPrivilegeCode");

                    b.HasIndex("StoreCode");

                    b.ToTable("StoreUserPrivilege","Inv");
                });

            // SupplierGroupCode is required and tied to SupplierGroup in the second pass.
            // AccountNoCode is a nullable int with no relationship here. SupplierSerial uses the
            // null-filtered unique index pattern again.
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

                    b.HasIndex("SupplierSerial")
                        .IsUnique()
                        .HasFilter("[SupplierSerial] IS NOT NULL");

                    b.ToTable("Supplier","Inv");
                });

            // Contact rows for a supplier. PersonName and Phone1 are its only required strings. No
            // owned audit type is added, so these rows carry no creation data.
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

            // A lookup that Supplier rows point to. Restrict in the second pass keeps a group that
            // still has suppliers from being deleted.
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

            // A lookup whose rows TransactionTypeUserPrivilege points to. IsPredefined is a plain
            // bit column, and this model adds no rule around it.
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

                    // A byte is stored as tinyint, so IndicatorType holds 0 to 255, and no
                    // negative values fit.
                    b.Property<byte>("IndicatorType")
                        .HasColumnType("tinyint");

                    b.Property<bool>("IsPredefined")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.HasKey("TransactionTypeCode");

                    b.ToTable("TransactionType","Inv");
                });

            // Same shape as StoreUserPrivilege but keyed to TransactionType. Its owned audit type
            // in the second pass is CreateModify, with four columns. StoreUserPrivilege gets
            // Creation, with two.
            modelBuilder.Entity("DAL.ERP.Entities.TransactionTypeUserPrivilege", b =>
                {
                    b.Property<int>("TransactionTypeUserPrivilegeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("SecurityUserCode")
                        .HasColumnType("int");

                    b.Property<int>("TransactionTypeCode")
                        .HasColumnType("int");

                    b.HasKey("TransactionTypeUserPrivilegeCode");

                    b.HasIndex("TransactionTypeCode");

                    b.ToTable("TransactionTypeUserPrivilege","Inv");
                });

            // This is where the second pass starts. Every HasOne in this method is required and
            // uses Restrict. A dependent row always needs its principal, and a principal that is
            // still referenced cannot be deleted. EF neither cascades the delete nor sets the keys
            // to null.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
                {
                    // ItemCard's BillMaterial collection holds these rows. Deleting an ItemCard
                    // that any BillMaterial still uses is rejected by the database.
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

                    // The owned audit type shares the BillMaterial table. Its key BillMaterialCode
                    // is also its foreign key to the owner, so one row holds both parts. Its four
                    // properties appear as Audit_ columns on that table.
                    b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("BillMaterialCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            // IsRequired on a DateTime? makes CreationDate required in the model
                            // despite its nullable CLR type.
                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("BillMaterialCode");

                            b1.ToTable("BillMaterial");

                            // Ties the owned part to its owner by the same code, so an audit part
                            // cannot exist without its BillMaterial row.
                            b1.WithOwner()
                                .HasForeignKey("BillMaterialCode");
                        });
                });

            // All three links are required. A BillMaterial with content rows cannot be deleted
            // until those rows are gone, because Restrict does not cascade.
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

            // Four required lookups. A category, group, type or nature still used by any item
            // cannot be deleted.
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

                    // Same audit layout as BillMaterial, keyed and linked to the owner by
                    // ItemCardCode, with the four Audit_ columns kept in the ItemCard table.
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

            // Only the ItemCardCode side is a relationship. Removing an item that still has
            // alternative rows is rejected, but rows naming it through AlternativeItemCardCode do
            // not block its deletion.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardAlternative", b =>
                {
                    b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                        .WithMany("ItemCardAlternative")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            // Each row needs an existing item and an existing unit. Neither side can be deleted
            // while a row refers to it.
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

            // Bar code rows hold the same two required links as ItemCardUnit, but on their own
            // table. The database does not check that a matching ItemCardUnit row exists.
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

            modelBuilder.Entity("DAL.ERP.Entities.ItemCategory", b =>
                {
                    // ItemCategory has the same CreateModify layout, keyed by ItemCategoryCode and
                    // stored on the ItemCategory table.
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
                    // ItemGroup's audit part is keyed by ItemGroupCode and kept on the ItemGroup
                    // table beside the names and ParentId.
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
                    // ItemType's audit part is keyed by ItemTypeCode, with CreationDate required
                    // and the two modification columns nullable.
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
                    // ItemUnit's audit part is keyed by ItemUnitCode and stored on the ItemUnit
                    // table.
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

            // Store keeps the full four-column CreateModify audit, unlike the new privilege rows
            // below, which keep only creation data.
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

            modelBuilder.Entity("DAL.ERP.Entities.StoreUserPrivilege", b =>
                {
                    // Matches the foreign key Up creates: a required StoreCode, Restrict on
                    // delete, and a StoreUserPrivileges collection on Store for navigation.
                    b.HasOne("DAL.ERP.Entities.Store", "Store")
                        .WithMany("StoreUserPrivileges")
                        .HasForeignKey("StoreCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Creation has only CreatedBy and CreationDate. That is why Up creates just
                    // Audit_CreatedBy and Audit_CreationDate and no modification columns.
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

                            // Shares StoreUserPrivilegeCode with its owner, so the audit values
                            // live in the same StoreUserPrivilege row.
                            b1.HasKey("StoreUserPrivilegeCode");

                            b1.ToTable("StoreUserPrivilege");

                            b1.WithOwner()
                                .HasForeignKey("StoreUserPrivilegeCode");
                        });
                });

            modelBuilder.Entity("DAL.ERP.Entities.Supplier", b =>
                {
                    // A supplier group still used by any supplier cannot be deleted, and every
                    // supplier must name an existing group.
                    b.HasOne("DAL.ERP.Entities.SupplierGroup", "SupplierGroup")
                        .WithMany("Supplier")
                        .HasForeignKey("SupplierGroupCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Supplier's audit part is keyed by SupplierCode and shares the Supplier
                    // table.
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
                    // A supplier with contact rows cannot be deleted until those rows are removed,
                    // and each contact row must name an existing supplier.
                    b.HasOne("DAL.ERP.Entities.Supplier", "Supplier")
                        .WithMany("SupplierContactData")
                        .HasForeignKey("SupplierCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.ERP.Entities.SupplierGroup", b =>
                {
                    // SupplierGroup's audit part follows the same CreateModify layout, keyed by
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
                    // TransactionType's audit part is keyed by TransactionTypeCode and kept on the
                    // TransactionType table.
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
                    // A transaction type with privilege rows cannot be deleted, mirroring the
                    // Store link above. Its rows are reached through the
                    // TransactionTypeUserPrivileges collection.
                    b.HasOne("DAL.ERP.Entities.TransactionType", "TransactionType")
                        .WithMany("TransactionTypeUserPrivileges")
                        .HasForeignKey("TransactionTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // This privilege entity keeps all four audit columns, ModifiedBy and
                    // ModificationDate included, in its own table.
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
