using System;
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;


namespace Migrations.ERP.Migrations
{
    public partial class addJournalType
    {
        /// <summary>
        /// Describes the full model as it stands once journal types exist. Entity Framework
        /// compares the next model change against this one, so any edit here changes what the next
        /// migration produces. Entities are named by string, so the model is fixed even if the CLR
        /// classes are renamed later.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // These annotations apply to the whole model. Every int key marked ValueGeneratedOnAdd
            // below becomes a SQL Server IDENTITY column, and a key value set in code is not sent
            // on insert. Identifiers longer than 128 characters are cut down to fit.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
            {
                // The key is an IDENTITY column. Values come from the database and are not reused
                // after a delete.
                b.Property<int>("BillMaterialCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // datetime keeps the time of day, with a resolution of about 3 ms, unlike the date
                // columns elsewhere.
                b.Property<DateTime>("Date")
                    .HasColumnType("datetime");

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                b.Property<int>("ItemCardCode")
                    .HasColumnType("int");

                b.Property<int>("ItemUnitCode")
                    .HasColumnType("int");

                // Quantities here are float (double), so they are approximate. For example, 0.1 +
                // 0.2 is stored as 0.30000000000000004, so equality checks on summed quantities
                // may fail.
                b.Property<double>("Quantity")
                    .HasColumnType("float");

                b.Property<int>("RecipeCode")
                    .HasColumnType("int");

                // The column type is int, so the maximum length has no effect on the database
                // column. Only the int range limits the stored value.
                b.Property<int>("SerialNo")
                    .HasColumnType("int")
                    .HasMaxLength(100);

                b.HasKey("BillMaterialCode");

                // Each bill relation column is indexed.
                b.HasIndex("ItemCardCode");

                b.HasIndex("ItemUnitCode");

                b.HasIndex("RecipeCode");

                b.ToTable("BillMaterial", "Inv");
            });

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

                // Content rows are indexed for each of their three relations.
                b.HasIndex("BillMaterialCode");

                b.HasIndex("ItemCardCode");

                b.HasIndex("ItemUnitCode");

