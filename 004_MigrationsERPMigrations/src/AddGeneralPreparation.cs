/*
 * Adds the GeneralPreparations table to the Acc schema for the inventory context and describes the
 * whole entity model as it stands once that table exists. Entity Framework Core runs Up when this
 * migration is applied and Down when it is reverted, so the two must stay exact opposites.
 * BuildTargetModel runs no SQL. It rebuilds the model from entity name strings in three passes:
 * first each entity's scalar properties, keys, indexes and table, then relationships and owned
 * audit types, and last the principal-side collection navigations. Every name string in the later
 * passes must match one declared earlier so that it binds to the same entity, property or
 * navigation.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;

namespace Migrations.ERP.Migrations
{
    /// <summary>
    /// Binds this migration to InventoryContext, so tooling only picks it up when that context is
    /// targeted. The identifier string sets this migration's place in the sequence, because
    /// migrations run sorted by ID. It is also the value written to the migrations history table
    /// once Up succeeds, so renaming it makes an already migrated database look as if this step
    /// never ran.
    /// </summary>
    [DbContext(typeof(InventoryContext))]
    [Migration("20220316082657_AddGeneralPreparation")]
    public class AddGeneralPreparation : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <summary>
        /// Applies the change. This only creates one new table, so nothing else in the database has
        /// to exist or be altered first.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The key column uses identity seed 1 and increment 1, so the first inserted row gets
            // 1 and the next gets 2. Identity values are not reused after deletes, and rolled-back
            // inserts also consume them, so gaps are normal. AppModuleCode and JournalTypeCode are
            // NOT NULL with no database default. An entity whose int property was never set still
            // sends 0, and the database accepts that. The four audit columns accept NULL at the
            // database level.
            migrationBuilder.CreateTable(
                name: "GeneralPreparations",
                schema: "Acc",
                columns: table => new
                {
                    GeneralPreparationCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AppModuleCode = table.Column<int>(type: "int", nullable: false),
                    JournalTypeCode = table.Column<int>(type: "int", nullable: false),
                    CreatedBy = table.Column<int>(type: "int", nullable: true),
                    CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    ModifiedBy = table.Column<int>(type: "int", nullable: true),
                    ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    // The constraints block declares only the primary key. No foreign key or index
                    // is created for AppModuleCode or JournalTypeCode, so the database stores any
                    // int there whether or not a matching module or journal type row exists.
                    table.PrimaryKey("PK_GeneralPreparations", x => x.GeneralPreparationCode);
                });
        }

        /// <summary>
        /// Reverts Up. Only the table was created, so dropping it is the whole undo.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table deletes every stored row with it. Running Up again afterwards
            // gives an empty table whose identity starts again at 1.
            migrationBuilder.DropTable(
                name: "GeneralPreparations",
                schema: "Acc");
        }

        /// <summary>
        /// Describes the full model after this migration, which EF Core reads through the
        /// migration's target model rather than by running any SQL. Each entity is named by its
        /// full type name as a string, so a property, key or table name here must match the entity
        /// classes. Otherwise the description and the real model disagree, and the next model
        /// comparison produces unexpected operations.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Makes SQL Server identity columns the default way integer keys get values across the
            // model. The 128 limit matches SQL Server's maximum identifier length, and EF shortens
            // generated constraint and index names that would exceed it. The product version
            // annotation only records which EF Core release built this model.
            modelBuilder
                .UseIdentityColumns()
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("ProductVersion", "5.0.1");

            // Module lookup entity. Its table is excluded from migrations further down, so it is
            // described here only so that queries can map it.
            modelBuilder.Entity("DAL.ERP.Entities.AppModule", b =>
                {
                    // Recurring key pattern: the key is generated on add and backed by an identity
                    // column. EF leaves it out of the INSERT and reads back the value the database
                    // assigns. Every single-column Code key below that carries these same three
                    // calls behaves the same way.
                    b.Property<int>("AppModuleCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // IsRequired makes the column NOT NULL, and the length caps it at 150
                    // characters. EF Core does not check the length before saving, so a longer
                    // string is rejected by SQL Server with a truncation error when the row is
                    // written.
                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<bool>("IsLicensed")
                        .HasColumnType("bit");

                    // Optional text of up to 1000 characters. With no IsRequired call the column
                    // allows NULL, so a module without a license number stores NULL.
                    b.Property<string>("LicenseNumber")
                        .HasMaxLength(1000)
                        .HasColumnType("nvarchar(1000)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("AppModuleCode");

                    // ExcludeFromMigrations keeps AppModules in the model for queries, but no
                    // migration will ever create, alter or drop it. That table must already exist
                    // in the database by other means before any query touches it.
                    b.ToTable("AppModules", t => t.ExcludeFromMigrations());
                });

            // A line that ties one item in one unit to a recipe with a quantity. Its three foreign
            // keys and its owned audit block are configured in the relationship pass further down.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
                {
                    b.Property<int>("BillMaterialCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // SQL Server datetime has a narrower range and coarser precision than
                    // datetime2. Values outside its range fail on save, and fractions of a second
                    // are rounded to its precision.
                    b.Property<DateTime>("Date")
                        .HasColumnType("datetime");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    // float maps to a C# double, an approximate binary type. A quantity such as
                    // 0.1 is stored as the nearest binary fraction, so sums of quantities can
                    // differ from the exact decimal total in the last digits.
                    b.Property<double>("Quantity")
                        .HasColumnType("float");

                    b.Property<int>("RecipeCode")
                        .HasColumnType("int");

                    b.Property<int>("SerialNo")
                        .HasMaxLength(100)
                        .HasColumnType("int");

                    // BillMaterialCode is the sole primary key. RecipeCode, ItemCardCode and
                    // ItemUnitCode are plain foreign key columns, so the same item and unit can
                    // appear several times under one recipe.
                    b.HasKey("BillMaterialCode");

                    // EF adds one non-unique index per foreign key column. These three indexes let
                    // joins and the database's reference checks on delete find matching rows
                    // without scanning the table.
                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.HasIndex("RecipeCode");

                    // Maps to the Inv schema. The owned audit block later names the same table
                    // with no schema argument and shares this row.
                    b.ToTable("BillMaterial", "Inv");
                });

            // Component line under a bill material, pointing at an item and a unit with a
            // quantity. All three references are required, and the relationship pass restricts
            // deleting any of their principals.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterialItemContent", b =>
                {
                    b.Property<int>("BillMaterialItemContentCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int>("BillMaterialCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    b.Property<double>("Quantity")
                        .HasColumnType("float");

                    // Single identity key. Nothing prevents two content lines under one bill
                    // material from naming the same item and unit.
                    b.HasKey("BillMaterialItemContentCode");

                    b.HasIndex("BillMaterialCode");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.ToTable("BillMaterialItemContent", "Inv");
                });

            // Financial branch with required names of up to 250 characters and a required serial
            // of up to 50.
            modelBuilder.Entity("DAL.ERP.Entities.FinancialBranch", b =>
                {
                    b.Property<int>("FinancialBranchCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    // BranchSerial is required but has no unique index, so two branches can share
                    // the same serial.
                    b.Property<string>("BranchSerial")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.HasKey("FinancialBranchCode");

                    // Stores later point to this table through an optional FinancialBranchCode.
                    b.ToTable("FinancialBranches", "Inv");
                });

            // Link entity pairing one account with one tax type. There is no unique index on the
            // pair, so the same account and tax type can be linked more than once.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountChartTaxesType", b =>
                {
                    // The key is a nullable int in C# but can never be NULL in the table. EF
                    // treats a null value as not yet assigned, leaves the column out of the INSERT
                    // and fills the property from the identity value afterwards.
                    b.Property<int?>("AccountChartTaxesTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // Nullable in C# but marked required, so the column is NOT NULL. A link saved
                    // while this property is still null is rejected instead of being stored
                    // without an account.
                    b.Property<int?>("AccountsChartCode")
                        .IsRequired()
                        .HasColumnType("int");

                    b.Property<int>("TaxesTypeCode")
                        .HasColumnType("int");

                    b.HasKey("AccountChartTaxesTypeCode");

                    // Indexes on both foreign key columns support lookups from either side: all
                    // tax types for an account, or all accounts for a tax type.
                    b.HasIndex("AccountsChartCode");

                    b.HasIndex("TaxesTypeCode");

                    b.ToTable("AccountChartTaxesTypes", "Acc");
                });

            // Account in a tree-shaped chart. ParentId points to another account, and the account
            // also refers to a cost center, a cost center status and a follow list, all configured
            // in the relationship pass.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountsChart", b =>
                {
                    b.Property<int>("AccountsChartCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // Optional reference. A null value means the account has no cost center, and
                    // the relationship below allows that.
                    b.Property<int?>("CostCenterChartCode")
                        .HasColumnType("int");

                    // CostCenterStatusCode and FollowListCode are non-nullable ints, so every
                    // account must refer to an existing status and follow list.
                    b.Property<int>("CostCenterStatusCode")
                        .HasColumnType("int");

                    b.Property<int>("FollowListCode")
                        .HasColumnType("int");

                    // The database default is true, and the property counts as generated on add.
                    // EF leaves a bool out of the INSERT when it holds false, the C# default, so
                    // the database default applies. As a result, an account inserted with IsMain
                    // set to false is stored as true; only a later update can store false.
                    b.Property<bool>("IsMain")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(true);

                    // The default is false here, so leaving the value out and sending false give
                    // the same result. A true value is sent and stored as written.
                    b.Property<bool>("IsRelatedToTaxes")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    // Plain bit with no database default. An unset C# value is written as false.
                    b.Property<bool>("IsVisible")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // A null ParentId marks a top-level account. The self-reference below gives
                    // every non-null value a matching account row.
                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    // Required serial of up to 100 characters. The unique index further down makes
                    // it a second identifier for the account.
                    b.Property<string>("SerialNo")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.HasKey("AccountsChartCode");

                    b.HasIndex("CostCenterChartCode");

                    b.HasIndex("CostCenterStatusCode");

                    b.HasIndex("FollowListCode");

                    b.HasIndex("ParentId");

                    // Unique index: inserting a second account with an existing SerialNo fails. No
                    // filter is needed because the column cannot be NULL.
                    b.HasIndex("SerialNo")
                        .IsUnique();

                    b.ToTable("AccountsChart", "Acc");
                });

            // Bank master row. Bank accounts point to it through a required BankCode.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.Bank", b =>
                {
                    b.Property<int>("BankCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // The same database default as IsMain on accounts applies here. A bank
                    // inserted with IsVisible set to false is stored as true, because EF leaves a
                    // false bool out of the INSERT.
                    b.Property<bool>("IsVisible")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(true);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // The SWIFT code is required, up to 200 characters, with no unique index, so
                    // two banks may carry the same code.
                    b.Property<string>("SwiftCode")
                        .IsRequired()
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.HasKey("BankCode");

                    b.ToTable("Banks", "Acc");
                });

            // Account held at a bank. BankCode is a required foreign key. CurrencyCode is a plain
            // int with no index or relationship, so any value is accepted.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.BanksAccount", b =>
                {
                    b.Property<int>("BanksAccountCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("AccountNumber")
                        .IsRequired()
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.Property<int>("BankCode")
                        .HasColumnType("int");

                    b.Property<int>("CurrencyCode")
                        .HasColumnType("int");

                    // The true-by-default rule applies again: an explicit false on insert is
                    // replaced by the database default.
                    b.Property<bool>("IsVisible")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(true);

                    b.HasKey("BanksAccountCode");

                    b.HasIndex("BankCode");

                    // This entity has no owned audit block in the relationship pass, so
                    // BanksAccounts carries no creation or modification columns in this model.
                    b.ToTable("BanksAccounts", "Acc");
                });

            // Cost center in its own tree, built like the account chart. It has a self-referencing
            // ParentId, required names, a required SerialNo and a unique index on it.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CostCenterChart", b =>
                {
                    b.Property<int>("CostCenterChartCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // An insert with IsMain set to false is stored as true, for the same reason as
                    // on accounts.
                    b.Property<bool>("IsMain")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(true);

                    b.Property<bool>("IsVisible")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // A null ParentId marks a root cost center. Non-null values must name an
                    // existing cost center because of the self-reference configured later.
                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    b.Property<string>("SerialNo")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.HasKey("CostCenterChartCode");

                    b.HasIndex("ParentId");

                    // A cost center SerialNo must be unique within this table. Accounts keep a
                    // separate unique serial space in their own table.
                    b.HasIndex("SerialNo")
                        .IsUnique();

                    b.ToTable("CostCenterChart", "Acc");
                });

            // Lookup holding only names. Accounts must point to one of its rows through
            // CostCenterStatusCode.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CostCenterStatus", b =>
                {
                    b.Property<int>("CostCenterStatusCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("CostCenterStatusCode");

                    b.ToTable("CostCenterStatus", "Acc");
                });

            // Lookup that accounts must reference. PostToNextYear is a plain flag, written as
            // false when unset.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.FollowList", b =>
                {
                    b.Property<int>("FollowListCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<bool>("PostToNextYear")
                        .HasColumnType("bit");

                    b.HasKey("FollowListCode");

                    b.ToTable("FollowList", "Acc");
                });

            // The entity whose table Up creates. Its three scalar properties line up with the
            // GeneralPreparationCode, AppModuleCode and JournalTypeCode columns. The four audit
            // columns come from its owned audit block. No relationship to AppModule or JournalType
            // is declared anywhere, matching the absence of foreign keys in Up.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.GeneralPreparation", b =>
                {
                    b.Property<int>("GeneralPreparationCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // A plain int. Because no relationship is configured, EF neither loads a
                    // module through it nor checks that the module exists.
                    b.Property<int>("AppModuleCode")
                        .HasColumnType("int");

                    b.Property<int>("JournalTypeCode")
                        .HasColumnType("int");

                    b.HasKey("GeneralPreparationCode");

                    // Table and schema match the names passed to CreateTable and DropTable.
                    // Changing one without the others would make the model and the database
                    // disagree.
                    b.ToTable("GeneralPreparations", "Acc");
                });

            // Journal type with a required SerialNo. Unlike accounts and cost centers, no unique
            // index is declared, so duplicate serials are accepted.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.JournalType", b =>
                {
                    b.Property<int>("JournalTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("SerialNo")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.HasKey("JournalTypeCode");

                    b.ToTable("JournalType", "Acc");
                });

            // Safe tied to exactly one account through a required AccountsChartCode. IsVisible
            // follows the same true-by-default insert rule as Bank.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.Safe", b =>
                {
                    b.Property<int>("SafeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int>("AccountsChartCode")
                        .HasColumnType("int");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<bool>("IsVisible")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(true);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("SafeCode");

                    // The index on the foreign key backs the Saves collection on AccountsChart and
                    // the database's reference check when an account is deleted.
                    b.HasIndex("AccountsChartCode");

                    b.ToTable("Safes", "Acc");
                });

            // Tax type bound to one required account, with a rate or amount in TaxValue and the
            // same IsVisible default as Bank and Safe.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.TaxesType", b =>
                {
                    b.Property<int>("TaxesTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int>("AccountsChartCode")
                        .HasColumnType("int");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<bool>("IsVisible")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(true);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // real is a 4-byte single-precision float, about seven significant digits. A
                    // value such as 14.1 is stored as the nearest binary fraction and may read
                    // back with a small error.
                    b.Property<float>("TaxValue")
                        .HasColumnType("real");

                    b.HasKey("TaxesTypeCode");

                    b.HasIndex("AccountsChartCode");

                    b.ToTable("TaxesType", "Acc");
                });

            // Central inventory item. Four required lookups (category, group, type and nature) are
            // configured later, and ten dependent collections are registered on it in the final
            // pass.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCard", b =>
                {
                    b.Property<int>("ItemCardCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    // The nullable doubles (DemandLimit, ExpireAlarm, MaximumUnit, MinimumUnit,
                    // OverdraftQuantity and SlackPeriod) are NULL when no value was given. Zero
                    // and null are therefore different states.
                    b.Property<double?>("DemandLimit")
                        .HasColumnType("float");

                    // Both descriptions are required, so an item cannot be saved with either one
                    // null, even when only one language is filled in.
                    b.Property<string>("DescriptionAr")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("DescriptionEn")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<double?>("ExpireAlarm")
                        .HasColumnType("float");

                    b.Property<bool>("HaveExpireDate")
                        .HasColumnType("bit");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    // Optional serial stored as nvarchar(450). At 2 bytes per character, 450
                    // characters come to 900 bytes, which fits within SQL Server's index key size
                    // limit, so the column can carry the unique index below.
                    b.Property<string>("ItemCardSerial")
                        .HasColumnType("nvarchar(450)");

                    b.Property<int>("ItemCategoryCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemGroupCode")
                        .HasColumnType("int");

                    // nvarchar(max) has no length cap and cannot be an index key column.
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
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<int>("NatureItemCode")
                        .HasColumnType("int");

                    // A flag paired with the optional OverdraftQuantity. Nothing in the model ties
                    // the two together, so any rule linking them lives in the code that writes
                    // items.
                    b.Property<bool>("Overdraft")
                        .HasColumnType("bit");

                    b.Property<double?>("OverdraftQuantity")
                        .HasColumnType("float");

                    b.Property<bool>("ShowInRequest")
                        .HasColumnType("bit");

                    b.Property<double?>("SlackPeriod")
                        .HasColumnType("float");

                    // A plain sort number with no index or uniqueness, so several items may share
                    // a value.
                    b.Property<int>("SortNo")
                        .HasColumnType("int");

                    b.HasKey("ItemCardCode");

                    // Filtered unique index. Non-null serials must be distinct, while any number
                    // of items may leave the serial NULL. A plain unique index on SQL Server would
                    // allow only one NULL.
                    b.HasIndex("ItemCardSerial")
                        .IsUnique()
                        .HasFilter("[ItemCardSerial] IS NOT NULL");

                    b.HasIndex("ItemCategoryCode");

                    b.HasIndex("ItemGroupCode");

                    b.HasIndex("ItemTypeCode");

                    b.HasIndex("NatureItemCode");

                    b.ToTable("ItemCard", "Inv");
                });

            // Pairs an item with an alternative item. Only ItemCardCode is a foreign key.
            // AlternativeItemCardCode is a plain int with no index or relationship, so the
            // database does not check that it names an existing item.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardAlternative", b =>
                {
                    b.Property<int>("ItemCardAlternativeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int>("AlternativeItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.HasKey("ItemCardAlternativeCode");

                    // Only the owning item's column is indexed, so a search by alternative item
                    // has no index to use.
                    b.HasIndex("ItemCardCode");

                    b.ToTable("ItemCardAlternative", "Inv");
                });

            // Unit configuration for an item: a conversion Factor, purchase and sell prices and an
            // IsDefault flag. No unique index limits an item to one default unit or to one row per
            // unit.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnit", b =>
                {
                    b.Property<int>("ItemCardUnitCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // Factor is a double, so conversions such as 1/3 are approximate. A factor of
                    // 12 and a quantity of 2 give exactly 24, but fractional factors can leave
                    // tiny errors.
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

            // Barcode for an item in a given unit. The key is named with Id rather than Code, so
            // queries and the relationship pass must use ItemCardUnitBarCodeId.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnitBarCode", b =>
                {
                    b.Property<int>("ItemCardUnitBarCodeId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // Required, but stored as nvarchar(max), so it cannot carry an index. The
                    // database does not stop two rows from holding the same barcode.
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

            // Lookup that ItemCard references through a required, delete-restricted foreign key.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCategory", b =>
                {
                    b.Property<int>("ItemCategoryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.HasKey("ItemCategoryCode");

                    b.ToTable("ItemCategory", "Inv");
                });

            // Item group with a ParentId. No relationship is configured for ParentId, so it is a
            // plain nullable int that the database does not check against existing groups.
            modelBuilder.Entity("DAL.ERP.Entities.ItemGroup", b =>
                {
                    b.Property<int>("ItemGroupCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    b.HasKey("ItemGroupCode");

                    b.ToTable("ItemGroup", "Inv");
                });

            // Item type with the same unchecked ParentId as ItemGroup.
            modelBuilder.Entity("DAL.ERP.Entities.ItemType", b =>
                {
                    b.Property<int>("ItemTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    b.HasKey("ItemTypeCode");

                    b.ToTable("ItemType", "Inv");
                });

            // Unit of measure referenced by bill material lines, item units, barcodes, purchase
            // lines, stocktaking and store transaction details.
            modelBuilder.Entity("DAL.ERP.Entities.ItemUnit", b =>
                {
                    b.Property<int>("ItemUnitCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.HasKey("ItemUnitCode");

                    b.ToTable("ItemUnit", "Inv");
                });

            // Lookup for item nature, referenced by ItemCard through NatureItemCode.
            modelBuilder.Entity("DAL.ERP.Entities.NatureItem", b =>
                {
                    b.Property<int>("NatureItemCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.HasKey("NatureItemCode");

                    b.ToTable("NatureItem", "Inv");
                });

            // Purchase order header belonging to one supplier. ConslidatedPurchasesRequestCode and
            // PurchasesQuotationCode are nullable plain ints with no relationship, so neither is
            // checked against another table.
            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesOrder", b =>
                {
                    b.Property<int>("PurchasesOrderCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int?>("ConslidatedPurchasesRequestCode")
                        .HasColumnType("int");

                    b.Property<string>("Notes")
                        .HasColumnType("nvarchar(max)");

                    // The date type keeps no time of day. A value carrying a time is saved with
                    // that part dropped, so it reads back at midnight.
                    b.Property<DateTime>("PurchasesOrderDate")
                        .HasColumnType("date");

                    b.Property<int?>("PurchasesQuotationCode")
                        .HasColumnType("int");

                    b.Property<DateTime>("ShipmentDate")
                        .HasColumnType("date");

                    // A tinyint holds 0 to 255. The model gives the codes no meaning or check
                    // constraint, so any byte is stored.
                    b.Property<byte>("Status")
                        .HasColumnType("tinyint");

                    // StatusBy, StatusComment and StatusDate are all optional and stand apart from
                    // Status. The model does not require them to be filled when Status changes.
                    b.Property<int?>("StatusBy")
                        .HasColumnType("int");

                    b.Property<string>("StatusComment")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<DateTime?>("StatusDate")
                        .HasColumnType("datetime");

                    b.Property<int>("SupplierCode")
                        .HasColumnType("int");

                    b.HasKey("PurchasesOrderCode");

                    b.HasIndex("SupplierCode");

                    b.ToTable("PurchasesOrders", "Inv");
                });

            // Purchase order line pointing at an item, a unit and its order, with its own status
            // fields separate from the header's.
            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesOrderDetail", b =>
                {
                    b.Property<int>("PurchasesOrderDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    b.Property<int>("PurchasesOrderCode")
                        .HasColumnType("int");

                    // decimal(18,2) allows at most 16 digits before the point and 2 after, so the
                    // largest value is 9999999999999999.99. This applies to Quantity, TotalPrice
                    // and UnitPrice.
                    b.Property<decimal>("Quantity")
                        .HasColumnType("decimal(18,2)");

                    b.Property<byte>("Status")
                        .HasColumnType("tinyint");

                    b.Property<int?>("StatusBy")
                        .HasColumnType("int");

                    b.Property<string>("StatusComment")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<DateTime?>("StatusDate")
                        .HasColumnType("datetime");

                    // TotalPrice is stored on its own rather than computed. For example, Quantity
                    // 3 and UnitPrice 2.50 only yield a TotalPrice of 7.50 if the writing code
                    // sets it, and nothing here keeps the three consistent.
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

            // Supplier quotation header. Here ConslidatedPurchasesRequestCode is a required int,
            // unlike the nullable one on orders, and it still has no relationship.
            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesQuotation", b =>
                {
                    b.Property<int>("PurchasesQuotationCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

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

            // Quotation line with the same item, unit, quantity and price layout as order lines,
            // but without status fields.
            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesQuotationDetail", b =>
                {
                    b.Property<int>("PurchasesQuotationDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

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

            // Recipe with a nullable int key. As with AccountChartTaxesType, a null key means not
            // yet assigned, and the identity value fills it on insert.
            modelBuilder.Entity("DAL.ERP.Entities.Recipe", b =>
                {
                    b.Property<int?>("RecipeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.HasKey("RecipeCode");

                    b.ToTable("Recipe", "Inv");
                });

            // User record with only scalar columns. Almost every text column is optional
            // nvarchar(max), and no relationship is declared from this entity, so codes such as
            // SecurityGroupCode, EmployeeCode and DefaultMenuCode are not checked.
            modelBuilder.Entity("DAL.ERP.Entities.SecurityUser", b =>
                {
                    b.Property<int>("SecurityUserCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("DefaultMenuCode")
                        .HasColumnType("int");

                    b.Property<string>("Email")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("EmployeeCode")
                        .HasColumnType("int");

                    // IsActive, IsAdmin and IsEditable are plain bits with no defaults, so an
                    // unset value is written as false.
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

                    // No schema is given, so the table lives in the database's default schema
                    // rather than in Inv or Acc.
                    b.ToTable("SecurityUser");
                });

            // Counted line within a stocktaking. It records a book balance, an actual balance and
            // a stored difference. Nothing in the model derives Difference from the other two, so
            // the writing code must keep them consistent.
            modelBuilder.Entity("DAL.ERP.Entities.StocktakingDetail", b =>
                {
                    b.Property<int>("StocktakingDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<double>("ActualBalance")
                        .HasColumnType("float");

                    b.Property<double>("BookBalance")
                        .HasColumnType("float");

                    b.Property<double>("Difference")
                        .HasColumnType("float");

                    // The expiry is date only and optional, so lines for items without expiry
                    // leave it NULL.
                    b.Property<DateTime?>("ExpireDate")
                        .HasColumnType("date");

                    // Named ItemCode rather than ItemCardCode. The relationship pass binds it to
                    // ItemCard through the navigation named Item, and UnitCode binds to ItemUnit
                    // as Unit.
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

            // Stocktaking header for one store on one date. Its audit block uses the Creation
            // owned type, which holds only creation fields.
            modelBuilder.Entity("DAL.ERP.Entities.StocktakingMaster", b =>
                {
                    b.Property<int>("StocktakingMasterCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<DateTime>("StocktakingDate")
                        .HasColumnType("date");

                    b.Property<int>("StoreCode")
                        .HasColumnType("int");

                    b.HasKey("StocktakingMasterCode");

                    b.HasIndex("StoreCode");

                    b.ToTable("StocktakingMaster", "Inv");
                });

            // Store with an optional financial branch and a filtered unique serial.
            // CostCenterCode, AccountCode and ParentId have no relationships, so they are plain
            // numbers without reference checks.
            modelBuilder.Entity("DAL.ERP.Entities.Store", b =>
                {
                    b.Property<int>("StoreCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int?>("AccountCode")
                        .HasColumnType("int");

                    b.Property<string>("AddressAr")
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("AddressEn")
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    // CostCenterCode is a non-nullable int, so every store stores some value, 0 if
                    // unset, even though no cost center row is required to match it.
                    b.Property<int>("CostCenterCode")
                        .HasColumnType("int");

                    b.Property<int?>("FinancialBranchCode")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    b.Property<string>("ResponsiblePerson")
                        .HasColumnType("nvarchar(max)");

                    // nvarchar(450) keeps the column within the 900-byte index key limit, so it
                    // can carry the filtered unique index below.
                    b.Property<string>("StoreSerial")
                        .HasColumnType("nvarchar(450)");

                    b.HasKey("StoreCode");

                    b.HasIndex("FinancialBranchCode");

                    // The filter lets many stores leave StoreSerial NULL while still rejecting a
                    // duplicate non-null serial.
                    b.HasIndex("StoreSerial")
                        .IsUnique()
                        .HasFilter("[StoreSerial] IS NOT NULL");

                    b.ToTable("Store", "Inv");
                });

            // Weighted average cost history per item and store. There is no identity key; rows are
            // identified by the three-part composite key below.
            modelBuilder.Entity("DAL.ERP.Entities.StoreItemWeightedAverageCost", b =>
                {
                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("StoreCode")
                        .HasColumnType("int");

                    // datetime2 keeps fractions of a second. Two rows for the same item and store
                    // therefore differ whenever their timestamps differ at all, even by a fraction
                    // of a second.
                    b.Property<DateTime>("TransactionDate")
                        .HasColumnType("datetime2");

                    b.Property<double>("WeightedAverageCost")
                        .HasColumnType("float");

                    // The composite key orders rows by item, then store, then time. Because
                    // ItemCardCode leads the key, EF adds no separate index for that foreign key
                    // and only adds the StoreCode index.
                    b.HasKey("ItemCardCode", "StoreCode", "TransactionDate");

                    b.HasIndex("StoreCode");

                    b.ToTable("StoreItemWeightedAverageCost", "Inv");
                });

            // Read model combining master-level and detail-level store transaction fields in one
            // row. It has a key but no indexes or relationships, and no other entity points to it.
            modelBuilder.Entity("DAL.ERP.Entities.StoreTransaction", b =>
                {
                    // Declared as identity, but because this entity is mapped to a view, the key
                    // only identifies rows that EF reads.
                    b.Property<int>("StoreTransactionDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int?>("AccountCode")
                        .HasColumnType("int");

                    b.Property<int?>("CostCenterCode")
                        .HasColumnType("int");

                    b.Property<byte>("DetailTransactionStatus")
                        .HasColumnType("tinyint");

                    b.Property<int?>("DetailTransactionStatusBy")
                        .HasColumnType("int");

                    b.Property<DateTime?>("DetailTransactionStatusDate")
                        .HasColumnType("datetime2");

                    b.Property<DateTime?>("ExpireDate")
                        .HasColumnType("datetime2");

                    b.Property<int>("Indicator")
                        .HasColumnType("int");

                    b.Property<int>("ItemCode")
                        .HasColumnType("int");

                    // Master-level status fields sit next to the detail-level ones, so one row
                    // carries both states separately.
                    b.Property<byte>("MasterTransactionStatus")
                        .HasColumnType("tinyint");

                    b.Property<int?>("MasterTransactionStatusBy")
                        .HasColumnType("int");

                    b.Property<DateTime?>("MasterTransactionStatusDate")
                        .HasColumnType("datetime2");

                    b.Property<double>("Quantity")
                        .HasColumnType("float");

                    b.Property<int>("StoreCode")
                        .HasColumnType("int");

                    b.Property<int>("StoreTransactionMasterCode")
                        .HasColumnType("int");

                    b.Property<int>("StoreTransactionMasterSerial")
                        .HasColumnType("int");

                    b.Property<int?>("SupplierCode")
                        .HasColumnType("int");

                    b.Property<DateTime>("TransactionDate")
                        .HasColumnType("datetime2");

                    b.Property<int>("TransactionStoreCode")
                        .HasColumnType("int");

                    b.Property<int>("TransactionTypeCode")
                        .HasColumnType("int");

                    b.Property<int>("UnitCode")
                        .HasColumnType("int");

                    b.Property<double>("UnitPrice")
                        .HasColumnType("float");

                    b.HasKey("StoreTransactionDetailCode");

                    // The table mapping is excluded from migrations, so no migration ever creates,
                    // alters or drops StoreTransactions.
                    b.ToTable("StoreTransactions", t => t.ExcludeFromMigrations());

                    // The entity reads from the StoreTransactions view in the INV schema. That
                    // view must already exist in the database before this entity is queried.
                    b.ToView("StoreTransactions", "INV");
                });

            // Line of a store transaction: one item in one unit, at one store, under one master,
            // with a quantity, a unit price and its own status fields.
            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionDetail", b =>
                {
                    b.Property<int>("StoreTransactionDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // Optional second quantity. NULL means no additional unit was recorded, which
                    // is distinct from 0.
                    b.Property<double?>("AdditionalUnit")
                        .HasColumnType("float");

                    b.Property<DateTime?>("ExpireDate")
                        .HasColumnType("date");

                    // Indicator is a plain int with no check, so the model accepts any value.
                    b.Property<int>("Indicator")
                        .HasColumnType("int");

                    b.Property<int>("ItemCode")
                        .HasColumnType("int");

                    b.Property<string>("NoteAr")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("NoteEn")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<double>("Quantity")
                        .HasColumnType("float");

                    b.Property<int>("StoreCode")
                        .HasColumnType("int");

                    b.Property<int>("StoreTransactionMasterCode")
                        .HasColumnType("int");

                    // A line-level status byte (0 to 255), with optional actor, comment and date,
                    // kept separately from the master's TransactionStatus.
                    b.Property<byte>("TransactionStatus")
                        .HasColumnType("tinyint");

                    b.Property<int?>("TransactionStatusBy")
                        .HasColumnType("int");

                    b.Property<string>("TransactionStatusComment")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<DateTime?>("TransactionStatusDate")
                        .HasColumnType("datetime");

                    b.Property<int>("UnitCode")
                        .HasColumnType("int");

                    // UnitPrice is a double here, while purchase lines use decimal(18,2). Values
                    // carried between the two are converted between binary and decimal
                    // representations.
                    b.Property<double>("UnitPrice")
                        .HasColumnType("float");

                    b.HasKey("StoreTransactionDetailCode");

                    b.HasIndex("ItemCode");

                    b.HasIndex("StoreCode");

                    b.HasIndex("StoreTransactionMasterCode");

                    b.HasIndex("UnitCode");

                    b.ToTable("StoreTransactionDetail", "Inv");
                });

            // Store transaction header. It must name a store and a transaction type, and it may
            // refer to a purchase order, a stocktaking and a supplier. It owns the detail lines
            // and sync journal rows registered in the final pass.
            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionMaster", b =>
                {
                    b.Property<int>("StoreTransactionMasterCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int?>("AccountCode")
                        .HasColumnType("int");

                    b.Property<int?>("CostCenterCode")
                        .HasColumnType("int");

                    b.Property<string>("DescriptionAr")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("DescriptionEn")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    // DocumentNo is free text with no uniqueness, so several transactions may
                    // carry the same document number.
                    b.Property<string>("DocumentNo")
                        .HasColumnType("nvarchar(max)");

                    // MasterRequestCode is a nullable plain int with no relationship, so the
                    // database does not check it.
                    b.Property<int?>("MasterRequestCode")
                        .HasColumnType("int");

                    b.Property<int?>("PurchasesOrderCode")
                        .HasColumnType("int");

                    b.Property<int?>("StocktakingMasterCode")
                        .HasColumnType("int");

                    // A required int with no identity and no unique index. The database neither
                    // assigns it nor prevents two masters from sharing a serial.
                    b.Property<int>("StoreTransactionMasterSerial")
                        .HasColumnType("int");

                    b.Property<int?>("SupplierCode")
                        .HasColumnType("int");

                    // The transaction date is date only, so any time of day is dropped when
                    // saving.
                    b.Property<DateTime>("TransactionDate")
                        .HasColumnType("date");

                    b.Property<byte>("TransactionStatus")
                        .HasColumnType("tinyint");

                    b.Property<int?>("TransactionStatusBy")
                        .HasColumnType("int");

                    b.Property<string>("TransactionStatusComment")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<DateTime?>("TransactionStatusDate")
                        .HasColumnType("datetime");

                    b.Property<int>("TransactionStoreCode")
                        .HasColumnType("int");

                    b.Property<int>("TransactionTypeCode")
                        .HasColumnType("int");

                    b.HasKey("StoreTransactionMasterCode");

                    // One index per foreign key (purchase order, stocktaking, supplier, store and
                    // type) supports the joins and delete checks of the relationships declared
                    // later.
                    b.HasIndex("PurchasesOrderCode");

                    b.HasIndex("StocktakingMasterCode");

                    b.HasIndex("SupplierCode");

                    b.HasIndex("TransactionStoreCode");

                    b.HasIndex("TransactionTypeCode");

                    b.ToTable("StoreTransactionMaster", "Inv");
                });

            // Grants a user access to a store. Only StoreCode is a foreign key; SecurityUserCode
            // is a plain int with no index.
            modelBuilder.Entity("DAL.ERP.Entities.StoreUserPrivilege", b =>
                {
                    b.Property<int>("StoreUserPrivilegeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int>("SecurityUserCode")
                        .HasColumnType("int");

                    b.Property<int>("StoreCode")
                        .HasColumnType("int");

                    b.HasKey("StoreUserPrivilegeCode");

                    b.HasIndex("StoreCode");

                    b.ToTable("StoreUserPrivilege", "Inv");
                });

            // Supplier in a required supplier group, with a filtered unique serial. AccountNoCode
            // is a plain nullable int without a relationship.
            modelBuilder.Entity("DAL.ERP.Entities.Supplier", b =>
                {
                    b.Property<int>("SupplierCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int?>("AccountNoCode")
                        .HasColumnType("int");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<int>("SupplierGroupCode")
                        .HasColumnType("int");

                    b.Property<string>("SupplierSerial")
                        .HasColumnType("nvarchar(450)");

                    // Tax file and tax ID numbers are optional nvarchar(max) with no uniqueness or
                    // format check.
                    b.Property<string>("TaxFileNo")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("TaxIdNo")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("SupplierCode");

                    b.HasIndex("SupplierGroupCode");

                    // Many suppliers may have no serial, but two non-null serials cannot be equal.
                    b.HasIndex("SupplierSerial")
                        .IsUnique()
                        .HasFilter("[SupplierSerial] IS NOT NULL");

                    b.ToTable("Supplier", "Inv");
                });

            // Contact person for a supplier. PersonName and Phone1 are required, and the other
            // fields may be NULL.
            modelBuilder.Entity("DAL.ERP.Entities.SupplierContactData", b =>
                {
                    b.Property<int>("SupplierContactDataCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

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

            // Supplier group with an optional AccountCode that is a plain int without a
            // relationship.
            modelBuilder.Entity("DAL.ERP.Entities.SupplierGroup", b =>
                {
                    b.Property<int>("SupplierGroupCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int?>("AccountCode")
                        .HasColumnType("int");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.HasKey("SupplierGroupCode");

                    b.ToTable("SupplierGroup", "Inv");
                });

            // Journal line tied optionally to a store transaction master, with account and cost
            // center codes, an amount, a line type and synchronisation tracking fields.
            modelBuilder.Entity("DAL.ERP.Entities.SyncJournal", b =>
                {
                    b.Property<int>("SyncJournalCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // AccountCode and CostCenterCode are text of up to 50 characters here, whereas
                    // other entities hold those codes as ints. Any conversion between the two
                    // forms happens outside this model.
                    b.Property<string>("AccountCode")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    // Optional amount at decimal(18,2); NULL is distinct from 0.00.
                    b.Property<decimal?>("Amount")
                        .HasColumnType("decimal(18,2)");

                    b.Property<string>("CostCenterCode")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<int?>("FinancialBranchCode")
                        .HasColumnType("int");

                    b.Property<byte?>("IndicatorType")
                        .HasColumnType("tinyint");

                    // The database default is false. Because a false bool is left out of the
                    // INSERT, new rows start as false whether or not the property was set, while
                    // an explicit true is written.
                    b.Property<bool>("IsSynced")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    // LineType holds at most one character, so a longer value fails on save.
                    b.Property<string>("LineType")
                        .HasMaxLength(1)
                        .HasColumnType("nvarchar(1)");

                    b.Property<string>("Notes")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<int?>("StoreTransactionMasterCode")
                        .HasColumnType("int");

                    // SyncDateTime is optional datetime, NULL on rows that carry no sync time, and
                    // is not tied to IsSynced by any constraint.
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

            // Menu entry with controller, action, HTTP method and image text. It is stored in the
            // default schema. ParentID has no relationship, so the tree it forms is not checked by
            // the database.
            modelBuilder.Entity("DAL.ERP.Entities.SystemMenu", b =>
                {
                    b.Property<int>("SystemMenuCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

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

                    // Sequence is optional, so entries without one sort according to how the
                    // reading query treats NULL.
                    b.Property<int?>("Sequence")
                        .HasColumnType("int");

                    b.Property<bool>("ShowInPrivilegePage")
                        .HasColumnType("bit");

                    b.HasKey("SystemMenuCode");

                    b.ToTable("SystemMenu");
                });

            // Transaction type with IndicatorType and ShownPrice as bytes (0 to 255), an optional
            // Color of up to 50 characters and an IsPredefined flag.
            modelBuilder.Entity("DAL.ERP.Entities.TransactionType", b =>
                {
                    b.Property<int>("TransactionTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("Color")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<byte>("IndicatorType")
                        .HasColumnType("tinyint");

                    b.Property<bool>("IsPredefined")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<byte>("ShownPrice")
                        .HasColumnType("tinyint");

                    b.HasKey("TransactionTypeCode");

                    b.ToTable("TransactionType", "Inv");
                });

            // Per-user rights on a transaction type: CanEdit and ViewPrice flags.
            // TransactionTypeCode is a foreign key, while SecurityUserCode is a plain int.
            modelBuilder.Entity("DAL.ERP.Entities.TransactionTypeUserPrivilege", b =>
                {
                    b.Property<int>("TransactionTypeUserPrivilegeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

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

            // Second pass: relationships and owned types. Entities that appear again here refer
            // back to the properties declared in the first pass by the same name strings.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
                {
                    // Required many-to-one with Restrict. Every bill material line must point to
                    // an existing item, and deleting an item that still has lines fails instead of
                    // removing or orphaning them. The WithMany name is the collection registered
                    // on ItemCard in the final pass.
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

                    // Recipe is referenced the same way. A recipe cannot be deleted while bill
                    // material lines point to it.
                    b.HasOne("DAL.ERP.Entities.Recipe", "Recipe")
                        .WithMany("BillMaterial")
                        .HasForeignKey("RecipeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Owned audit value stored in the same table as its owner. It exists only as
                    // part of a BillMaterial row and is not a separate entity set.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            // The owned type's key mirrors the owner's key column, which is how
                            // both map onto one row.
                            b1.Property<int>("BillMaterialCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            // CreatedBy and CreationDate are non-nullable in the owned type, while
                            // ModificationDate and ModifiedBy are nullable. A row created but
                            // never edited therefore holds NULL in the two modification fields.
                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("BillMaterialCode");

                            // Names the owner's table, which places the audit columns inside
                            // BillMaterial rather than in a table of their own.
                            b1.ToTable("BillMaterial");

                            // The owned key is also the foreign key to the owner. That makes the
                            // relation one-to-one on the same row, so the audit fields cannot
                            // outlive or be shared between owners.
                            b1.WithOwner()
                                .HasForeignKey("BillMaterialCode");
                        });

                    // Registers the navigations configured above so the model knows the properties
                    // on BillMaterial that expose them.
                    b.Navigation("Audit");

                    b.Navigation("ItemCard");

                    b.Navigation("ItemUnit");

                    b.Navigation("Recipe");
                });

            // Content lines require their bill material, item and unit. Restrict means a bill
            // material with content lines cannot be deleted until those lines are removed.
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

                    b.Navigation("BillMaterial");

                    b.Navigation("ItemCard");

                    b.Navigation("ItemUnit");
                });

            // FinancialBranch has no foreign keys of its own; this block only adds its
            // CreateModify audit fields onto the FinancialBranches row.
            modelBuilder.Entity("DAL.ERP.Entities.FinancialBranch", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("FinancialBranchCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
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

                    b.Navigation("Audit");
                });

            // Both ends of the account-to-tax-type link are required, with no delete behavior
            // stated here. The inverse collections share the name AccountChartTaxesTypeNavigation
            // on both AccountsChart and TaxesType.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountChartTaxesType", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountCharttNavigation")
                        .WithMany("AccountChartTaxesTypeNavigation")
                        .HasForeignKey("AccountsChartCode")
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GenerlLedger.TaxesType", "TaxesTypeNavigation")
                        .WithMany("AccountChartTaxesTypeNavigation")
                        .HasForeignKey("TaxesTypeCode")
                        .IsRequired();

                    b.Navigation("AccountCharttNavigation");

                    b.Navigation("TaxesTypeNavigation");
                });

            // Four relationships on the account: an optional cost center, a required status, a
            // required follow list and an optional parent account.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountsChart", b =>
                {
                    // Optional with Restrict. An account may have no cost center, but a cost
                    // center that accounts still reference cannot be deleted.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.CostCenterChart", "CostCenterChartNavigation")
                        .WithMany("AccountsChartNavigation")
                        .HasForeignKey("CostCenterChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Required with Restrict. Every account needs a status row, and a status still
                    // in use cannot be deleted. The follow list below follows the same rule.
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

                    // Self-reference building the account tree. ParentNavigation points up, and
                    // AccountsChartNavigation on the same type is the set of direct children. The
                    // same collection name on CostCenterChart, CostCenterStatus and FollowList
                    // belongs to different relationships on those types.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "ParentNavigation")
                        .WithMany("AccountsChartNavigation")
                        .HasForeignKey("ParentId");

                    // Audit fields for accounts, stored in the AccountsChart row and linked
                    // through the shared key.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("AccountsChartCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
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

                    b.Navigation("Audit");

                    b.Navigation("CostCenterChartNavigation");

                    b.Navigation("CostCenterStatusNavigation");

                    b.Navigation("FollowListNavigation");

                    b.Navigation("ParentNavigation");
                });

            // Bank declares no foreign keys; this block only places its audit fields in the Banks
            // row.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.Bank", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("BankCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("BankCode");

                            b1.ToTable("Banks");

                            b1.WithOwner()
                                .HasForeignKey("BankCode");
                        });

                    b.Navigation("Audit");
                });

            // Each bank account requires its bank. The inverse collection on Bank is BankAccounts,
            // which the final pass registers.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.BanksAccount", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.Bank", "Bank")
                        .WithMany("BankAccounts")
                        .HasForeignKey("BankCode")
                        .IsRequired();

                    b.Navigation("Bank");
                });

            // Self-reference for the cost center tree. The inverse collection
            // CostCenterChartNavigation lists a cost center's direct children.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CostCenterChart", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.CostCenterChart", "ParentNavigation")
                        .WithMany("CostCenterChartNavigation")
                        .HasForeignKey("ParentId");

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("CostCenterChartCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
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

                    b.Navigation("Audit");

                    b.Navigation("ParentNavigation");
                });

            // Audit fields only, stored in the CostCenterStatus row.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CostCenterStatus", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("CostCenterStatusCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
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

                    b.Navigation("Audit");
                });

            // Audit fields only, stored in the FollowList row.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.FollowList", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("FollowListCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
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

                    b.Navigation("Audit");
                });

            // Audit fields for the entity created by Up. They map onto the CreatedBy,
            // CreationDate, ModifiedBy and ModificationDate columns added next to the two code
            // columns.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.GeneralPreparation", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("GeneralPreparationCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("GeneralPreparationCode");

                            b1.ToTable("GeneralPreparations");

                            b1.WithOwner()
                                .HasForeignKey("GeneralPreparationCode");
                        });

                    b.Navigation("Audit");
                });

            // Audit fields only, stored in the JournalType row.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.JournalType", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("JournalTypeCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("JournalTypeCode");

                            b1.ToTable("JournalType");

                            b1.WithOwner()
                                .HasForeignKey("JournalTypeCode");
                        });

                    b.Navigation("Audit");
                });

            // Each safe requires an account, and an account with safes cannot be deleted. The
            // inverse collection on AccountsChart is named Saves.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.Safe", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountsChart")
                        .WithMany("Saves")
                        .HasForeignKey("AccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("SafeCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("SafeCode");

                            b1.ToTable("Safes");

                            b1.WithOwner()
                                .HasForeignKey("SafeCode");
                        });

                    b.Navigation("AccountsChart");

                    b.Navigation("Audit");
                });

            // Each tax type requires an account. The inverse collection on AccountsChart is
            // TaxesTypes, registered in the final pass.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.TaxesType", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountsChartNavigation")
                        .WithMany("TaxesTypes")
                        .HasForeignKey("AccountsChartCode")
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("TaxesTypeCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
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

                    b.Navigation("AccountsChartNavigation");

                    b.Navigation("Audit");
                });

            // An item requires a category, group, type and nature. All four use Restrict, so none
            // of those lookups can be deleted while items still use them.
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

                    // Audit fields for items, stored in the ItemCard row.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ItemCardCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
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

                    b.Navigation("Audit");

                    b.Navigation("ItemCategory");

                    b.Navigation("ItemGroup");

                    b.Navigation("ItemType");

                    b.Navigation("NatureItem");
                });

            // Only the owning item is linked. The alternative item code stays a plain number, so
            // deleting an item that is named only as an alternative is not blocked here.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardAlternative", b =>
                {
                    b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                        .WithMany("ItemCardAlternative")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ItemCard");
                });

            // An item unit requires both its item and its unit, and deleting either principal is
            // refused while item unit rows remain.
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

                    b.Navigation("ItemCard");

                    b.Navigation("ItemUnit");
                });

            // A barcode requires its item and unit, both with Restrict, mirroring ItemCardUnit but
            // as separate rows without a link to ItemCardUnit itself.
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

                    b.Navigation("ItemCard");

                    b.Navigation("ItemUnit");
                });

            // Audit fields only, stored in the ItemCategory row.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCategory", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ItemCategoryCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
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

                    b.Navigation("Audit");
                });

            // Audit fields only, stored in the ItemGroup row. ParentId stays without a
            // relationship.
            modelBuilder.Entity("DAL.ERP.Entities.ItemGroup", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ItemGroupCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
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

                    b.Navigation("Audit");
                });

            // Audit fields only, stored in the ItemType row.
            modelBuilder.Entity("DAL.ERP.Entities.ItemType", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ItemTypeCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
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

                    b.Navigation("Audit");
                });

            // Audit fields only, stored in the ItemUnit row.
            modelBuilder.Entity("DAL.ERP.Entities.ItemUnit", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ItemUnitCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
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

                    b.Navigation("Audit");
                });

            // Every purchase order requires a supplier, and a supplier with orders cannot be
            // deleted.
            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesOrder", b =>
                {
                    b.HasOne("DAL.ERP.Entities.Supplier", "Supplier")
                        .WithMany("PurchasesOrders")
                        .HasForeignKey("SupplierCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("PurchasesOrderCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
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

                    b.Navigation("Audit");

                    b.Navigation("Supplier");
                });

            // Order lines require their order, item and unit. An order with lines cannot be
            // deleted until the lines are removed.
            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesOrderDetail", b =>
                {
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

                    b.Navigation("ItemCard");

                    b.Navigation("ItemUnit");

                    b.Navigation("PurchasesOrder");
                });

            // Every quotation requires a supplier, with deletion restricted in the same way as for
            // orders.
            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesQuotation", b =>
                {
                    b.HasOne("DAL.ERP.Entities.Supplier", "Supplier")
                        .WithMany("PurchasesQuotations")
                        .HasForeignKey("SupplierCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("PurchasesQuotationCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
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

                    b.Navigation("Audit");

                    b.Navigation("Supplier");
                });

            // Quotation lines require their quotation, item and unit, each with Restrict.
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

                    b.Navigation("ItemCard");

                    b.Navigation("ItemUnit");

                    b.Navigation("PurchasesQuotation");
                });

            // Stocktaking lines bind ItemCode to ItemCard as Item and UnitCode to ItemUnit as
            // Unit, plus their master. All three are required and restricted.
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

                    b.Navigation("Item");

                    b.Navigation("StocktakingMaster");

                    b.Navigation("Unit");
                });

            // Each stocktaking requires a store, and a store with stocktakings cannot be deleted.
            modelBuilder.Entity("DAL.ERP.Entities.StocktakingMaster", b =>
                {
                    b.HasOne("DAL.ERP.Entities.Store", "Store")
                        .WithMany("StocktakingMasters")
                        .HasForeignKey("StoreCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Uses the Creation owned type, which holds only CreatedBy and CreationDate,
                    // so stocktaking rows record no modification fields.
                    b.OwnsOne("SharedKernel.Global.Entities.Creation", "Audit", b1 =>
                        {
                            b1.Property<int>("StocktakingMasterCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.HasKey("StocktakingMasterCode");

                            b1.ToTable("StocktakingMaster");

                            b1.WithOwner()
                                .HasForeignKey("StocktakingMasterCode");
                        });

                    b.Navigation("Audit");

                    b.Navigation("Store");
                });

            // Optional branch with Restrict. A store may have no branch, but a branch that stores
            // still reference cannot be deleted.
            modelBuilder.Entity("DAL.ERP.Entities.Store", b =>
                {
                    b.HasOne("DAL.ERP.Entities.FinancialBranch", "FinancialBranch")
                        .WithMany("Stores")
                        .HasForeignKey("FinancialBranchCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("StoreCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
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

                    b.Navigation("Audit");

                    b.Navigation("FinancialBranch");
                });

            // Both parts of the composite key that are foreign keys are required and restricted.
            // An item or store with cost history cannot be deleted.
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

                    b.Navigation("ItemCard");

                    b.Navigation("Store");
                });

            // Transaction lines require their item, store, master and unit. Restrict on the master
            // means a transaction header with lines cannot be deleted directly.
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

                    b.Navigation("Item");

                    b.Navigation("Store");

                    b.Navigation("StoreTransactionMaster");

                    b.Navigation("Unit");
                });

            // Header relationships. The purchase order, stocktaking and supplier are optional,
            // while the transaction store and the transaction type are required. All five use
            // Restrict.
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

                    // TransactionStoreCode is the only store reference on the header, exposed as
                    // TransactionStore. The inverse collection on Store is
                    // StoreTransactionMasters.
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

                    // Audit fields for transaction headers, stored in the StoreTransactionMaster
                    // row.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("StoreTransactionMasterCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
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

                    b.Navigation("Audit");

                    b.Navigation("PurchasesOrder");

                    b.Navigation("StocktakingMaster");

                    b.Navigation("Supplier");

                    b.Navigation("TransactionStore");

                    b.Navigation("TransactionType");
                });

            // Each privilege requires its store. The audit block uses the Creation owned type, so
            // privileges record who created them and when, but not later edits.
            modelBuilder.Entity("DAL.ERP.Entities.StoreUserPrivilege", b =>
                {
                    b.HasOne("DAL.ERP.Entities.Store", "Store")
                        .WithMany("StoreUserPrivileges")
                        .HasForeignKey("StoreCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.Creation", "Audit", b1 =>
                        {
                            b1.Property<int>("StoreUserPrivilegeCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.HasKey("StoreUserPrivilegeCode");

                            b1.ToTable("StoreUserPrivilege");

                            b1.WithOwner()
                                .HasForeignKey("StoreUserPrivilegeCode");
                        });

                    b.Navigation("Audit");

                    b.Navigation("Store");
                });

            // Every supplier requires a group, and a group with suppliers cannot be deleted.
            modelBuilder.Entity("DAL.ERP.Entities.Supplier", b =>
                {
                    b.HasOne("DAL.ERP.Entities.SupplierGroup", "SupplierGroup")
                        .WithMany("Supplier")
                        .HasForeignKey("SupplierGroupCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("SupplierCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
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

                    b.Navigation("Audit");

                    b.Navigation("SupplierGroup");
                });

            // Contact rows require their supplier, so a supplier with contacts cannot be deleted
            // until they are removed.
            modelBuilder.Entity("DAL.ERP.Entities.SupplierContactData", b =>
                {
                    b.HasOne("DAL.ERP.Entities.Supplier", "Supplier")
                        .WithMany("SupplierContactData")
                        .HasForeignKey("SupplierCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("Supplier");
                });

            // Audit fields only, stored in the SupplierGroup row.
            modelBuilder.Entity("DAL.ERP.Entities.SupplierGroup", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("SupplierGroupCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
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

                    b.Navigation("Audit");
                });

            // Optional link to a transaction header with Restrict. A journal row may have no
            // header, but a header with journal rows cannot be deleted.
            modelBuilder.Entity("DAL.ERP.Entities.SyncJournal", b =>
                {
                    b.HasOne("DAL.ERP.Entities.StoreTransactionMaster", "StoreTransactionMaster")
                        .WithMany("SyncJournals")
                        .HasForeignKey("StoreTransactionMasterCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.Navigation("StoreTransactionMaster");
                });

            // Audit fields only, stored in the TransactionType row.
            modelBuilder.Entity("DAL.ERP.Entities.TransactionType", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("TransactionTypeCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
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

                    b.Navigation("Audit");
                });

            // Each privilege requires its transaction type, restricted on delete, and carries full
            // CreateModify audit fields.
            modelBuilder.Entity("DAL.ERP.Entities.TransactionTypeUserPrivilege", b =>
                {
                    b.HasOne("DAL.ERP.Entities.TransactionType", "TransactionType")
                        .WithMany("TransactionTypeUserPrivileges")
                        .HasForeignKey("TransactionTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("TransactionTypeUserPrivilegeCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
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

                    b.Navigation("Audit");

                    b.Navigation("TransactionType");
                });

            // Final pass: registers the collection navigations on principal entities. Each name
            // must match the WithMany name used in the relationship pass so that both ends form
            // one relationship.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
                {
                    b.Navigation("BillMaterialItemContent");
                });

            modelBuilder.Entity("DAL.ERP.Entities.FinancialBranch", b =>
                {
                    b.Navigation("Stores");
                });

            // AccountsChart exposes four collections. AccountsChartNavigation here is the child
            // accounts from the parent self-reference, and Saves holds its safes.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountsChart", b =>
                {
                    b.Navigation("AccountChartTaxesTypeNavigation");

                    b.Navigation("AccountsChartNavigation");

                    b.Navigation("Saves");

                    b.Navigation("TaxesTypes");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.Bank", b =>
                {
                    b.Navigation("BankAccounts");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CostCenterChart", b =>
                {
                    b.Navigation("AccountsChartNavigation");

                    b.Navigation("CostCenterChartNavigation");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CostCenterStatus", b =>
                {
                    b.Navigation("AccountsChartNavigation");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.FollowList", b =>
                {
                    b.Navigation("AccountsChartNavigation");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.TaxesType", b =>
                {
                    b.Navigation("AccountChartTaxesTypeNavigation");
                });

            // ItemCard is the principal of ten relationships, each declared with Restrict except
            // none that are optional. An item in use by any of these collections cannot be
            // deleted.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCard", b =>
                {
                    b.Navigation("BillMaterial");

                    b.Navigation("BillMaterialItemContent");

                    b.Navigation("ItemCardAlternative");

                    b.Navigation("ItemCardUnit");

                    b.Navigation("ItemCardUnitBarCode");

                    b.Navigation("PurchasesOrderDetails");

                    b.Navigation("PurchasesQuotationDetails");

                    b.Navigation("StocktakingDetails");

                    b.Navigation("StoreItemWeightedAverageCosts");

                    b.Navigation("StoreTransactionDetails");
                });

            modelBuilder.Entity("DAL.ERP.Entities.ItemCategory", b =>
                {
                    b.Navigation("ItemCard");
                });

            modelBuilder.Entity("DAL.ERP.Entities.ItemGroup", b =>
                {
                    b.Navigation("ItemCard");
                });

            modelBuilder.Entity("DAL.ERP.Entities.ItemType", b =>
                {
                    b.Navigation("ItemCard");
                });

            // ItemUnit is the principal for eight collections. A unit referenced by any of them
            // cannot be deleted.
            modelBuilder.Entity("DAL.ERP.Entities.ItemUnit", b =>
                {
                    b.Navigation("BillMaterial");

                    b.Navigation("BillMaterialItemContent");

                    b.Navigation("ItemCardUnit");

                    b.Navigation("ItemCardUnitBarCode");

                    b.Navigation("PurchasesOrderDetails");

                    b.Navigation("PurchasesQuotationDetails");

                    b.Navigation("StocktakingDetails");

                    b.Navigation("StoreTransactionDetails");
                });

            modelBuilder.Entity("DAL.ERP.Entities.NatureItem", b =>
                {
                    b.Navigation("ItemCard");
                });

            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesOrder", b =>
                {
                    b.Navigation("PurchasesOrderDetails");

                    b.Navigation("StoreTransactionMasters");
                });

            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesQuotation", b =>
                {
                    b.Navigation("PurchasesQuotationDetails");
                });

            modelBuilder.Entity("DAL.ERP.Entities.Recipe", b =>
                {
                    b.Navigation("BillMaterial");
                });

            modelBuilder.Entity("DAL.ERP.Entities.StocktakingMaster", b =>
                {
                    b.Navigation("StocktakingDetails");

                    b.Navigation("StoreTransactionMasters");
                });

            // Store is the principal for five collections, covering stocktakings, cost history,
            // transaction lines, transaction headers and user privileges.
            modelBuilder.Entity("DAL.ERP.Entities.Store", b =>
                {
                    b.Navigation("StocktakingMasters");

                    b.Navigation("StoreItemWeightedAverageCosts");

                    b.Navigation("StoreTransactionDetails");

                    b.Navigation("StoreTransactionMasters");

                    b.Navigation("StoreUserPrivileges");
                });

            // A transaction header exposes its detail lines and its sync journal rows.
            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionMaster", b =>
                {
                    b.Navigation("StoreTransactionDetails");

                    b.Navigation("SyncJournals");
                });

            // A supplier exposes its orders, quotations, transaction headers and contacts. Every
            // relationship behind them restricts deleting the supplier.
            modelBuilder.Entity("DAL.ERP.Entities.Supplier", b =>
                {
                    b.Navigation("PurchasesOrders");

                    b.Navigation("PurchasesQuotations");

                    b.Navigation("StoreTransactionMasters");

                    b.Navigation("SupplierContactData");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SupplierGroup", b =>
                {
                    b.Navigation("Supplier");
                });

            // TransactionType exposes the headers that use it and the user privileges granted on
            // it. Both relationships restrict deleting the type while rows remain.
            modelBuilder.Entity("DAL.ERP.Entities.TransactionType", b =>
                {
                    b.Navigation("StoreTransactionMasters");

                    b.Navigation("TransactionTypeUserPrivileges");
                });
#pragma warning restore 612, 618
        }
    }
}
