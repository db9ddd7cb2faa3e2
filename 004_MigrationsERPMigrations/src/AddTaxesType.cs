/*
 * Adds the TaxesType lookup table to the Acc schema as an Entity Framework Core migration for
 * InventoryContext, and records the full model the context has once this step is applied. Up
 * creates that one table with an identity key, two required 150-character names, a
 * single-precision tax value and four nullable audit columns. Down drops the table again, so
 * applying and then reverting leaves the other tables as they were. Up touches only TaxesType and
 * creates or alters none of the other tables. BuildTargetModel rebuilds every entity, key, index,
 * relationship and owned audit type by string name, so the tooling can compare this snapshot with
 * the model when the next migration is generated.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;
using DAL.ERP.ApplicationContext;

namespace Migrations.ERP.Migrations
{
    /// <summary>
    /// DbContext binds this migration to InventoryContext, so the tools only list it for that
    /// context. The Migration attribute's identifier is a sortable timestamp prefix followed by the
    /// migration name. EF orders migrations by that identifier and writes it to the migrations
    /// history table once Up has run, which is how an already-applied migration is skipped on the
    /// next update.
    /// </summary>
    [DbContext(typeof(InventoryContext))]
    [Migration("20220310080327_AddTaxesType")]
    public class AddTaxesType : Migration
    {
        /// <summary>
        /// Runs when the database is moved forward to this migration. It creates exactly one table
        /// and its primary key, with no foreign keys, extra indexes or seed rows, so no existing
        /// row in any other table is read or changed.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The identity annotation "1, 1" makes SQL Server generate TaxesTypeCode itself,
            // starting at 1 and stepping by 1, so inserts must not supply it. A rolled-back insert
            // still uses up a value, so codes can have gaps. The CLR float TaxValue becomes a
            // single-precision real column, and the two 150-length names become NOT NULL
            // nvarchar(150). The Audit_ prefix on the four nullable audit columns is the name EF
            // gives columns of the owned Audit object that BuildTargetModel maps into this same
            // table.
            migrationBuilder.CreateTable(
                name: "TaxesType",
                schema: "Acc",
                columns: table => new
                {
                    TaxesTypeCode = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(maxLength: 150, nullable: false),
                    Arabic_Name = table.Column<string>(maxLength: 150, nullable: false),
                    TaxValue = table.Column<float>(nullable: false),
                    Audit_CreatedBy = table.Column<int>(nullable: true),
                    Audit_CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Audit_ModifiedBy = table.Column<int>(nullable: true),
                    Audit_ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    // PK_TaxesType is the constraint name that Down and later migrations rely on.
                    // On SQL Server a primary key is clustered by default, so rows are stored in
                    // TaxesTypeCode order, and a duplicate code is rejected.
                    table.PrimaryKey("PK_TaxesType", x => x.TaxesTypeCode);
                });
        }

        /// <summary>
        /// Reverses Up by dropping the whole table, and every tax type stored since Up ran is lost
        /// with it. Nothing in the target model points a foreign key at TaxesType, so there are no
        /// dependent constraints to drop first.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The schema has to match the "Acc" used in Up. Without it the drop would look for the
            // table in the connection's default schema and would not find this one.
            migrationBuilder.DropTable(
                name: "TaxesType",
                schema: "Acc");
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // ProductVersion records the EF Core tool version that produced this snapshot.
            // MaxIdentifierLength 128 is SQL Server's identifier limit, and EF shortens any
            // generated key, index or constraint name that would be longer. The model-wide
            // IdentityColumn strategy is why every single integer key below becomes an IDENTITY
            // column unless it is configured otherwise.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // Inventory bill-of-material header stored in Inv.BillMaterial. Each row points to one
            // item card, one unit and one recipe through required foreign keys, which are wired up
            // in the second pass together with the Audit columns.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
                {
                    // ValueGeneratedOnAdd together with the identity annotation means EF sends no
                    // value for this column on INSERT and reads the database-generated value back
                    // into the entity after SaveChanges. The same pattern is used on every
                    // identity key in this model.
                    b.Property<int>("BillMaterialCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // A datetime column keeps the time of day but is rounded to steps of about 3
                    // milliseconds, and it has a narrower range than datetime2. A DateTime outside
                    // that range fails on save instead of being clipped.
                    b.Property<DateTime>("Date")
                        .HasColumnType("datetime");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    // ItemCardCode, ItemUnitCode and RecipeCode are non-nullable ints because
                    // their relationships below are required. A row cannot be saved without all
                    // three set to existing parent keys.
                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    // Quantity is a double-precision float. Fractional amounts such as 0.1 are
                    // kept as binary approximations, so equality tests on stored quantities can
                    // miss by a tiny amount.
                    b.Property<double>("Quantity")
                        .HasColumnType("float");

                    b.Property<int>("RecipeCode")
                        .HasColumnType("int");

                    b.Property<int>("SerialNo")
                        .HasColumnType("int")
                        .HasMaxLength(100);

                    b.HasKey("BillMaterialCode");

                    // The three non-unique indexes match the three foreign keys. EF adds an index
                    // per foreign key by convention, so queries by parent and the database's check
                    // on a Restrict delete can seek instead of scanning the table.
                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.HasIndex("RecipeCode");

                    b.ToTable("BillMaterial","Inv");
                });

            // Content lines of a bill of material: each row names an item card, a unit and a
            // quantity, and belongs to one BillMaterial through BillMaterialCode. This entity has
            // no Audit owned type in the second pass, so it carries no creation or modification
            // columns.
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

                    // The line's own identity key is independent of its parent. Several lines for
                    // the same BillMaterialCode are therefore allowed, including repeated item and
                    // unit pairs, since no unique index covers those columns.
                    b.HasKey("BillMaterialItemContentCode");

                    b.HasIndex("BillMaterialCode");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.ToTable("BillMaterialItemContent","Inv");
                });

            // Financial branches in Inv.FinancialBranches. Stores can point to a branch through an
            // optional foreign key, and the branch itself only carries names, a serial and the
            // Audit columns added in the second pass.
            modelBuilder.Entity("DAL.ERP.Entities.FinancialBranch", b =>
                {
                    b.Property<int>("FinancialBranchCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // IsRequired makes the column NOT NULL, and the explicit nvarchar(250) agrees
                    // with HasMaxLength(250). A 251-character name fails on save instead of being
                    // truncated silently.
                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    // BranchSerial is required and limited to 50 characters. No index covers it,
                    // so the model lets two branches share a serial.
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

            // Chart of accounts in Acc.AccountsChart, built as a tree through ParentId. Each
            // account must reference a CostCenterStatus and a FollowList, may reference a
            // CostCenterChart, and has a unique SerialNo.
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

                    // CostCenterChartCode is nullable because its relationship below is not marked
                    // required. Null means the account has no linked cost center.
                    b.Property<int?>("CostCenterChartCode")
                        .HasColumnType("int");

                    b.Property<int>("CostCenterStatusCode")
                        .HasColumnType("int");

                    b.Property<int>("FollowListCode")
                        .HasColumnType("int");

                    // The database default of true combined with ValueGeneratedOnAdd means EF
                    // omits the column from the INSERT whenever the CLR value equals the bool
                    // default, false. For example, a new account created with IsMain = false is
                    // inserted without the column and comes back as true, so storing false takes a
                    // later update.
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

                    // ParentId is nullable. A null marks a root account, and any other value must
                    // be the AccountsChartCode of an existing account in the same table because of
                    // the self-referencing relationship in the second pass.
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

                    // A unique index on a required column: two accounts with the same SerialNo
                    // cannot coexist, and the second insert fails with a duplicate-key error. No
                    // filter is needed because the column never holds null.
                    b.HasIndex("SerialNo")
                        .IsUnique();

                    b.ToTable("AccountsChart","Acc");
                });

            // Cost-center chart in Acc.CostCenterChart. It has the same tree shape, required
            // bilingual names, default-true IsMain and unique SerialNo as the accounts chart.
            // Accounts can point to it through an optional key.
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

                    // The same default rule as AccountsChart.IsMain applies here: a new row whose
                    // IsMain is false is inserted without the column and the database stores true.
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

                    // ParentId is indexed for the self-referencing relationship to a parent cost
                    // center, so reading a node's children by parent is an index seek.
                    b.HasIndex("ParentId");

                    b.HasIndex("SerialNo")
                        .IsUnique();

                    b.ToTable("CostCenterChart","Acc");
                });

            // Small lookup of cost-center statuses in the Acc schema. Every account chart row must
            // reference one through CostCenterStatusCode, and Restrict blocks deleting a status
            // that accounts still use.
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

            // Follow-list lookup in the Acc schema, required by every account. PostToNextYear is a
            // plain bit flag that the model attaches no rule to.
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

            // Journal lookup in Acc.Journal with required names and a required SerialNo. Unlike
            // AccountsChart, no index makes that SerialNo unique, and no relationship in this
            // model references Journal.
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

            // The model side of the table Up creates: the same Acc schema, identity key and
            // 150-character required names. It matches the columns in Up, so the next diff sees no
            // pending change for TaxesType.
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

                    // A CLR float maps to SQL Server real, a 4-byte type with about 7 significant
                    // digits. A rate such as 0.14 is stored as the nearest binary value, so sums
                    // of many tax amounts can drift slightly from exact decimal arithmetic.
                    b.Property<float>("TaxValue")
                        .HasColumnType("real");

                    b.HasKey("TaxesTypeCode");

                    b.ToTable("TaxesType","Acc");
                });

            // Item master in Inv.ItemCard. Every item must belong to an ItemCategory, ItemGroup,
            // ItemType and NatureItem through required, Restrict-protected keys. Bill-of-material,
            // unit, barcode, purchase, stocktaking and store-transaction rows all point back to
            // it.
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

                    // DemandLimit, ExpireAlarm, MaximumUnit, MinimumUnit, OverdraftQuantity and
                    // SlackPeriod are nullable doubles. A null is distinct from zero and means no
                    // value was given.
                    b.Property<double?>("DemandLimit")
                        .HasColumnType("float");

                    // Both descriptions are required nvarchar(500). An item cannot be saved with
                    // either left null, though an empty string passes the NOT NULL check.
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

                    // ItemCardSerial has no IsRequired, so it is nullable. It gets nvarchar(450)
                    // rather than nvarchar(max) because it is an index key: 450 characters at 2
                    // bytes each is the 900-byte limit for a SQL Server index key.
                    b.Property<string>("ItemCardSerial")
                        .HasColumnType("nvarchar(450)");

                    b.Property<int>("ItemCategoryCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemGroupCode")
                        .HasColumnType("int");

                    // nvarchar(max) holds the image value inline in the row with no length limit.
                    // A max column cannot be an index key column.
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

                    // SortNo is a required int with no index and no uniqueness, so two items can
                    // share the same position number.
                    b.Property<int>("SortNo")
                        .HasColumnType("int");

                    b.HasKey("ItemCardCode");

                    // A unique index filtered to non-null values. Any number of items may leave
                    // ItemCardSerial null, but once two items carry the same non-null serial the
                    // second insert or update fails with a duplicate-key error.
                    b.HasIndex("ItemCardSerial")
                        .IsUnique()
                        .HasFilter("[ItemCardSerial] IS NOT NULL");

                    // One index per classification foreign key, so lists by category, group, type
                    // or nature seek through an index, and the Restrict checks on deleting those
                    // parents do not scan all items.
                    b.HasIndex("ItemCategoryCode");

                    b.HasIndex("ItemGroupCode");

                    b.HasIndex("ItemTypeCode");

                    b.HasIndex("NatureItemCode");

                    b.ToTable("ItemCard","Inv");
                });

            // Links an item card to an alternative item. Only ItemCardCode is tied to ItemCard by
            // a relationship and an index. AlternativeItemCardCode is a plain required int with no
            // foreign key, so the database does not check that it names an existing item.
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

            // Units an item can be handled in, each with a conversion factor and purchase and sell
            // prices. Both ItemCardCode and ItemUnitCode must reference existing rows.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnit", b =>
                {
                    b.Property<int>("ItemCardUnitCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Factor is a double-precision float. The model puts no range on it, so zero
                    // or negative factors are accepted by the database.
                    b.Property<double>("Factor")
                        .HasColumnType("float");

                    // No index or constraint covers IsDefault, so the model itself does not limit
                    // how many units per item have it set.
                    b.Property<bool>("IsDefault")
                        .HasColumnType("bit");

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    // Purchase and sell prices are double-precision floats here. The
                    // purchase-order and quotation detail tables use decimal(18,2) for their
                    // prices instead, so values copied between them are rounded to two decimals on
                    // the decimal side.
                    b.Property<double>("PurchasePrice")
                        .HasColumnType("float");

                    b.Property<double>("SellPrice")
                        .HasColumnType("float");

                    b.HasKey("ItemCardUnitCode");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.ToTable("ItemCardUnit","Inv");
                });

            // Barcodes per item and unit. The key property is named ItemCardUnitBarCodeId rather
            // than ending in Code, and both ItemCardCode and ItemUnitCode must reference existing
            // rows.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnitBarCode", b =>
                {
                    b.Property<int>("ItemCardUnitBarCodeId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // BarCode is required nvarchar(max). Because a max column cannot be an index
                    // key, barcode lookups scan the table, and the model does not stop the same
                    // barcode from being stored twice.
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

            // Item category lookup in the Inv schema. Every ItemCard row must point to one, and
            // Restrict prevents deleting a category still in use.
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

            // Item group lookup with required bilingual names. Its Audit columns come from the
            // second pass.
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

                    // ParentId is a plain nullable column. No relationship or index is configured
                    // for it, so the database does not check that it refers to another group.
                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    b.HasKey("ItemGroupCode");

                    b.ToTable("ItemGroup","Inv");
                });

            // Item type lookup with the same shape as ItemGroup, including an unconstrained
            // nullable ParentId. Every ItemCard must reference one type.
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

            // Unit-of-measure lookup. Bill-of-material, item-unit, barcode, purchase detail,
            // stocktaking detail and store transaction detail rows all reference it through
            // required, Restrict-protected keys, so a unit in use by any of them cannot be
            // deleted.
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

            // Nature-of-item lookup required by every ItemCard. It has only names, a key and the
            // Audit columns.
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

            // Purchase order headers in Inv.PurchasesOrders. A required supplier, two date-only
            // fields and status tracking are stored, and order lines and store transactions point
            // back to the order.
            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesOrder", b =>
                {
                    b.Property<int>("PurchasesOrderCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // ConslidatedPurchasesRequestCode and PurchasesQuotationCode are nullable ints
                    // with no relationship configured, so the database accepts any value or null
                    // here without checking a parent row.
                    b.Property<int?>("ConslidatedPurchasesRequestCode")
                        .HasColumnType("int");

                    b.Property<string>("Notes")
                        .HasColumnType("nvarchar(max)");

                    // The date column type keeps only the calendar day. A DateTime saved with a
                    // time of 14:30 reads back at midnight of the same day.
                    b.Property<DateTime>("PurchasesOrderDate")
                        .HasColumnType("date");

                    b.Property<int?>("PurchasesQuotationCode")
                        .HasColumnType("int");

                    b.Property<DateTime>("ShipmentDate")
                        .HasColumnType("date");

                    // Status is a byte stored as tinyint, so it holds 0 to 255. StatusBy,
                    // StatusComment and StatusDate are all nullable, and nothing in the model
                    // forces them to be filled together.
                    b.Property<byte>("Status")
                        .HasColumnType("tinyint");

                    b.Property<int?>("StatusBy")
                        .HasColumnType("int");

                    b.Property<string>("StatusComment")
                        .HasColumnType("nvarchar(500)")
                        .HasMaxLength(500);

                    b.Property<DateTime?>("StatusDate")
                        .HasColumnType("datetime");

                    b.Property<int>("SupplierCode")
                        .HasColumnType("int");

                    b.HasKey("PurchasesOrderCode");

                    b.HasIndex("SupplierCode");

                    b.ToTable("PurchasesOrders","Inv");
                });

            // Order lines in Inv.PurchasesOrderDetails. Each line must reference an order, an item
            // card and a unit, and carries its own status fields apart from the header's.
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

                    // decimal(18,2) keeps 18 digits in total, 2 of them after the point, so up to
                    // 16 before it. A quantity of 3.456 is stored as 3.46.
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

                    // TotalPrice is a stored column, not computed by the database. A line with
                    // Quantity 3 and UnitPrice 12.50 holds whatever total the application writes,
                    // such as 37.50, and the model does not recheck it.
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

            // Supplier quotation headers in Inv.PurchasesQuotations with a required supplier and
            // date-only quotation and shipment dates. Quotation lines point back through
            // PurchasesQuotationCode.
            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesQuotation", b =>
                {
                    b.Property<int>("PurchasesQuotationCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Unlike the nullable column of the same name on orders,
                    // ConslidatedPurchasesRequestCode is a required int here, but no relationship
                    // is configured for it, so the database does not check the value.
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

            // Quotation lines mirroring order lines without the status fields. Each line must
            // reference a quotation, an item card and a unit, with decimal(18,2) quantity and
            // prices.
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

            // Recipe lookup with required bilingual names. BillMaterial rows reference it through
            // a required, Restrict-protected RecipeCode.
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

            // Application users in the SecurityUser table. Every string column is nullable
            // nvarchar(max) and nothing besides the key is indexed, so the model does not make
            // UserName or Email unique, and lookups by either scan the table.
            modelBuilder.Entity("DAL.ERP.Entities.SecurityUser", b =>
                {
                    b.Property<int>("SecurityUserCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .HasColumnType("nvarchar(max)");

                    // DefaultMenuCode, EmployeeCode, MaxStorageSize and UserTypeCode are nullable
                    // ints, and SecurityGroupCode is required. None of them has a relationship
                    // here, so the database does not check them against another table.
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

                    // No schema argument is given, so this table is created in the connection's
                    // default schema rather than in Inv or Acc.
                    b.ToTable("SecurityUser");
                });

            // Counted lines of a stocktaking. Each row holds the book and actual balances and
            // their difference for one item and unit, and belongs to a StocktakingMaster.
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

                    // Difference is stored as its own column, not derived by the database from
                    // BookBalance and ActualBalance. The three values only agree if the code that
                    // saves the row keeps them in step.
                    b.Property<double>("Difference")
                        .HasColumnType("float");

                    // ExpireDate is a nullable date, so lines for items without an expiry leave it
                    // null, and any time part is dropped on save.
                    b.Property<DateTime?>("ExpireDate")
                        .HasColumnType("date");

                    // ItemCode and UnitCode point to ItemCard and ItemUnit through navigations
                    // named Item and Unit in the second pass. Other tables use ItemCardCode and
                    // ItemUnitCode for the same targets.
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

            // Stocktaking header with a date-only StocktakingDate and a required store. Its owned
            // audit type is Creation, which has no modification columns.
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

            // Stores in Inv.Store. Each store may belong to a financial branch, carries bilingual
            // names and addresses and an optional serial, and is referenced by stocktakings,
            // weighted costs, transactions and user privileges.
            modelBuilder.Entity("DAL.ERP.Entities.Store", b =>
                {
                    b.Property<int>("StoreCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // AccountCode is nullable and CostCenterCode is required, but neither has a
                    // relationship in this model, so the database does not check either value
                    // against the accounts or cost-center charts.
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

                    // ParentId is a nullable int with no relationship or index, so the database
                    // does not check that it points to another store.
                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    b.Property<string>("ResponsiblePerson")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("StoreSerial")
                        .HasColumnType("nvarchar(450)");

                    b.HasKey("StoreCode");

                    b.HasIndex("FinancialBranchCode");

                    // Same filtered unique rule as ItemCardSerial: any number of stores may have a
                    // null StoreSerial, but two stores with the same non-null serial make the
                    // second save fail.
                    b.HasIndex("StoreSerial")
                        .IsUnique()
                        .HasFilter("[StoreSerial] IS NOT NULL");

                    b.ToTable("Store","Inv");
                });

            // Weighted average cost history per item and store. It has no identity column, and its
            // key is the combination of item, store and transaction date.
            modelBuilder.Entity("DAL.ERP.Entities.StoreItemWeightedAverageCost", b =>
                {
                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("StoreCode")
                        .HasColumnType("int");

                    // datetime2 keeps fractions of a second to 100 nanoseconds, unlike the
                    // datetime columns elsewhere. Two entries for the same item and store
                    // therefore only collide when their timestamps match exactly to that
                    // precision.
                    b.Property<DateTime>("TransactionDate")
                        .HasColumnType("datetime2");

                    b.Property<double>("WeightedAverageCost")
                        .HasColumnType("float");

                    // Composite primary key: item 5 in store 2 at one timestamp and item 5 in
                    // store 2 at a later timestamp are two rows, but saving a second row with the
                    // same three values fails as a duplicate key.
                    b.HasKey("ItemCardCode", "StoreCode", "TransactionDate");

                    // Only StoreCode gets its own index. The foreign key ItemCardCode is the
                    // leading column of the composite primary key, which already serves as its
                    // index, so EF adds no separate index for it.
                    b.HasIndex("StoreCode");

                    b.ToTable("StoreItemWeightedAverageCost","Inv");
                });

            // Lines of a store transaction: item, unit, store, quantity, unit price, optional
            // expiry and notes, plus status fields of their own. Every line must belong to a
            // StoreTransactionMaster.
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

                    // The line has its own required StoreCode in addition to the header's
                    // TransactionStoreCode. The model does not require the two to be equal.
                    b.Property<int>("StoreCode")
                        .HasColumnType("int");

                    b.Property<int>("StoreTransactionMasterCode")
                        .HasColumnType("int");

                    // TransactionStatus is a tinyint holding 0 to 255. The By, Comment and Date
                    // fields beside it are nullable and independent of each other in the model.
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

                    // UnitPrice is a double-precision float, unlike the decimal(18,2) prices on
                    // purchase lines, so it is not rounded to two decimals on save.
                    b.Property<double>("UnitPrice")
                        .HasColumnType("float");

                    b.HasKey("StoreTransactionDetailCode");

                    b.HasIndex("ItemCode");

                    b.HasIndex("StoreCode");

                    b.HasIndex("StoreTransactionMasterCode");

                    b.HasIndex("UnitCode");

                    b.ToTable("StoreTransactionDetail","Inv");
                });

            // Store transaction headers. Each must name a transaction store and a transaction
            // type, may link to a purchase order, a stocktaking or a supplier, and is pointed to
            // by its detail lines and sync journal rows.
            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionMaster", b =>
                {
                    b.Property<int>("StoreTransactionMasterCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // AccountCode, CostCenterCode and MasterRequestCode are nullable ints with no
                    // relationship configured, so the database does not check them against other
                    // tables.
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

                    // StoreTransactionMasterSerial is a required int that is neither
                    // database-generated nor covered by any index. Whatever value the application
                    // assigns is stored, including repeats.
                    b.Property<int>("StoreTransactionMasterSerial")
                        .HasColumnType("int");

                    b.Property<int?>("SupplierCode")
                        .HasColumnType("int");

                    // TransactionDate is date-only here, while the weighted-cost table keys on a
                    // datetime2 TransactionDate, so a header's date cannot carry the time part
                    // that the cost history keeps.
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

                    // One index per foreign key, five in all. PurchasesOrderCode,
                    // StocktakingMasterCode and SupplierCode are nullable, and the index stores
                    // nulls like any other key value.
                    b.HasIndex("PurchasesOrderCode");

                    b.HasIndex("StocktakingMasterCode");

                    b.HasIndex("SupplierCode");

                    b.HasIndex("TransactionStoreCode");

                    b.HasIndex("TransactionTypeCode");

                    b.ToTable("StoreTransactionMaster","Inv");
                });

            // Grants a security user access to a store. Only StoreCode is a foreign key.
            // SecurityUserCode has no relationship, and no unique index covers the pair, so the
            // same user and store can be stored more than once.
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

            // Suppliers in Inv.Supplier, each in a required SupplierGroup, with an optional unique
            // serial and free-length tax identifiers. Orders, quotations, contact rows and store
            // transactions point to suppliers.
            modelBuilder.Entity("DAL.ERP.Entities.Supplier", b =>
                {
                    b.Property<int>("SupplierCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // AccountNoCode is a nullable int with no relationship in this model, so the
                    // database does not check it against the accounts chart.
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

                    // Filtered unique index: suppliers may share a null SupplierSerial, but a
                    // repeated non-null serial fails on the second save. The column is
                    // nvarchar(450) so the key fits SQL Server's 900-byte index limit.
                    b.HasIndex("SupplierSerial")
                        .IsUnique()
                        .HasFilter("[SupplierSerial] IS NOT NULL");

                    b.ToTable("Supplier","Inv");
                });

            // Contact people for a supplier. PersonName and Phone1 are required and every other
            // contact field is optional, and each row must point to an existing supplier.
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
            // relationship. Every supplier must belong to one, and Restrict blocks deleting a
            // group that still has suppliers.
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

            // Journal lines queued for syncing, stored in Inv.SyncJournals. Every field except the
            // key and IsSynced is nullable, and the only relationship is an optional link to a
            // store transaction header.
            modelBuilder.Entity("DAL.ERP.Entities.SyncJournal", b =>
                {
                    b.Property<int>("SyncJournalCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // AccountCode and CostCenterCode are strings of up to 50 characters here,
                    // while other tables store codes with the same names as ints. They have no
                    // relationships, so any text up to 50 characters is accepted.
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

                    // The database default is false, which equals the CLR default. EF leaves the
                    // column out of the INSERT when the value is false, and the row still ends up
                    // false, so a new row is unsynced unless created with true.
                    b.Property<bool>("IsSynced")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    // nvarchar(1) holds a single character. Saving a longer string fails with a
                    // truncation error instead of keeping the first character.
                    b.Property<string>("LineType")
                        .HasColumnType("nvarchar(1)")
                        .HasMaxLength(1);

                    b.Property<string>("Notes")
                        .HasColumnType("nvarchar(500)")
                        .HasMaxLength(500);

                    b.Property<int?>("StoreTransactionMasterCode")
                        .HasColumnType("int");

                    // SyncDateTime is a nullable datetime. SyncDateTime and IsSynced are separate
                    // columns, and the model does not tie one to the other.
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

            // Menu entries in the SystemMenu table in the default schema. Every text column is
            // nullable nvarchar(max), and ParentID and Sequence are nullable ints with no
            // relationship or index.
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

            // Transaction type lookup with required names, an optional color of up to 50
            // characters and two byte settings. Store transaction headers and user privileges must
            // reference an existing type.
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

                    // IndicatorType and ShownPrice are tinyint values from 0 to 255. The model
                    // gives them no further range, so any byte value is stored.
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

            // Per-user edit and price-view flags for a transaction type. Only TransactionTypeCode
            // is a foreign key. SecurityUserCode is a plain int, and the user and type pair is not
            // unique.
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

            // Second pass: relationships and owned types are configured on entities that were
            // declared above. Each Entity call here adds to the same entity type rather than
            // defining a new one.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
                {
                    // Required relationship with Restrict: ItemCardCode cannot be null, and
                    // deleting an item card that BillMaterial rows still reference is refused
                    // rather than deleting those rows. WithMany names the collection navigation on
                    // ItemCard that lists them.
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

                    // Owned type stored by table splitting: the Audit object of type CreateModify
                    // lives in the owner's own row, and its properties become the Audit_CreatedBy,
                    // Audit_CreationDate, Audit_ModifiedBy and Audit_ModificationDate columns. It
                    // has no identity or table of its own apart from its owner.
                    b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                        {
                            // The owned type's key is a shadow copy of the owner's key and maps to
                            // the same column, so it adds no column of its own. The identity
                            // annotation repeats the owner's setting for that shared column.
                            b1.Property<int>("BillMaterialCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            // CreationDate is a nullable CLR type marked IsRequired, so EF
                            // requires a value whenever an Audit object is present on the owner,
                            // even though the property type itself allows null.
                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("BillMaterialCode");

                            b1.ToTable("BillMaterial");

                            // WithOwner().HasForeignKey makes the shared key also the link back to
                            // the owner, so each owner row has at most one Audit and it is loaded
                            // with the owner without an explicit Include.
                            b1.WithOwner()
                                .HasForeignKey("BillMaterialCode");
                        });
                });

            // All three relationships of a content line are required and Restrict-protected, so a
            // bill of material, item card or unit that still has content lines cannot be deleted.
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

            // FinancialBranch has no outgoing relationships, only its owned Audit columns in the
            // FinancialBranches row.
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
                    // Optional relationship with Restrict: the foreign key may be null, but a
                    // cost-center chart row that accounts still reference cannot be deleted.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.CostCenterChart", "CostCenterChartNavigation")
                        .WithMany("AccountsChartNavigation")
                        .HasForeignKey("CostCenterChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    // CostCenterStatus and FollowList are both required and Restrict-protected, so
                    // every account needs both, and neither parent can be deleted while an account
                    // points to it.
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

                    // Self-reference for the account tree. It is optional with no OnDelete, so
                    // deletion of a parent falls back to EF's default behavior for optional
                    // relationships. AccountsChartNavigation on AccountsChart itself is the
                    // children collection.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "ParentNavigation")
                        .WithMany("AccountsChartNavigation")
                        .HasForeignKey("ParentId");

                    // Accounts share the CreateModify audit shape, stored as Audit_ columns in the
                    // AccountsChart row and keyed by AccountsChartCode.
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
                    // Self-reference for the cost-center tree: ParentId may be null for a root,
                    // and CostCenterChartNavigation on the same type holds the children. No delete
                    // behavior is set, so EF's default for optional relationships applies.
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

            // CostCenterStatus only gains its owned Audit columns in this pass and has no foreign
            // keys of its own.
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

            // FollowList only gains its owned Audit columns and has no outgoing relationships.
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

            // Journal only gains its owned Audit columns, keyed by JournalCode, with no
            // relationships.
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

            // This is where the Audit_ columns created in Up belong. For example, Audit.CreatedBy
            // maps to Audit_CreatedBy in the TaxesType table, with the row's TaxesTypeCode as the
            // shared key.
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

            // An item card must have a category, group, type and nature. Each relationship is
            // Restrict, so none of those lookup rows can be deleted while an item card still
            // points at it.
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

            // Only ItemCardCode is linked here. The AlternativeItemCardCode column stays without
            // any relationship, so deleting the alternative item is not blocked by this table.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardAlternative", b =>
                {
                    b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                        .WithMany("ItemCardAlternative")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            // Both ItemCardCode and ItemUnitCode are required and Restrict, so an item unit row
            // keeps both its item card and its unit from being deleted.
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

            // A barcode row keeps both its item card and its unit from being deleted while it
            // exists.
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

            // ItemCategory gets only its owned Audit columns here and has no outgoing
            // relationships.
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

            // ItemGroup gets only its owned Audit columns. Its ParentId column has no relationship
            // in this pass either.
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

            // ItemType gets only its owned Audit columns, and its ParentId stays unlinked.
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

            // ItemUnit gets only its owned Audit columns. The many relationships that reference
            // units are declared on the dependent entities.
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
                    // A purchase order must name an existing supplier, and a supplier with
                    // purchase orders cannot be deleted.
                    b.HasOne("DAL.ERP.Entities.Supplier", "Supplier")
                        .WithMany("PurchasesOrders")
                        .HasForeignKey("SupplierCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Purchase orders carry the full CreateModify audit, stored as Audit_ columns
                    // in the PurchasesOrders row.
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
                    // An order line must reference an item card, a unit and an order. Restrict on
                    // all three means an order that still has lines cannot be deleted until its
                    // lines are removed first.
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
                    // A quotation must name an existing supplier, and Restrict keeps that supplier
                    // from being deleted while quotations reference it.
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
                    // Quotation lines follow the same rule as order lines: deleting a quotation,
                    // item card or unit with lines still attached is refused.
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
                    // Stocktaking lines must reference an item card, a stocktaking header and a
                    // unit, all Restrict. A stocktaking with lines cannot be deleted before its
                    // lines.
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
                    // A stocktaking must belong to an existing store, and a store that has
                    // stocktakings cannot be deleted.
                    b.HasOne("DAL.ERP.Entities.Store", "Store")
                        .WithMany("StocktakingMasters")
                        .HasForeignKey("StoreCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Creation is a smaller owned audit type with only CreatedBy and CreationDate,
                    // so this table gets two Audit_ columns instead of four.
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
                    // The financial branch link is optional and Restrict: a store may have no
                    // branch, but a branch that stores still point to cannot be deleted.
                    b.HasOne("DAL.ERP.Entities.FinancialBranch", "FinancialBranch")
                        .WithMany("Stores")
                        .HasForeignKey("FinancialBranchCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Stores carry the full CreateModify audit in their own row, keyed by
                    // StoreCode.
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
                    // Both halves of the composite key are also foreign keys. A weighted-cost row
                    // needs an existing item and store, and keeps both from being deleted.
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
                    // A transaction line must reference an item, a store, a header and a unit. All
                    // four are Restrict, so none of them can be deleted while lines point to it.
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
                    // The purchase order, stocktaking and supplier links are optional with
                    // Restrict: the keys may be null, but a referenced order, stocktaking or
                    // supplier cannot be deleted.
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

                    // The transaction store and the transaction type are required. Every header
                    // must name both, and a store or type in use by any header cannot be deleted.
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

                    // Store transaction headers carry the full CreateModify audit in their own
                    // row, keyed by StoreTransactionMasterCode.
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
                    // The store link is required and Restrict, so a store with user privileges
                    // cannot be deleted until those rows are removed.
                    b.HasOne("DAL.ERP.Entities.Store", "Store")
                        .WithMany("StoreUserPrivileges")
                        .HasForeignKey("StoreCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Store privileges use the Creation audit type, so only who created the row
                    // and when is stored, with no modification columns.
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
                    // A supplier must belong to an existing group, and Restrict blocks deleting a
                    // group that still has suppliers.
                    b.HasOne("DAL.ERP.Entities.SupplierGroup", "SupplierGroup")
                        .WithMany("Supplier")
                        .HasForeignKey("SupplierGroupCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Suppliers carry the full CreateModify audit in their own row, keyed by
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

            modelBuilder.Entity("DAL.ERP.Entities.SupplierContactData", b =>
                {
                    // A contact row must point to an existing supplier, and a supplier that still
                    // has contact rows cannot be deleted.
                    b.HasOne("DAL.ERP.Entities.Supplier", "Supplier")
                        .WithMany("SupplierContactData")
                        .HasForeignKey("SupplierCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            // Supplier groups get only their owned Audit columns, with no outgoing relationships.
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
                    // The link to a store transaction header is optional and Restrict. A sync row
                    // may have no header, but a header with sync rows cannot be deleted.
                    b.HasOne("DAL.ERP.Entities.StoreTransactionMaster", "StoreTransactionMaster")
                        .WithMany("SyncJournals")
                        .HasForeignKey("StoreTransactionMasterCode")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            // Transaction types get only their owned Audit columns. Headers and privileges
            // reference them from their own side.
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
                    // A privilege row must reference an existing transaction type, and a type that
                    // has privilege rows cannot be deleted.
                    b.HasOne("DAL.ERP.Entities.TransactionType", "TransactionType")
                        .WithMany("TransactionTypeUserPrivileges")
                        .HasForeignKey("TransactionTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Privilege rows carry the full CreateModify audit, unlike store privileges,
                    // which use the smaller Creation type.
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
