/*
 * Seeds the inventory transaction-type table with five fixed rows, and records the full model EF
 * Core should see once that seeding has been applied. Up builds one SQL Server script and passes
 * it to the migration builder in a single call. The script turns on explicit identity inserts,
 * adds codes 1 to 5 with their bilingual names, indicator values, predefined flag and audit
 * columns, then turns identity inserts back off. Down does no work, so reverting this migration
 * leaves the rows in place. BuildTargetModel first declares every entity's columns, keys and
 * indexes, then adds relationships and owned audit columns in a second pass.
 */
using System;
using System.Text;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using DAL.ERP.ApplicationContext;

namespace Migrations.ERP.Migrations
{
    /// <summary>
    /// The context attribute ties this migration to InventoryContext, so EF only applies it for
    /// that context. The id string in the Migration attribute sets its place in the order EF
    /// applies migrations. That id is also what EF records in the history table once the migration
    /// has run.
    /// </summary>
    [DbContext(typeof(InventoryContext))]
    [Migration("20200908102821_TransactionTypePredefinedData")]
    public class TransactionTypePredefinedData : Migration
    {
        /// <summary>
        /// Applies the seed as raw SQL rather than through data-seeding helpers. The identity
        /// column needs the explicit-insert setting toggled in the same session as the inserts.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Collecting every statement in one buffer sends the toggle, the inserts and the reset
            // as one Sql operation, so they share a connection and session.
            StringBuilder sb = new StringBuilder();
            // TransactionTypeCode is an identity column, as the target model below declares.
            // Without this setting, SQL Server rejects any INSERT that supplies a value for that
            // column. SQL Server allows only one table per session to have this setting on at a
            // time.
            sb.AppendLine("SET IDENTITY_INSERT [Inv].[TransactionType] ON");

			// Each insert names every column it fills. Arabic_Name and Name are required
			// nvarchar(250). The N prefix makes the literal Unicode, so the Arabic text is stored
			// without loss. Audit_CreatedBy and Audit_CreationDate are the table-split columns of
			// the owned Audit type. CreationDate is required there, so it must be supplied.
			// Audit_ModificationDate and Audit_ModifiedBy are left out and stay NULL.
			sb.AppendLine("INSERT INTO [Inv].[TransactionType] ([TransactionTypeCode], [Arabic_Name] ,[Name], [IndicatorType], [IsPredefined], [Audit_CreatedBy], [Audit_CreationDate]) VALUES (1, N'رصيد أول المدة', N'Opening balance', 1, 1, 1, GETDATE())");
			// Code 2 uses the same IndicatorType value as code 1. Nothing in this model makes
			// IndicatorType unique. If a row with code 2 already exists, the primary key rejects
			// this insert and the script fails.
			sb.AppendLine("INSERT INTO [Inv].[TransactionType] ([TransactionTypeCode], [Arabic_Name] ,[Name], [IndicatorType], [IsPredefined], [Audit_CreatedBy], [Audit_CreationDate]) VALUES (2, N'إذن استلام', N'Trading stamp', 1, 1, 1, GETDATE())");
			// IndicatorType is a tinyint column, so the literal must stay within 0 to 255. Each
			// value here is stored exactly as written.
			sb.AppendLine("INSERT INTO [Inv].[TransactionType] ([TransactionTypeCode], [Arabic_Name] ,[Name], [IndicatorType], [IsPredefined], [Audit_CreatedBy], [Audit_CreationDate]) VALUES (3, N'طلب صرف', N'Requisition form request', 2, 1, 1, GETDATE())");
			// IsPredefined is a bit column, and the literal 1 stores true. Audit_CreatedBy gets 1
			// on every seeded row.
			sb.AppendLine("INSERT INTO [Inv].[TransactionType] ([TransactionTypeCode], [Arabic_Name] ,[Name], [IndicatorType], [IsPredefined], [Audit_CreatedBy], [Audit_CreationDate]) VALUES (4, N'إذن تحويل', N'Transfer request', 3, 1, 1, GETDATE())");
			// GETDATE() returns the server's local time, not UTC, when the statement runs. Rows
			// inserted seconds apart can therefore carry slightly different creation times.
			sb.AppendLine("INSERT INTO [Inv].[TransactionType] ([TransactionTypeCode], [Arabic_Name] ,[Name], [IndicatorType], [IsPredefined], [Audit_CreatedBy], [Audit_CreationDate]) VALUES (5, N'تشغيل', N'Operation', 4, 1, 1, GETDATE())");