                b.ToTable("BillMaterialItemContent", "Inv");
            });

            // Branches have three required strings and an audit block. BranchSerial is not unique
            // here.
            modelBuilder.Entity("DAL.ERP.Entities.FinancialBranch", b =>
            {
                b.Property<int>("FinancialBranchCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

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

                // Branches are placed in the Inv schema, although the entity is not in the
                // GenerlLedger namespace.
                b.ToTable("FinancialBranches", "Inv");
            });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountChartTaxesType", b =>
            {
                // The key is declared with a nullable CLR type but is the primary key, so the
                // column is NOT NULL and gets its value from IDENTITY on insert.
                b.Property<int?>("AccountChartTaxesTypeCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // The CLR type is nullable, but IsRequired makes the column NOT NULL and the
                // relation to AccountsChart required.
                b.Property<int?>("AccountsChartCode")
                    .IsRequired()
                    .HasColumnType("int");

                b.Property<int>("TaxesTypeCode")
                    .HasColumnType("int");

                b.HasKey("AccountChartTaxesTypeCode");

                // Indexes on both foreign keys support lookups from either side of the link.
                b.HasIndex("AccountsChartCode");

                b.HasIndex("TaxesTypeCode");

                // This link table joins accounts and tax types. No unique index on the pair is
                // declared, so duplicate links are possible.
                b.ToTable("AccountChartTaxesTypes", "Acc");
            });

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

                // The cost centre is optional (nullable int). Status and follow list below are
                // required.
                b.Property<int?>("CostCenterChartCode")
                    .HasColumnType("int");

                b.Property<int>("CostCenterStatusCode")
                    .HasColumnType("int");

                b.Property<int>("FollowListCode")
                    .HasColumnType("int");

                // Because of ValueGeneratedOnAdd with a database default of true, Entity Framework
                // leaves this column out of the INSERT when the property holds the CLR default,
                // false. The row is then stored as true. A new account meant to have IsMain false
                // needs that value written by a later update, or the default taken into account.
                b.Property<bool>("IsMain")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bit")
                    .HasDefaultValue(true);

                // The CLR default, false, matches the database default here, so an insert that
                // leaves this flag unset is stored as false.
                b.Property<bool>("IsRelatedToTaxes")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bit")
                    .HasDefaultValue(false);

                b.Property<bool>("IsVisible")
                    .HasColumnType("bit");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(150)")
                    .HasMaxLength(150);

                // NULL means a root account with no parent.
                b.Property<int?>("ParentId")
                    .HasColumnType("int");

                b.Property<string>("SerialNo")
                    .IsRequired()
                    .HasColumnType("nvarchar(100)")
                    .HasMaxLength(100);

                b.HasKey("AccountsChartCode");

                // Index on the optional cost centre link.
                b.HasIndex("CostCenterChartCode");

                // Status and follow list indexes support the required relations.
                b.HasIndex("CostCenterStatusCode");

                b.HasIndex("FollowListCode");

                // Indexes the parent link so that reading the children of an account does not scan
                // the whole chart.
                b.HasIndex("ParentId");

                // The serial number must be unique across the whole chart of accounts, and an
                // empty string counts as a value like any other. Because there is no filter and
                // the column is NOT NULL, every account needs its own distinct serial.
                b.HasIndex("SerialNo")
                    .IsUnique();

                b.ToTable("AccountsChart", "Acc");
            });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.Bank", b =>
            {
                b.Property<int>("BankCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(150)")
                    .HasMaxLength(150);

                // The same rule as IsMain applies. On insert, false is left out and the database
                // writes true.
                b.Property<bool>("IsVisible")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bit")
                    .HasDefaultValue(true);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(150)")
                    .HasMaxLength(150);

                // SwiftCode is required, so an empty string is the least a bank must have. No
                // uniqueness is declared.
                b.Property<string>("SwiftCode")
                    .IsRequired()
                    .HasColumnType("nvarchar(200)")
                    .HasMaxLength(200);

                b.HasKey("BankCode");

                b.ToTable("Banks", "Acc");
            });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.BanksAccount", b =>
            {
                b.Property<int>("BanksAccountCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // Required account number, with no uniqueness rule across banks.
                b.Property<string>("AccountNumber")
                    .IsRequired()
                    .HasColumnType("nvarchar(200)")
                    .HasMaxLength(200);

                b.Property<int>("BankCode")
                    .HasColumnType("int");

                // The currency is a plain int with no relation in this model.
                b.Property<int>("CurrencyCode")
                    .HasColumnType("int");

                // A bank account inserted with IsVisible false is stored as true, because false is
                // sent as "not set" and the database default fills it in.
                b.Property<bool>("IsVisible")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bit")
                    .HasDefaultValue(true);

                b.HasKey("BanksAccountCode");

                // Supports listing the accounts of a bank.
                b.HasIndex("BankCode");

                b.ToTable("BanksAccounts", "Acc");
            });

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

                // As with accounts, a new cost centre cannot be inserted with IsMain false in one
                // step. The database default of true replaces it.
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

                // NULL marks a root cost centre.
                b.Property<int?>("ParentId")
                    .HasColumnType("int");

                b.Property<string>("SerialNo")
                    .IsRequired()
                    .HasColumnType("nvarchar(100)")
                    .HasMaxLength(100);

                b.HasKey("CostCenterChartCode");

                // Supports looking up child cost centres by parent.
                b.HasIndex("ParentId");

                // Cost centre serials are unique and required, the same as account serials.
                b.HasIndex("SerialNo")
                    .IsUnique();

                b.ToTable("CostCenterChart", "Acc");
            });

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

                // PostToNextYear is a plain bit with no default. Inserts write whatever the CLR
                // value is, false when it is left unset.
                b.Property<bool>("PostToNextYear")
                    .HasColumnType("bit");

                b.HasKey("FollowListCode");

                b.ToTable("FollowList", "Acc");
            });

            // Journal types hold the same name fields plus a required serial, with creation and
            // modification audit columns on the same row.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.JournalType", b =>
            {
                b.Property<int>("JournalTypeCode")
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

                // SerialNo is required. Unlike the account and cost centre charts, no unique index
                // is declared for it here.
                b.Property<string>("SerialNo")
                    .IsRequired()
                    .HasColumnType("nvarchar(100)")
                    .HasMaxLength(100);

                b.HasKey("JournalTypeCode");

                // Journal types are placed in the Acc schema with the other ledger tables.
                b.ToTable("JournalType", "Acc");
            });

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

                // On insert the database default of true replaces a false value held in code.
                b.Property<bool>("IsVisible")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bit")
                    .HasDefaultValue(true);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(150)")
                    .HasMaxLength(150);

                b.HasKey("SafeCode");

                // Supports finding safes by account.
                b.HasIndex("AccountsChartCode");

                // The entity is Safe, but the table is named Saves. Raw SQL must use the table
                // name.
                b.ToTable("Saves", "Acc");
            });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.TaxesType", b =>
            {
                b.Property<int>("TaxesTypeCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // Every tax type belongs to one account, which is required.
                b.Property<int>("AccountsChartCode")
                    .HasColumnType("int");

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(150)")
                    .HasMaxLength(150);

                // On insert the database default of true replaces a false value held in code.
                b.Property<bool>("IsVisible")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bit")
                    .HasDefaultValue(true);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(150)")
                    .HasMaxLength(150);

                // real is single precision, about 7 significant digits. For example, 0.14 comes
                // back as 0.1400000006.
                b.Property<float>("TaxValue")
                    .HasColumnType("real");

                b.HasKey("TaxesTypeCode");

                // Supports finding tax types by account.
                b.HasIndex("AccountsChartCode");

                b.ToTable("TaxesType", "Acc");
            });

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

                // These optional limits are floats, and NULL means no value set. The model does
                // not enforce any order between MinimumUnit and MaximumUnit.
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

                // ExpireAlarm and SlackPeriod are optional floats. HaveExpireDate is a separate
                // flag and does not force these to be set.
                b.Property<double?>("ExpireAlarm")
                    .HasColumnType("float");

                b.Property<bool>("HaveExpireDate")
                    .HasColumnType("bit");

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                // nvarchar(450) keeps the value within the SQL Server index key size limit of 900
                // bytes, since each character takes 2 bytes. That lets the unique index below
                // include it.
                b.Property<string>("ItemCardSerial")
                    .HasColumnType("nvarchar(450)");

                b.Property<int>("ItemCategoryCode")
                    .HasColumnType("int");

                b.Property<int>("ItemGroupCode")
                    .HasColumnType("int");

                // Image data, or a path to it, is kept as unbounded text in the item row.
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

                // Overdraft and OverdraftQuantity are stored independently. Nothing here requires
                // a quantity when the flag is true.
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

                // The unique index is filtered to rows where the serial is not NULL. Many items
                // may have no serial, but two items cannot share the same non-NULL serial.
                b.HasIndex("ItemCardSerial")
                    .IsUnique()
                    .HasFilter("[ItemCardSerial] IS NOT NULL");

                // Classification columns are indexed for the four required relations.
                b.HasIndex("ItemCategoryCode");

                b.HasIndex("ItemGroupCode");

                b.HasIndex("ItemTypeCode");

                b.HasIndex("NatureItemCode");

                b.ToTable("ItemCard", "Inv");
            });

            modelBuilder.Entity("DAL.ERP.Entities.ItemCardAlternative", b =>
            {
                b.Property<int>("ItemCardAlternativeCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // This column is not backed by a foreign key in this model.
                b.Property<int>("AlternativeItemCardCode")
                    .HasColumnType("int");

                b.Property<int>("ItemCardCode")
                    .HasColumnType("int");

                b.HasKey("ItemCardAlternativeCode");

                // Alternatives are indexed by the main item only.
                b.HasIndex("ItemCardCode");

                b.ToTable("ItemCardAlternative", "Inv");
            });

            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnit", b =>
            {
                b.Property<int>("ItemCardUnitCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // Factor is a float (double), so converted quantities carry binary rounding error.
                // For example, 3 × 0.1 gives 0.30000000000000004.
                b.Property<double>("Factor")
                    .HasColumnType("float");

                b.Property<bool>("IsDefault")
                    .HasColumnType("bit");

                // No uniqueness is declared on item plus unit, so the same unit may be added to an
                // item more than once, and more than one row may have IsDefault set.
                b.Property<int>("ItemCardCode")
                    .HasColumnType("int");

                b.Property<int>("ItemUnitCode")
                    .HasColumnType("int");

                b.Property<double>("PurchasePrice")
                    .HasColumnType("float");

                b.Property<double>("SellPrice")
                    .HasColumnType("float");

                b.HasKey("ItemCardUnitCode");

                // Item-unit rows are indexed by item and by unit separately.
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

                // nvarchar(max) cannot be part of an index key, so this column is not indexed and
                // may hold duplicates.
                b.Property<string>("BarCode")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                // The barcode is linked to item and unit separately. No composite check ties the
                // pair to an existing ItemCardUnit row.
                b.Property<int>("ItemCardCode")
                    .HasColumnType("int");

                b.Property<int>("ItemUnitCode")
                    .HasColumnType("int");

                b.HasKey("ItemCardUnitBarCodeId");

                // Barcode rows are indexed by item and by unit. The barcode text itself is not
                // indexed.
                b.HasIndex("ItemCardCode");

                b.HasIndex("ItemUnitCode");

                b.ToTable("ItemCardUnitBarCode", "Inv");
            });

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

                // ParentId is only a plain column here. No relation or index is declared for it in
                // this model, so the database does not check it against ItemGroup.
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

                // As with ItemGroup, ParentId is not backed by a foreign key in this model.
                b.Property<int?>("ParentId")
                    .HasColumnType("int");

                b.HasKey("ItemTypeCode");

                b.ToTable("ItemType", "Inv");
            });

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

            // Purchase orders link to supplier (required) and, optionally, to a request and a
            // quotation by plain codes.
            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesOrder", b =>
            {
                b.Property<int>("PurchasesOrderCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // ConslidatedPurchasesRequestCode has no relation here. On orders it is optional,
                // while on quotations it is required.
                b.Property<int?>("ConslidatedPurchasesRequestCode")
                    .HasColumnType("int");

                b.Property<string>("Notes")
                    .HasColumnType("nvarchar(max)");

                // The date type stores no time of day, so any time part given in code is dropped
                // when saved.
                b.Property<DateTime>("PurchasesOrderDate")
                    .HasColumnType("date");

                // The quotation link on an order is an optional int with no foreign key or index
                // in this model.
                b.Property<int?>("PurchasesQuotationCode")
                    .HasColumnType("int");

                // ShipmentDate is required and stored without a time part. No order against
                // PurchasesOrderDate is enforced.
                b.Property<DateTime>("ShipmentDate")
                    .HasColumnType("date");

                // Status is a tinyint (0 through 255). The StatusBy, StatusComment and StatusDate
                // columns are nullable and record who changed it and when.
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

                // Orders are indexed by supplier only.
                b.HasIndex("SupplierCode");

                b.ToTable("PurchasesOrders", "Inv");
            });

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

                // decimal(18,2) keeps two decimal places. For example, 12.345 is stored as 12.35,
                // and a total computed from unrounded values may differ by a cent from quantity ×
                // stored unit price.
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

                // TotalPrice is stored separately and is not worked out by the database. It must
                // be kept in line with Quantity and UnitPrice by the code that writes it.
                b.Property<decimal>("TotalPrice")
                    .HasColumnType("decimal(18,2)");

                b.Property<decimal>("UnitPrice")
                    .HasColumnType("decimal(18,2)");

                b.HasKey("PurchasesOrderDetailCode");

                // Order line lookups by item, unit and order are indexed.
                b.HasIndex("ItemCardCode");

                b.HasIndex("ItemUnitCode");

                b.HasIndex("PurchasesOrderCode");

                b.ToTable("PurchasesOrderDetails", "Inv");
            });

            // Quotations require a supplier and a request code. Only the supplier is checked by a
            // foreign key.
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

                // Only the calendar date is stored.
                b.Property<DateTime>("PurchasesQuotationDate")
                    .HasColumnType("date");

                b.Property<DateTime>("ShipmentDate")
                    .HasColumnType("date");

                b.Property<int>("SupplierCode")
                    .HasColumnType("int");

                b.HasKey("PurchasesQuotationCode");

                // Quotations are indexed by supplier only.
                b.HasIndex("SupplierCode");

                b.ToTable("PurchasesQuotations", "Inv");
            });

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

                // As on orders, the total is stored, not computed, at two decimal places.
                b.Property<decimal>("TotalPrice")
                    .HasColumnType("decimal(18,2)");

                b.Property<decimal>("UnitPrice")
                    .HasColumnType("decimal(18,2)");

                b.HasKey("PurchasesQuotationDetailCode");

                // Quotation line lookups by item, unit and quotation are indexed.
                b.HasIndex("ItemCardCode");

                b.HasIndex("ItemUnitCode");

                b.HasIndex("PurchasesQuotationCode");

                b.ToTable("PurchasesQuotationDetails", "Inv");
            });

            modelBuilder.Entity("DAL.ERP.Entities.Recipe", b =>
            {
                // The primary key column is NOT NULL and IDENTITY whatever the nullable CLR type
                // says.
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

            modelBuilder.Entity("DAL.ERP.Entities.SecurityUser", b =>
            {
                b.Property<int>("SecurityUserCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // Every SecurityUser text column is nullable nvarchar(max), so no length or
                // presence limit is applied at the database.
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

                // The storage limit is nullable. NULL means no value is set.
                b.Property<int?>("MaxStorageSize")
                    .HasColumnType("int");

                b.Property<string>("Name")
                    .HasColumnType("nvarchar(max)");

                // Stored as unbounded text. The model places no format on it.
                b.Property<string>("Password")
                    .HasColumnType("nvarchar(max)");

                b.Property<bool>("RecieveEmailNotifications")
                    .HasColumnType("bit");

                // The group code is required but not related to any entity in this model.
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

                // No schema is given, so the table goes in the database's default schema, unlike
                // the Inv and Acc tables.
                b.ToTable("SecurityUser");
            });

            modelBuilder.Entity("DAL.ERP.Entities.StocktakingDetail", b =>
            {
                b.Property<int>("StocktakingDetailCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // Balances and their difference are floats. Difference is its own column and is
                // not computed, so it must be written together with ActualBalance and BookBalance.
                b.Property<double>("ActualBalance")
                    .HasColumnType("float");

                b.Property<double>("BookBalance")
                    .HasColumnType("float");

                b.Property<double>("Difference")
                    .HasColumnType("float");

                // The expiry date is nullable for items that have no expiry, and is stored without
                // a time part.
                b.Property<DateTime?>("ExpireDate")
                    .HasColumnType("date");

                // The column is ItemCode, but the relation below points it at ItemCard.
                b.Property<int>("ItemCode")
                    .HasColumnType("int");

                b.Property<int>("StocktakingMasterCode")
                    .HasColumnType("int");

                // UnitCode points at ItemUnit through the relation declared later.
                b.Property<int>("UnitCode")
                    .HasColumnType("int");

                b.HasKey("StocktakingDetailCode");

                // Indexes for item, master and unit support the detail relations.
                b.HasIndex("ItemCode");

                b.HasIndex("StocktakingMasterCode");

                b.HasIndex("UnitCode");

                b.ToTable("StocktakingDetail", "Inv");
            });

            // Stocktaking masters hold only date and store, plus creation audit data.
            modelBuilder.Entity("DAL.ERP.Entities.StocktakingMaster", b =>
            {
                b.Property<int>("StocktakingMasterCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // Only the date is kept, so two stocktakings on the same day for the same store
                // are not told apart by this column.
                b.Property<DateTime>("StocktakingDate")
                    .HasColumnType("date");

                // StoreCode is required and linked with Restrict in the relation section.
                b.Property<int>("StoreCode")
                    .HasColumnType("int");

                b.HasKey("StocktakingMasterCode");

                // Supports listing the stocktakings of a store.
                b.HasIndex("StoreCode");

                b.ToTable("StocktakingMaster", "Inv");
            });

            modelBuilder.Entity("DAL.ERP.Entities.Store", b =>
            {
                b.Property<int>("StoreCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // AccountCode here is a plain int with no relation declared in this model, so the
                // database does not check it against AccountsChart.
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

                // CostCenterCode is a required int but has no foreign key in this model. A value
                // of 0 is accepted as it stands.
                b.Property<int>("CostCenterCode")
                    .HasColumnType("int");

                b.Property<int?>("FinancialBranchCode")
                    .HasColumnType("int");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                // Store.ParentId has no declared relation either, so any int value is accepted.
                b.Property<int?>("ParentId")
                    .HasColumnType("int");

                b.Property<string>("ResponsiblePerson")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("StoreSerial")
                    .HasColumnType("nvarchar(450)");

                b.HasKey("StoreCode");

                // Supports listing the stores of a branch.
                b.HasIndex("FinancialBranchCode");

                // The uniqueness rule applies only to non-NULL serials. Several stores may leave
                // StoreSerial empty (NULL), but two stores with the same serial are rejected.
                b.HasIndex("StoreSerial")
                    .IsUnique()
                    .HasFilter("[StoreSerial] IS NOT NULL");

                b.ToTable("Store", "Inv");
            });

            // This table has no identity column. Its key is made up of values the caller supplies,
            // so every insert must set all three key parts.
            modelBuilder.Entity("DAL.ERP.Entities.StoreItemWeightedAverageCost", b =>
            {
                b.Property<int>("ItemCardCode")
                    .HasColumnType("int");

                b.Property<int>("StoreCode")
                    .HasColumnType("int");

                // datetime2 keeps fractions of a second down to 100 ns, so time values that differ
                // only in sub-second precision still count as different keys. A datetime column
                // would round them to about 3 ms.
                b.Property<DateTime>("TransactionDate")
                    .HasColumnType("datetime2");

                // The cost is a float (double), so it carries binary rounding error when averaged.
                b.Property<double>("WeightedAverageCost")
                    .HasColumnType("float");

                // The three-part key allows one cost row per item, per store, per instant. For
                // example, (ItemCardCode 7, StoreCode 2, 2024-01-05 10:00:00.0000000) and the same
                // item and store a second later are separate rows. A second insert at exactly the
                // same instant breaks the key.
                b.HasKey("ItemCardCode", "StoreCode", "TransactionDate");

                // ItemCardCode leads the composite key, so lookups by item already use the key's
                // index. StoreCode is not the first key column, so it gets its own index for
                // lookups by store.
                b.HasIndex("StoreCode");

                b.ToTable("StoreItemWeightedAverageCost", "Inv");
            });

            // Transaction lines link to item, unit, store and master, all required and all
            // protected by Restrict.
            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionDetail", b =>
            {
                b.Property<int>("StoreTransactionDetailCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // AdditionalUnit is an optional float. NULL is different from 0.
                b.Property<double?>("AdditionalUnit")
                    .HasColumnType("float");

                // Same as on stocktaking detail, with NULL used for items without expiry.
                b.Property<DateTime?>("ExpireDate")
                    .HasColumnType("date");

                // Indicator is a plain int with no range enforced here.
                b.Property<int>("Indicator")
                    .HasColumnType("int");

                // ItemCode and UnitCode link to ItemCard and ItemUnit, as declared in the relation
                // section.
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

                // Each detail line carries its own StoreCode, separate from the master's
                // TransactionStoreCode, and both are checked against Store.
                b.Property<int>("StoreCode")
                    .HasColumnType("int");

                b.Property<int>("StoreTransactionMasterCode")
                    .HasColumnType("int");

                // The status columns follow the same shape as on orders: a tinyint code plus
                // nullable by, comment and date columns.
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

                // The unit price on a transaction line is a float (double), unlike the decimal
                // prices on purchase documents.
                b.Property<double>("UnitPrice")
                    .HasColumnType("float");

                b.HasKey("StoreTransactionDetailCode");

                // One index for each foreign key supports lookups and constraint checks when a
                // parent is deleted.
                b.HasIndex("ItemCode");

                b.HasIndex("StoreCode");

                b.HasIndex("StoreTransactionMasterCode");

                b.HasIndex("UnitCode");

                b.ToTable("StoreTransactionDetail", "Inv");
            });

            // The transaction master has three optional source links (order, stocktaking,
            // supplier) and two required ones (store, type).
            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionMaster", b =>
            {
                b.Property<int>("StoreTransactionMasterCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // Account and cost centre on a transaction are optional ints with no foreign key.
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

                // DocumentNo is unbounded text with no uniqueness rule.
                b.Property<string>("DocumentNo")
                    .HasColumnType("nvarchar(max)");

                // MasterRequestCode has no relation in this model.
                b.Property<int?>("MasterRequestCode")
                    .HasColumnType("int");

                b.Property<int?>("PurchasesOrderCode")
                    .HasColumnType("int");

                b.Property<int?>("StocktakingMasterCode")
                    .HasColumnType("int");

                // The serial is an int with no uniqueness rule in this model, so nothing here
                // stops two transactions from sharing a serial.
                b.Property<int>("StoreTransactionMasterSerial")
                    .HasColumnType("int");

                b.Property<int?>("SupplierCode")
                    .HasColumnType("int");

                // Only the calendar date is stored. Records from the same day cannot be told apart
                // by time from this column.
                b.Property<DateTime>("TransactionDate")
                    .HasColumnType("date");

                // Master-level status uses the same tinyint code with nullable by, comment and
                // date columns.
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

                // These indexes cover each relation column of the master. AccountCode,
                // CostCenterCode and MasterRequestCode are not indexed.
                b.HasIndex("PurchasesOrderCode");

                b.HasIndex("StocktakingMasterCode");

                b.HasIndex("SupplierCode");

                b.HasIndex("TransactionStoreCode");

                b.HasIndex("TransactionTypeCode");

                b.ToTable("StoreTransactionMaster", "Inv");
            });

            modelBuilder.Entity("DAL.ERP.Entities.StoreUserPrivilege", b =>
            {
                b.Property<int>("StoreUserPrivilegeCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // SecurityUserCode is not related to SecurityUser in this model, so the database
                // does not check it.
                b.Property<int>("SecurityUserCode")
                    .HasColumnType("int");

                b.Property<int>("StoreCode")
                    .HasColumnType("int");

                b.HasKey("StoreUserPrivilegeCode");

                // Only StoreCode is indexed. Lookups by user scan the table.
                b.HasIndex("StoreCode");

                b.ToTable("StoreUserPrivilege", "Inv");
            });

            modelBuilder.Entity("DAL.ERP.Entities.Supplier", b =>
            {
                b.Property<int>("SupplierCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // The supplier's account is an unchecked optional int.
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

                // Supports listing the suppliers in a group.
                b.HasIndex("SupplierGroupCode");

                // Suppliers follow the same rule. A NULL serial is allowed any number of times,
                // but a duplicate non-NULL serial is rejected by the index.
                b.HasIndex("SupplierSerial")
                    .IsUnique()
                    .HasFilter("[SupplierSerial] IS NOT NULL");

                b.ToTable("Supplier", "Inv");
            });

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

                // Contact name and first phone number are required. The other contact fields may
                // be NULL.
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

                // Contacts are indexed by supplier.
                b.HasIndex("SupplierCode");

                b.ToTable("SupplierContactData", "Inv");
            });

            modelBuilder.Entity("DAL.ERP.Entities.SupplierGroup", b =>
            {
                b.Property<int>("SupplierGroupCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // The supplier group's account is a plain optional int without a declared
                // relation.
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

            // Sync journal rows keep ledger line data as loose values. Only the stock transaction
            // link is checked by a foreign key.
            modelBuilder.Entity("DAL.ERP.Entities.SyncJournal", b =>
            {
                b.Property<int>("SyncJournalCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // Account and cost-centre codes here are strings of up to 50 characters, unlike
                // the int codes used elsewhere, and no relation is declared for them.
                b.Property<string>("AccountCode")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                // The amount is nullable and rounded to two places, so 10.005 becomes 10.01 under
                // SQL Server's rounding.
                b.Property<decimal?>("Amount")
                    .HasColumnType("decimal(18,2)");

                b.Property<string>("CostCenterCode")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                // FinancialBranchCode has no relation declared in this model.
                b.Property<int?>("FinancialBranchCode")
                    .HasColumnType("int");

                // IndicatorType here is a nullable tinyint, where NULL means not set. On
                // TransactionType it is required.
                b.Property<byte?>("IndicatorType")
                    .HasColumnType("tinyint");

                // New sync rows start as not synced. Since the CLR default and the database
                // default are both false, leaving the flag unset gives false.
                b.Property<bool>("IsSynced")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bit")
                    .HasDefaultValue(false);

                // LineType holds at most one character.
                b.Property<string>("LineType")
                    .HasColumnType("nvarchar(1)")
                    .HasMaxLength(1);

                b.Property<string>("Notes")
                    .HasColumnType("nvarchar(500)")
                    .HasMaxLength(500);

                b.Property<int?>("StoreTransactionMasterCode")
                    .HasColumnType("int");

                // The sync time is nullable and stays NULL until it is set.
                b.Property<DateTime?>("SyncDateTime")
                    .HasColumnType("datetime");

                // Transaction date is optional here, unlike on the stock transaction master.
                b.Property<DateTime?>("TransactionDate")
                    .HasColumnType("date");

                // TransactionTypeCode has no relation in this model.
                b.Property<int?>("TransactionTypeCode")
                    .HasColumnType("int");

                b.HasKey("SyncJournalCode");

                // The only indexed column in sync journals. Searches on IsSynced scan the table.
                b.HasIndex("StoreTransactionMasterCode");

                b.ToTable("SyncJournals", "Inv");
            });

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

                // ParentID has no relation declared, so menu nesting is not checked by the
                // database.
                b.Property<int?>("ParentID")
                    .HasColumnType("int");

                b.Property<int?>("Sequence")
                    .HasColumnType("int");

                b.Property<bool>("ShowInPrivilegePage")
                    .HasColumnType("bit");

                b.HasKey("SystemMenuCode");

                // Mapped to the default schema, like SecurityUser.
                b.ToTable("SystemMenu");
            });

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

                // IndicatorType is a tinyint, so stored values must be 0 through 255.
                b.Property<byte>("IndicatorType")
                    .HasColumnType("tinyint");

                // IsPredefined is a plain bit. The model does not stop predefined types from being
                // edited or deleted.
                b.Property<bool>("IsPredefined")
                    .HasColumnType("bit");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                // ShownPrice is a tinyint that takes values 0 through 255. Its meaning is not
                // defined in this model.
                b.Property<byte>("ShownPrice")
                    .HasColumnType("tinyint");

                b.HasKey("TransactionTypeCode");

                b.ToTable("TransactionType", "Inv");
            });

            modelBuilder.Entity("DAL.ERP.Entities.TransactionTypeUserPrivilege", b =>
            {
                b.Property<int>("TransactionTypeUserPrivilegeCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // CanEdit and ViewPrice are per user and per transaction type, and both default to
                // false in the CLR.
                b.Property<bool>("CanEdit")
                    .HasColumnType("bit");

                // As with store privileges, the user code has no declared relation.
                b.Property<int>("SecurityUserCode")
                    .HasColumnType("int");

                b.Property<int>("TransactionTypeCode")
                    .HasColumnType("int");

                b.Property<bool>("ViewPrice")
                    .HasColumnType("bit");

                b.HasKey("TransactionTypeUserPrivilegeCode");

                // Only TransactionTypeCode is indexed. Lookups by user scan the table.
                b.HasIndex("TransactionTypeCode");

                b.ToTable("TransactionTypeUserPrivilege", "Inv");
            });

            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
            {
                // Restrict applies across the item and inventory relations that follow. A parent
                // row cannot be deleted while detail rows still point at it, so deletes must go
                // from child to parent.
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

                // RecipeCode on BillMaterial is a required, non-nullable int, while the Recipe key
                // is declared with a nullable CLR type. Both map to a NOT NULL int, so the
                // relation holds.
                b.HasOne("DAL.ERP.Entities.Recipe", "Recipe")
                    .WithMany("BillMaterial")
                    .HasForeignKey("RecipeCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // The Audit block is an owned type. It has no table of its own: its key is the
                // owner's key and it maps to the owner's table, so CreatedBy, CreationDate,
                // ModificationDate and ModifiedBy are extra columns on the same BillMaterial row.
                // It is loaded and saved together with the owner.
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                {
                    // This key is only the owner's key seen from the owned side. The identity
                    // annotation does not create a second identity column, because the owned part
                    // shares the owner's row and the owner's key value.
                    b1.Property<int>("BillMaterialCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b1.Property<int?>("CreatedBy")
                        .HasColumnType("int");

                    // The CLR type is nullable, but IsRequired makes the column NOT NULL. A row
                    // saved without a creation date fails at the database and is not stored with
                    // NULL.
                    b1.Property<DateTime?>("CreationDate")
                        .IsRequired()
                        .HasColumnType("datetime");

                    b1.Property<DateTime?>("ModificationDate")
                        .HasColumnType("datetime");

                    b1.Property<int?>("ModifiedBy")
                        .HasColumnType("int");

                    b1.HasKey("BillMaterialCode");

                    b1.ToTable("BillMaterial");

                    // Owner and owned part are joined one-to-one through the shared key. Removing
                    // the owner row also removes these audit columns, because they live in that
                    // row.
                    b1.WithOwner()
                        .HasForeignKey("BillMaterialCode");
                });
            });

            modelBuilder.Entity("DAL.ERP.Entities.BillMaterialItemContent", b =>
            {
                // Contents must be deleted before the bill they belong to.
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

            // FinancialBranch gets only audit columns in this section. It has no outgoing
            // relations, and stores point to it instead.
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

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountChartTaxesType", b =>
            {
                // No OnDelete is set on this required relation, so Entity Framework's default for
                // required relations applies: deleting an account also deletes its tax-type links.
                b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountCharttNavigation")
                    .WithMany("AccountChartTaxesTypeNavigation")
                    .HasForeignKey("AccountsChartCode")
                    .IsRequired();

                // This also falls back to cascade delete: deleting a tax type removes its links to
                // accounts.
                b.HasOne("DAL.ERP.Entities.GenerlLedger.TaxesType", "TaxesTypeNavigation")
                    .WithMany("AccountChartTaxesTypeNavigation")
                    .HasForeignKey("TaxesTypeCode")
                    .IsRequired();
            });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountsChart", b =>
            {
                // The cost centre is optional for an account. Restrict means a cost centre still
                // referenced by an account cannot be deleted.
                b.HasOne("DAL.ERP.Entities.GenerlLedger.CostCenterChart", "CostCenterChartNavigation")
                    .WithMany("AccountsChartNavigation")
                    .HasForeignKey("CostCenterChartCode")
                    .OnDelete(DeleteBehavior.Restrict);

                // Every account must have a cost-centre status. Restrict stops a status from being
                // deleted while any account uses it.
                b.HasOne("DAL.ERP.Entities.GenerlLedger.CostCenterStatus", "CostCenterStatusNavigation")
                    .WithMany("AccountsChartNavigation")
                    .HasForeignKey("CostCenterStatusCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Every account must point at a follow list, and follow lists in use cannot be
                // deleted.
                b.HasOne("DAL.ERP.Entities.GenerlLedger.FollowList", "FollowListNavigation")
                    .WithMany("AccountsChartNavigation")
                    .HasForeignKey("FollowListCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // This self reference builds the account tree. It is optional and has no OnDelete,
                // so Entity Framework's default for optional relations applies: tracked children
                // have ParentId set to null in memory, but the database constraint does not do
                // this on its own. Deleting a parent whose children are not loaded fails at the
                // constraint.
                b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "ParentNavigation")
                    .WithMany("AccountsChartNavigation")
                    .HasForeignKey("ParentId");

                // The account's audit columns live in the AccountsChart row.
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

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.Bank", b =>
            {
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                {
                    b1.Property<int>("BankCode")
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

                    b1.HasKey("BankCode");

                    b1.ToTable("Banks");

                    b1.WithOwner()
                        .HasForeignKey("BankCode");
                });
            });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.BanksAccount", b =>
            {
                // Required with no OnDelete, so deleting a bank deletes its bank accounts as well.
                b.HasOne("DAL.ERP.Entities.GenerlLedger.Bank", "Bank")
                    .WithMany("BankAccounts")
                    .HasForeignKey("BankCode")
                    .IsRequired();
            });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CostCenterChart", b =>
            {
                // Cost centres form a tree through ParentId. This follows the same optional,
                // non-cascading rule as the account tree, so a parent that still has children in
                // the database cannot be deleted directly.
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

            // The journal type's audit columns live in the JournalType row and share its key.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.JournalType", b =>
            {
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                {
                    b1.Property<int>("JournalTypeCode")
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

                    b1.HasKey("JournalTypeCode");

                    b1.ToTable("JournalType");

                    b1.WithOwner()
                        .HasForeignKey("JournalTypeCode");
                });
            });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.Safe", b =>
            {
                // Every safe must point at an account. Accounts with safes cannot be deleted.
                b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountsChart")
                    .WithMany("Saves")
                    .HasForeignKey("AccountsChartCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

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

                    // The owned audit part maps to the same Saves table as its owner.
                    b1.ToTable("Saves");

                    b1.WithOwner()
                        .HasForeignKey("SafeCode");
                });
            });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.TaxesType", b =>
            {
                // This relation has no Restrict setting, so it uses cascade delete. Deleting an
                // account deletes its tax types, which in turn cascade to their
                // AccountChartTaxesTypes rows.
                b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountsChartNavigation")
                    .WithMany("TaxesTypes")
                    .HasForeignKey("AccountsChartCode")
                    .IsRequired();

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

                    // The item creation date is required at the database even though the CLR type
                    // is nullable.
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
                // Only ItemCardCode is tied to ItemCard. AlternativeItemCardCode has no relation,
                // so its value is not checked.
                b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                    .WithMany("ItemCardAlternative")
                    .HasForeignKey("ItemCardCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            });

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

                    // The unit creation date is required, the same as in every CreateModify block.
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
                // Suppliers that have orders cannot be deleted.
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

                // Order lines must be deleted before their order.
                b.HasOne("DAL.ERP.Entities.Purchases.PurchasesOrder", "PurchasesOrder")
                    .WithMany("PurchasesOrderDetails")
                    .HasForeignKey("PurchasesOrderCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            });

            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesQuotation", b =>
            {
                // Suppliers that have quotations cannot be deleted.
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

                // Quotation lines must be deleted before their quotation.
                b.HasOne("DAL.ERP.Entities.Purchases.PurchasesQuotation", "PurchasesQuotation")
                    .WithMany("PurchasesQuotationDetails")
                    .HasForeignKey("PurchasesQuotationCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            });

            modelBuilder.Entity("DAL.ERP.Entities.StocktakingDetail", b =>
            {
                b.HasOne("DAL.ERP.Entities.ItemCard", "Item")
                    .WithMany("StocktakingDetails")
                    .HasForeignKey("ItemCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Detail rows must be removed before their stocktaking.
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
                // Every stocktaking belongs to a store. A store with stocktakings cannot be
                // deleted.
                b.HasOne("DAL.ERP.Entities.Store", "Store")
                    .WithMany("StocktakingMasters")
                    .HasForeignKey("StoreCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // This owner uses the smaller Creation owned type instead of CreateModify.
                // StocktakingMaster rows therefore have creation columns but no ModificationDate
                // or ModifiedBy columns.
                b.OwnsOne("DAL.ERP.Entities.Creation", "Audit", b1 =>
                {
                    b1.Property<int>("StocktakingMasterCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b1.Property<int?>("CreatedBy")
                        .HasColumnType("int");

                    // Creation-only audit also requires the creation date to be present.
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
                // A store's branch is optional. Restrict means a branch that still has stores
                // cannot be deleted.
                b.HasOne("DAL.ERP.Entities.FinancialBranch", "FinancialBranch")
                    .WithMany("Stores")
                    .HasForeignKey("FinancialBranchCode")
                    .OnDelete(DeleteBehavior.Restrict);

                // The store's audit columns sit on the store row and share StoreCode.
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
                // Cost history rows block deletion of their item and store.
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
                b.HasOne("DAL.ERP.Entities.ItemCard", "Item")
                    .WithMany("StoreTransactionDetails")
                    .HasForeignKey("ItemCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // This is the detail-level store link and is separate from the master's
                // TransactionStore.
                b.HasOne("DAL.ERP.Entities.Store", "Store")
                    .WithMany("StoreTransactionDetails")
                    .HasForeignKey("StoreCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Transaction lines must be deleted before their master.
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
                // A stock transaction may come from a purchase order. The link is optional, and
                // Restrict stops the order from being deleted while transactions still refer to
                // it.
                b.HasOne("DAL.ERP.Entities.Purchases.PurchasesOrder", "PurchasesOrder")
                    .WithMany("StoreTransactionMasters")
                    .HasForeignKey("PurchasesOrderCode")
                    .OnDelete(DeleteBehavior.Restrict);

                // A stock transaction may come from a stocktaking. A stocktaking that has produced
                // transactions cannot be deleted.
                b.HasOne("DAL.ERP.Entities.StocktakingMaster", "StocktakingMaster")
                    .WithMany("StoreTransactionMasters")
                    .HasForeignKey("StocktakingMasterCode")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("DAL.ERP.Entities.Supplier", "Supplier")
                    .WithMany("StoreTransactionMasters")
                    .HasForeignKey("SupplierCode")
                    .OnDelete(DeleteBehavior.Restrict);

                // Every transaction needs a store. Stores with transactions cannot be deleted.
                b.HasOne("DAL.ERP.Entities.Store", "TransactionStore")
                    .WithMany("StoreTransactionMasters")
                    .HasForeignKey("TransactionStoreCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Every transaction needs a type. Transaction types in use cannot be deleted.
                b.HasOne("DAL.ERP.Entities.TransactionType", "TransactionType")
                    .WithMany("StoreTransactionMasters")
                    .HasForeignKey("TransactionTypeCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // The transaction master's audit columns live in its own row.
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

                // Like StocktakingMaster, privilege rows keep only creation audit data and have no
                // modification columns.
                b.OwnsOne("DAL.ERP.Entities.Creation", "Audit", b1 =>
                {
                    b1.Property<int>("StoreUserPrivilegeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b1.Property<int?>("CreatedBy")
                        .HasColumnType("int");

                    // The privilege creation date is NOT NULL.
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
                // Every supplier needs a group. A group with suppliers cannot be deleted.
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

                    // The supplier creation date is NOT NULL.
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
                // A supplier's contacts must be deleted before the supplier.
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
                // A sync row may point at a stock transaction. Restrict means a transaction with
                // sync rows cannot be deleted.
                b.HasOne("DAL.ERP.Entities.StoreTransactionMaster", "StoreTransactionMaster")
                    .WithMany("SyncJournals")
                    .HasForeignKey("StoreTransactionMasterCode")
                    .OnDelete(DeleteBehavior.Restrict);
            });

            // Transaction types carry full audit data in their own row.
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
                b.HasOne("DAL.ERP.Entities.TransactionType", "TransactionType")
                    .WithMany("TransactionTypeUserPrivileges")
                    .HasForeignKey("TransactionTypeCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Privilege rows here carry full create and modify audit data, unlike store
                // privileges.
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                {
                    b1.Property<int>("TransactionTypeUserPrivilegeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b1.Property<int?>("CreatedBy")
                        .HasColumnType("int");

                    // The creation date is NOT NULL here too.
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