            // Turning the setting off restores automatic numbering. After explicit inserts, SQL
            // Server moves the table's current identity value up to the highest inserted code if
            // that is larger. On an empty table with an increment of 1, the next generated code
            // would be 6.
            sb.AppendLine("SET IDENTITY_INSERT [Inv].[TransactionType] OFF");
            // EF Core's SQL Server generator treats a line holding only GO as a batch separator
            // and does not send it to the server as a statement.
            sb.AppendLine("GO");
                
            // Hands the whole script to EF as one SQL operation, which runs when the migration is
            // applied. If any insert fails, the migration fails at that point.
            migrationBuilder.Sql(sb.ToString());

        }

        /// <summary>
        /// Has no statements, so migrating back past this point neither deletes the five seeded
        /// rows nor resets the identity value.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {

        }

                /// <summary>
                /// Describes the whole model as it stands after this migration. EF compares against
                /// it when working out the changes for the next migration. Editing it changes what
                /// later migrations are generated from, not what this migration does to the
                /// database.
                /// </summary>
                protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // MaxIdentifierLength 128 matches SQL Server's limit on identifier length. The
            // identity strategy makes int keys database-generated unless another strategy is
            // configured.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // Each entity is named by its full type name as a string. The later section with the
            // same name adds to the same entity type rather than declaring a new one.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
                {
                    // The key is generated by the database on insert. An explicit value can only
                    // be written with the identity-insert setting that Up uses for transaction
                    // types.
                    b.Property<int>("BillMaterialCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Uses SQL Server datetime rather than EF's usual datetime2 default. Values
                    // have coarser precision and a narrower range, so very early dates or fine
                    // fractions of a second do not round-trip.
                    b.Property<DateTime>("Date")
                        .HasColumnType("datetime");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    // A C# double maps to SQL float, so quantities are stored as binary floating
                    // point and may not hold exact decimals.
                    b.Property<double>("Quantity")
                        .HasColumnType("float");

                    b.Property<int>("RecipeCode")
                        .HasColumnType("int");

                    b.Property<int>("SerialNo")
                        .HasColumnType("int")
                        .HasMaxLength(100);

                    // The key plus one index per foreign-key column lets lookups and joins on
                    // ItemCardCode, ItemUnitCode and RecipeCode avoid full scans.
                    b.HasKey("BillMaterialCode");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.HasIndex("RecipeCode");

                    // Places the table in the Inv schema, the same schema the Up script writes to.
                    b.ToTable("BillMaterial","Inv");
                });

            // Holds the item lines under a BillMaterial row. Each line points at its parent
            // through BillMaterialCode, and at an item and a unit. Its relationships are
            // configured in the second pass further down.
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

            // The central item table. Category, group, type and nature codes all point to lookup
            // tables configured below. Its key is declared as a nullable int, but it is still the
            // primary key and identity column.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCard", b =>
                {
                    b.Property<int?>("ItemCardCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Required names are created as NOT NULL columns. A value longer than 250
                    // characters is refused by the column.
                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    // Nullable double limits such as DemandLimit, ExpireAlarm, MaximumUnit,
                    // MinimumUnit and SlackPeriod store NULL when no value is set.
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

                    // nvarchar(450) keeps the indexed column within 900 bytes of key, since 450
                    // characters times 2 bytes is 900. That lets it sit in the unique index below.
                    b.Property<string>("ItemCardSerial")
                        .HasColumnType("nvarchar(450)");

                    b.Property<int>("ItemCategoryCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemGroupCode")
                        .HasColumnType("int");

                    // An nvarchar(max) column can hold large text. It cannot serve as an index
                    // key, and no index is declared on it.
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

                    b.Property<double?>("SlackPeriod")
                        .HasColumnType("float");

                    b.HasKey("ItemCardCode");

                    // The filter excludes NULL serials from the unique index. Any number of items
                    // may have no serial, but two items with the same non-null serial are
                    // rejected.
                    b.HasIndex("ItemCardSerial")
                        .IsUnique()
                        .HasFilter("[ItemCardSerial] IS NOT NULL");

                    b.HasIndex("ItemCategoryCode");

                    b.HasIndex("ItemGroupCode");

                    b.HasIndex("ItemTypeCode");

                    b.HasIndex("NatureItemCode");

                    b.ToTable("ItemCard","Inv");
                });

            // Records alternatives for an item. Only ItemCardCode is tied to ItemCard by a
            // relationship and an index. AlternativeItemCardCode is a plain int column in this
            // model.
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

            // Links an item to a unit with a Factor, an IsDefault flag and purchase and sell
            // prices. Nothing in this model limits an item to a single default unit.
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

            // The key property here is named ItemCardUnitBarCodeId, unlike the Code suffix used
            // elsewhere. BarCode is required but nvarchar(max), so it carries no index and no
            // uniqueness rule.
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

            // A lookup table with bilingual names only. Its audit columns are added by the owned
            // type in the second pass.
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
            // database does not check that it points at an existing group.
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

            // Shaped the same as ItemGroup, including the unlinked nullable ParentId.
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

            // Units referenced by bill-of-materials rows, item units and barcodes. Because those
            // relationships restrict deletes, a unit in use cannot be removed.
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

            // A lookup of bilingual names. Every ItemCard must point at one of its rows through
            // NatureItemCode.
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

            // Like ItemCard, its key is declared as a nullable int while still being the identity
            // primary key. BillMaterial rows point here through RecipeCode.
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

            // Address columns are optional. ResponsiblePerson is unbounded text. ParentId is a
            // nullable int with no relationship in this model.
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

                    // Gives the same NULL-tolerant uniqueness as ItemCardSerial: many stores may
                    // have no serial, but non-null serials must be distinct.
                    b.HasIndex("StoreSerial")
                        .IsUnique()
                        .HasFilter("[StoreSerial] IS NOT NULL");

                    b.ToTable("Store","Inv");
                });

            // Suppliers belong to a required group. Their serial follows the filtered unique
            // pattern. Tax numbers are optional unbounded text.
            modelBuilder.Entity("DAL.ERP.Entities.Supplier", b =>
                {
                    b.Property<int>("SupplierCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // AccountNoCode is a nullable int with no relationship or index in this model.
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

            // Contact rows for a supplier. PersonName and Phone1 are required NOT NULL columns.
            // The other contact fields may be NULL.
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

            // Lookup of supplier groups. Restrict on the Supplier relationship means a group with
            // suppliers cannot be deleted.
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

            // The table the Up script fills. Its identity key explains why the script needs
            // explicit identity inserts to fix codes 1 to 5.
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

                    // A byte property stored as tinyint, so its values are limited to 0 to 255.
                    // The seeded values 1 to 4 fit in that range.
                    b.Property<byte>("IndicatorType")
                        .HasColumnType("tinyint");

                    // Stored as bit. The Up script sets it to 1 on each seeded row.
                    b.Property<bool>("IsPredefined")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.HasKey("TransactionTypeCode");

                    b.ToTable("TransactionType","Inv");
                });

            // Pairs a SecurityUserCode with a TransactionTypeCode. Only the transaction type side
            // has a relationship and index here. SecurityUserCode is a plain int column.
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

            // The second pass adds foreign keys and owned types to entities already given columns
            // above. EF merges both blocks into one entity type.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
                {
                    // IsRequired makes the foreign key non-nullable. Restrict stops the database
                    // from cascading, so deleting an ItemCard that still has BillMaterial rows
                    // fails instead.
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

                    // Maps the owned CreateModify value as Audit. Its properties become columns of
                    // the owner's own table, named Audit_ followed by the property name.
                    b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                        {
                            // The owned type's key is the owner's key column, not a separate
                            // identity. The two share one row, so the owner's generated value
                            // fills it.
                            b1.Property<int>("BillMaterialCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            // CreationDate is a nullable DateTime in code but marked required. The
                            // column is NOT NULL, so any insert into an owner table must supply
                            // Audit_CreationDate.
                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            // ModificationDate and ModifiedBy are optional and stay NULL until
                            // something sets them.
                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("BillMaterialCode");

                            // Pointing the owned type at the owner's table name gives table
                            // splitting: one row holds both the entity and its audit fields.
                            b1.ToTable("BillMaterial");

                            // The owned key doubles as the foreign key back to the owner. Each
                            // audit record therefore belongs to exactly one owner row.
                            b1.WithOwner()
                                .HasForeignKey("BillMaterialCode");
                        });
                });

            // Chains item lines to their BillMaterial, which itself points at ItemCard, ItemUnit
            // and Recipe. Restrict at each step means the rows must be deleted from the innermost
            // outward.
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

            // Every ItemCard needs an existing category, group, type and nature. Any of those rows
            // that is still referenced cannot be deleted.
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

                    // Gives items the same Audit columns as the other owners. Creating an item
                    // therefore needs a creation date.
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

            // Only the ItemCard owning the alternative is enforced here. Deleting it is blocked
            // while alternative rows remain.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardAlternative", b =>
                {
                    b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                        .WithMany("ItemCardAlternative")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            // Both sides are required and restricted. An ItemCardUnit row blocks deletion of its
            // item and of its unit.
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

            // Barcodes follow the same pattern as ItemCardUnit, tying each barcode row to an item
            // and a unit.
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

            // ItemCategory gets only the audit owned type in this pass. It has no outgoing
            // relationships, only incoming ones from ItemCard.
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

            // Adds audit columns to ItemGroup. Its ParentId stays an unlinked column.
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

            // Adds audit columns to ItemType, mirroring ItemGroup.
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

            // Adds audit columns to ItemUnit, the table referenced by four restricted
            // relationships above.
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

            // Adds audit columns to Store. Store has no relationships in this model.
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

            // A Supplier must belong to an existing SupplierGroup, and it gets audit columns like
            // the other main tables.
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

            // Contact rows must reference an existing supplier. A supplier with contacts cannot be
            // deleted until they are removed.
            modelBuilder.Entity("DAL.ERP.Entities.SupplierContactData", b =>
                {
                    b.HasOne("DAL.ERP.Entities.Supplier", "Supplier")
                        .WithMany("SupplierContactData")
                        .HasForeignKey("SupplierCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            // Adds audit columns to SupplierGroup.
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

            // These owned columns are the Audit_CreatedBy and Audit_CreationDate columns the Up
            // script writes directly. Their names come from the Audit navigation and the property
            // names.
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

            // A privilege row must reference an existing transaction type. Seeded types that have
            // privilege rows cannot be deleted.
            modelBuilder.Entity("DAL.ERP.Entities.TransactionTypeUserPrivilege", b =>
                {
                    // The inverse collection on TransactionType is named
                    // TransactionTypeUserPrivileges, plural, unlike the singular collection names
                    // used for the other relationships here.
                    b.HasOne("DAL.ERP.Entities.TransactionType", "TransactionType")
                        .WithMany("TransactionTypeUserPrivileges")
                        .HasForeignKey("TransactionTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Privilege rows carry their own audit columns, so inserting one also needs a
                    // creation date.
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
