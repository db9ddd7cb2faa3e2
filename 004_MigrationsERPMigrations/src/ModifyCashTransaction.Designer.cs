using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations;

public partial class ModifyCashTransaction : Migration
{
    /// <summary>
    /// Describes the whole model as it stands once this migration has been applied. When the next
    /// migration is generated, EF Core compares the current entity configuration with this snapshot
    /// and writes the difference as migration steps. Editing a property, key or relationship here
    /// by hand changes what the next generated migration will contain, even though no entity class
    /// changed.
    /// </summary>
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
#pragma warning disable 612, 618
        // Identity columns are the default key strategy for the whole model, so every int key
        // below marked UseIdentityColumn gets its value from SQL Server on insert. Code must not
        // set those keys itself.
        modelBuilder
            .UseIdentityColumns()
            .HasAnnotation("Relational:MaxIdentifierLength", 128)
            .HasAnnotation("ProductVersion", "5.0.15");

        modelBuilder.Entity("DAL.ERP.Entities.AppModule", b =>
        {
            b.Property<int>("AppModuleCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .UseIdentityColumn();

            b.Property<string>("Arabic_Name")
                .IsRequired()
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<bool>("IsLicensed")
                .HasColumnType("bit");

            b.Property<string>("LicenseNumber")
                .HasMaxLength(1000)
                .HasColumnType("nvarchar(1000)");

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.HasKey("AppModuleCode");

            // ExcludeFromMigrations keeps AppModules in the model for querying only. No migration
            // will ever create, alter or drop this table, so it must already exist in the database
            // with these columns. Changing a property here changes only what EF expects to read,
            // not the table itself.
            b.ToTable("AppModules", t => t.ExcludeFromMigrations());
        });

        modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
        {
            b.Property<int>("BillMaterialCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .UseIdentityColumn();

            // datetime here, while other date columns use date or datetime2. The stored precision
            // and range differ accordingly, as noted for CreationDate.
            b.Property<DateTime>("Date")
                .HasColumnType("datetime");

            b.Property<bool>("IsActive")
                .HasColumnType("bit");

            b.Property<int>("ItemCardCode")
                .HasColumnType("int");

            b.Property<int>("ItemUnitCode")
                .HasColumnType("int");

            // float is approximate. For example, 0.1 + 0.2 is stored as 0.30000000000000004, so
            // equality checks on quantities need a tolerance.
            b.Property<double>("Quantity")
                .HasColumnType("float");

            b.Property<int>("RecipeCode")
                .HasColumnType("int");

            // A max length on an int column has no effect on the int column type; the stored value
            // is a plain int.
            b.Property<int>("SerialNo")
                .HasMaxLength(100)
                .HasColumnType("int");

            b.HasKey("BillMaterialCode");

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
                .UseIdentityColumn();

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

            b.Property<string>("BranchSerial")
                .IsRequired()
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(250)
                .HasColumnType("nvarchar(250)");

            b.HasKey("FinancialBranchCode");

            b.ToTable("FinancialBranches", "Inv");
        });

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountChartTaxesType", b =>
        {
            // This key is nullable in the CLR type but generated as an identity. An unsaved entity
            // has it null, and it gets its value from the insert.
            b.Property<int?>("AccountChartTaxesTypeCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .UseIdentityColumn();

            // The CLR type is int? but IsRequired makes the column NOT NULL. A null value fails on
            // save.
            b.Property<int?>("AccountsChartCode")
                .IsRequired()
                .HasColumnType("int");

            b.Property<int>("TaxesTypeCode")
                .HasColumnType("int");

            b.HasKey("AccountChartTaxesTypeCode");

            b.HasIndex("AccountsChartCode");

            b.HasIndex("TaxesTypeCode");

            b.ToTable("AccountChartTaxesTypes", "Acc");
        });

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

            // Optional cost center link. Null means the account has no linked cost center, and
            // deletion of a linked cost center is restricted.
            b.Property<int?>("CostCenterChartCode")
                .HasColumnType("int");

            b.Property<int>("CostCenterStatusCode")
                .HasColumnType("int");

            b.Property<int>("FollowListCode")
                .HasColumnType("int");

            // The database default of false applies when EF does not send a value. Since false is
            // also the CLR default, inserting false and leaving the value unset give the same
            // stored result.
            b.Property<bool>("IsMain")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValue(false);

            // The default false matches the CLR default, so inserting false or leaving it unset
            // stores false.
            b.Property<bool>("IsRelatedToTaxes")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValue(false);

            b.Property<bool>("IsVisible")
                .HasColumnType("bit");

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<int?>("ParentId")
                .HasColumnType("int");

            b.Property<string>("SerialNo")
                .IsRequired()
                .HasMaxLength(100)
                .HasColumnType("nvarchar(100)");

            b.HasKey("AccountsChartCode");

            b.HasIndex("CostCenterChartCode");

            b.HasIndex("CostCenterStatusCode");

            b.HasIndex("FollowListCode");

            // Indexes ParentId so that walking the account tree from a parent to its children does
            // not scan the table.
            b.HasIndex("ParentId");

            // The unique index makes SerialNo a second identifier for accounts alongside the
            // identity key. Because SerialNo is required, the index has no NULL filter, and every
            // account must carry a distinct serial. Inserting a duplicate fails at the database.
            b.HasIndex("SerialNo")
                .IsUnique();

            b.ToTable("AccountsChart", "Acc");
        });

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

            // The database default is true. EF treats false, the CLR default for bool, as "not
            // set" and leaves it out of the INSERT, so the column default true is stored. A new
            // bank saved with IsVisible false is therefore inserted as visible.
            b.Property<bool>("IsVisible")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValue(true);

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<string>("SwiftCode")
                .IsRequired()
                .HasMaxLength(200)
                .HasColumnType("nvarchar(200)");

            b.HasKey("BankCode");

            b.ToTable("Banks", "Acc");
        });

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

            b.Property<int>("AccountsChartCode")
                .HasColumnType("int");

            b.Property<int?>("AccountsChartCodePayable")
                .HasColumnType("int");

            b.Property<int?>("AccountsChartCodeReceivable")
                .HasColumnType("int");

            b.Property<int>("BankCode")
                .HasColumnType("int");

            b.Property<int>("CurrencyCode")
                .HasColumnType("int");

            // The same bool default rule as Bank.IsVisible applies: a new BanksAccount saved with
            // IsVisible false is stored as true.
            b.Property<bool>("IsVisible")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValue(true);

            b.HasKey("BanksAccountCode");

            b.HasIndex("AccountsChartCode");

            b.HasIndex("AccountsChartCodePayable");

            b.HasIndex("AccountsChartCodeReceivable");

            b.HasIndex("BankCode");

            b.ToTable("BanksAccounts", "Acc");
        });

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CashTransaction", b =>
        {
            b.Property<int>("CashTransactionCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .UseIdentityColumn();

            b.Property<int?>("AccountsChartCodeC")
                .HasColumnType("int");

            b.Property<int?>("AccountsChartCodeD")
                .HasColumnType("int");

            // Amount is float (double precision). Sums of many amounts can drift in the last
            // digits, unlike the decimal(18,2) used for purchase prices.
            b.Property<double>("Amount")
                .HasColumnType("float");

            // date drops the time of day. 2022-03-05 14:30 is stored as 2022-03-05.
            b.Property<DateTime>("CashTransactionDate")
                .HasColumnType("date");

            // The serial is a plain int with no unique index in this model. Uniqueness or ordering
            // of serials is not enforced by the database.
            b.Property<int>("CashTransactionSerial")
                .HasColumnType("int");

            b.Property<int>("CashTransactionTypeCode")
                .HasColumnType("int");

            b.Property<DateTime?>("CheckDueDate")
                .HasColumnType("date");

            // Optional, up to 200 characters. CheckDueDate is also optional, and the schema does
            // not tie the two together.
            b.Property<string>("CheckNO")
                .HasMaxLength(200)
                .HasColumnType("nvarchar(200)");

            b.Property<int>("CurrencyCode")
                .HasColumnType("int");

            b.Property<int?>("FromBanksAccountCode")
                .HasColumnType("int");

            b.Property<int>("FromFinancialBranchCode")
                .HasColumnType("int");

            b.Property<int?>("FromSafeCode")
                .HasColumnType("int");

            b.Property<int?>("JournalHeaderCode")
                .HasColumnType("int");

            // Notes is required: an empty string is accepted but null is not, and the limit is 500
            // characters.
            b.Property<string>("Notes")
                .IsRequired()
                .HasMaxLength(500)
                .HasColumnType("nvarchar(500)");

            // PostingDate is nullable and keeps the time (datetime), unlike CashTransactionDate,
            // which keeps only the date.
            b.Property<DateTime?>("PostingDate")
                .HasColumnType("datetime");

            // The target type codes have no relationship configured, so the database does not
            // check their values.
            b.Property<int?>("TargetTypeCodeC")
                .HasColumnType("int");

            b.Property<int?>("TargetTypeCodeD")
                .HasColumnType("int");

            b.Property<int?>("ToBanksAccountCode")
                .HasColumnType("int");

            b.Property<int?>("ToFinancialBranchCode")
                .HasColumnType("int");

            b.Property<int?>("ToSafeCode")
                .HasColumnType("int");

            // Every foreign key column below has its own index. SQL Server does not create indexes
            // for foreign keys automatically, and without them each restricted delete on a parent
            // would scan this table.
            b.HasKey("CashTransactionCode");

            b.HasIndex("AccountsChartCodeC");

            b.HasIndex("AccountsChartCodeD");

            b.HasIndex("CashTransactionTypeCode");

            b.HasIndex("FromBanksAccountCode");

            b.HasIndex("FromFinancialBranchCode");

            b.HasIndex("FromSafeCode");

            b.HasIndex("JournalHeaderCode");

            b.HasIndex("ToBanksAccountCode");

            b.HasIndex("ToFinancialBranchCode");

            b.HasIndex("ToSafeCode");

            b.ToTable("CashTransactions", "Acc");
        });

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CashTransactionFooter", b =>
        {
            b.Property<int>("CashTransactionFooterCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .UseIdentityColumn();

            b.Property<int>("AccountsChartCode")
                .HasColumnType("int");

            b.Property<double>("Amount")
                .HasColumnType("float");

            b.Property<int>("CashTransactionCode")
                .HasColumnType("int");

            b.Property<string>("Notes")
                .IsRequired()
                .HasMaxLength(500)
                .HasColumnType("nvarchar(500)");

            // TargetTypeCode has no relationship configured, so it is not checked against another
            // table.
            b.Property<int>("TargetTypeCode")
                .HasColumnType("int");

            b.HasKey("CashTransactionFooterCode");

            b.HasIndex("AccountsChartCode");

            b.HasIndex("CashTransactionCode");

            b.ToTable("CashTransactionFooters", "Acc");
        });

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CashTransactionType", b =>
        {
            // No identity is configured here, unlike most keys in this model.
            // CashTransactionTypeCode values are supplied by whoever inserts the row, and
            // inserting an existing code fails on the primary key.
            b.Property<int>("CashTransactionTypeCode")
                .HasColumnType("int");

            b.Property<string>("Arabic_Name")
                .IsRequired()
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            // tinyint holds 0 to 255. Any EffectTypeCode value outside that range cannot be
            // stored.
            b.Property<byte>("EffectTypeCode")
                .HasColumnType("tinyint");

            // The default false matches the CLR default, so IsPredefined is false unless
            // explicitly set to true.
            b.Property<bool>("IsPredefined")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValue(false);

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.HasKey("CashTransactionTypeCode");

            b.ToTable("CashTransactionTypes", "Acc");
        });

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

            b.Property<bool>("IsMain")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValue(false);

            b.Property<bool>("IsVisible")
                .HasColumnType("bit");

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<int?>("ParentId")
                .HasColumnType("int");

            b.Property<string>("SerialNo")
                .IsRequired()
                .HasMaxLength(100)
                .HasColumnType("nvarchar(100)");

            b.HasKey("CostCenterChartCode");

            b.HasIndex("ParentId");

            // Unique and required, as for AccountsChart. Two cost centers can never share a
            // SerialNo.
            b.HasIndex("SerialNo")
                .IsUnique();

            b.ToTable("CostCenterChart", "Acc");
        });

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

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.GeneralPreparation", b =>
        {
            b.Property<int>("GeneralPreparationCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .UseIdentityColumn();

            // AppModuleCode has no relationship configured, so it is not checked against
            // AppModules, whose table is outside migrations anyway.
            b.Property<int>("AppModuleCode")
                .HasColumnType("int");

            // Optional journal type. Deleting a JournalType is restricted while preparations
            // reference it.
            b.Property<int?>("JournalTypeCode")
                .HasColumnType("int");

            b.HasKey("GeneralPreparationCode");

            b.HasIndex("JournalTypeCode");

            b.ToTable("GeneralPreparations", "Acc");
        });

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.JournalFooter", b =>
        {
            b.Property<int>("JournalFooterCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .UseIdentityColumn();

            b.Property<int>("AccountsChartCode")
                .HasColumnType("int");

            b.Property<string>("ActualNumber")
                .HasMaxLength(200)
                .HasColumnType("nvarchar(200)");

            // There are three independent optional cost-center links, each with its own inverse
            // collection on CostCenterChart (JournalFooters1 to JournalFooters3). All three are
            // restricted to avoid multiple cascade paths into JournalFooters.
            b.Property<int?>("CostCenterChartCode1")
                .HasColumnType("int");

            b.Property<int?>("CostCenterChartCode2")
                .HasColumnType("int");

            b.Property<int?>("CostCenterChartCode3")
                .HasColumnType("int");

            // Debit and Credit are both nullable floats. The schema does not require exactly one
            // of them per line or that a header balances; that rule is left to the writing code.
            b.Property<double?>("Credit")
                .HasColumnType("float");

            b.Property<int>("CurrencyCode")
                .HasColumnType("int");

            b.Property<double?>("Debit")
                .HasColumnType("float");

            b.Property<double?>("EqCredit")
                .HasColumnType("float");

            b.Property<double?>("EqDebit")
                .HasColumnType("float");

            b.Property<string>("JournalArabicDescription")
                .HasMaxLength(500)
                .HasColumnType("nvarchar(500)");

            b.Property<string>("JournalDescription")
                .HasMaxLength(500)
                .HasColumnType("nvarchar(500)");

            b.Property<int>("JournalHeaderCode")
                .HasColumnType("int");

            // LineNumber has no unique index with JournalHeaderCode, so duplicate line numbers
            // within one header are not rejected by the database.
            b.Property<int>("LineNumber")
                .HasColumnType("int");

            b.HasKey("JournalFooterCode");

            b.HasIndex("AccountsChartCode");

            b.HasIndex("CostCenterChartCode1");

            b.HasIndex("CostCenterChartCode2");

            b.HasIndex("CostCenterChartCode3");

            b.HasIndex("JournalHeaderCode");

            b.ToTable("JournalFooters", "Acc");
        });

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.JournalHeader", b =>
        {
            b.Property<int>("JournalHeaderCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .UseIdentityColumn();

            b.Property<string>("ActualNumber")
                .HasMaxLength(200)
                .HasColumnType("nvarchar(200)");

            // The cancel and uncancel timestamps are both nullable datetime2. Either can be null
            // independently of JournalStatus.
            b.Property<DateTime?>("CanceledDate")
                .HasColumnType("datetime2");

            b.Property<double>("EqTotalCredit")
                .HasColumnType("float");

            b.Property<double>("EqTotalDebit")
                .HasColumnType("float");

            b.Property<int>("FinancialBranchCode")
                .HasColumnType("int");

            b.Property<string>("JournalArabicDescription")
                .HasMaxLength(500)
                .HasColumnType("nvarchar(500)");

            b.Property<DateTime>("JournalDate")
                .HasColumnType("datetime2");

            b.Property<string>("JournalDescription")
                .HasMaxLength(500)
                .HasColumnType("nvarchar(500)");

            // Both serial columns are plain ints with no unique index here. Serial uniqueness per
            // type, branch or year is not enforced by the schema.
            b.Property<int>("JournalHeaderSerial")
                .HasColumnType("int");

            // The database default 0 matches the CLR default for byte. A new journal header gets
            // status 0 whether or not the value is set.
            b.Property<byte>("JournalStatus")
                .ValueGeneratedOnAdd()
                .HasColumnType("tinyint")
                .HasDefaultValue((byte)0);

            b.Property<int>("JournalTypeCode")
                .HasColumnType("int");

            b.Property<int>("JournalTypeFinancialBranchSerial")
                .HasColumnType("int");

            b.Property<DateTime?>("UnCanceledDate")
                .HasColumnType("datetime2");

            // Year is stored separately from JournalDate. The schema does not check that the two
            // agree.
            b.Property<int>("Year")
                .HasColumnType("int");

            b.HasKey("JournalHeaderCode");

            b.HasIndex("FinancialBranchCode");

            b.HasIndex("JournalTypeCode");

            b.ToTable("JournalHeaders", "Acc");
        });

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

            // The same bool default rule applies: a new Safe saved with IsVisible false is stored
            // as true.
            b.Property<bool>("IsVisible")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValue(true);

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.HasKey("SafeCode");

            b.HasIndex("AccountsChartCode");

            b.ToTable("Safes", "Acc");
        });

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

            // The same bool default rule applies: a new TaxesType saved with IsVisible false is
            // stored as true.
            b.Property<bool>("IsVisible")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValue(true);

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            // real is single precision, accurate to about 7 significant digits. For example, 14.1
            // is stored as about 14.1000004.
            b.Property<float>("TaxValue")
                .HasColumnType("real");

            b.HasKey("TaxesTypeCode");

            b.HasIndex("AccountsChartCode");

            b.ToTable("TaxesType", "Acc");
        });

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

            b.Property<double?>("DemandLimit")
                .HasColumnType("float");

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

            // There is no max length, yet the column is nvarchar(450) rather than nvarchar(max).
            // SQL Server cannot index nvarchar(max), and 450 characters keeps the index key within
            // 900 bytes at 2 bytes per character.
            b.Property<string>("ItemCardSerial")
                .HasColumnType("nvarchar(450)");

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

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(250)
                .HasColumnType("nvarchar(250)");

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

            // A filtered unique index lets any number of item cards have a NULL ItemCardSerial
            // while every non-null serial stays unique. Removing the filter would allow only one
            // NULL row.
            b.HasIndex("ItemCardSerial")
                .IsUnique()
                .HasFilter("[ItemCardSerial] IS NOT NULL");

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
                .UseIdentityColumn();

            // Only ItemCardCode has a relationship. AlternativeItemCardCode is a plain int that
            // the database does not check against ItemCard, and deleting an item does not touch
            // rows naming it as the alternative.
            b.Property<int>("AlternativeItemCardCode")
                .HasColumnType("int");

            b.Property<int>("ItemCardCode")
                .HasColumnType("int");

            b.HasKey("ItemCardAlternativeCode");

            b.HasIndex("ItemCardCode");

            b.ToTable("ItemCardAlternative", "Inv");
        });

        modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnit", b =>
        {
            b.Property<int>("ItemCardUnitCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .UseIdentityColumn();

            // Factor is a float with no range constraint. Zero or negative factors are not
            // rejected by the database.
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
                .UseIdentityColumn();

            // nvarchar(max) cannot be indexed, so barcodes are neither unique nor indexed at the
            // database level.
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

            // ParentId has no relationship configured for ItemGroup, so the group tree is not
            // checked by the database.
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
                .UseIdentityColumn();

            b.Property<string>("Arabic_Name")
                .IsRequired()
                .HasMaxLength(250)
                .HasColumnType("nvarchar(250)");

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(250)
                .HasColumnType("nvarchar(250)");

            // The same applies to ItemType: ParentId is not checked by the database.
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

        modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesOrder", b =>
        {
            b.Property<int>("PurchasesOrderCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .UseIdentityColumn();

            // Optional and with no relationship configured; the code is not checked against
            // another table.
            b.Property<int?>("ConslidatedPurchasesRequestCode")
                .HasColumnType("int");

            b.Property<string>("Notes")
                .HasColumnType("nvarchar(max)");

            b.Property<DateTime>("PurchasesOrderDate")
                .HasColumnType("date");

            b.Property<int?>("PurchasesQuotationCode")
                .HasColumnType("int");

            b.Property<DateTime>("ShipmentDate")
                .HasColumnType("date");

            // Status is a tinyint, so values are limited to 0 to 255.
            b.Property<byte>("Status")
                .HasColumnType("tinyint");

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

            // decimal(18,2) keeps two decimal places. 3.456 is stored as 3.46, and the largest
            // value is 9,999,999,999,999,999.99.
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

            // TotalPrice is stored, not computed. The schema does not enforce TotalPrice =
            // Quantity × UnitPrice; for example, 2.50 × 3.00 must be written as 7.50 by the
            // caller.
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

        modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesQuotation", b =>
        {
            b.Property<int>("PurchasesQuotationCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .UseIdentityColumn();

            // Required but with no relationship configured, so the database does not check the
            // value.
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

        modelBuilder.Entity("DAL.ERP.Entities.Recipe", b =>
        {
            // As with AccountChartTaxesTypeCode, the CLR key is int?, and the identity value is
            // assigned on insert.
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

        modelBuilder.Entity("DAL.ERP.Entities.SecurityUser", b =>
        {
            b.Property<int>("SecurityUserCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .UseIdentityColumn();

            b.Property<string>("Arabic_Name")
                .HasColumnType("nvarchar(max)");

            // The SecurityUser columns are mostly nvarchar(max) with no required flags, so any of
            // them may be null.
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

            // No schema is given, so the table goes in the database's default schema, unlike the
            // Inv and Acc tables.
            b.ToTable("SecurityUser");
        });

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

            // Difference is stored alongside both balances. The schema does not keep it equal to
            // ActualBalance − BookBalance; for example, actual 8 and book 10 must be written as −2
            // by the caller.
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

        modelBuilder.Entity("DAL.ERP.Entities.Store", b =>
        {
            b.Property<int>("StoreCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .UseIdentityColumn();

            // AccountCode, CostCenterCode and ParentId have no relationships configured for Store,
            // so their values are not checked by the database.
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

            b.Property<int>("CostCenterCode")
                .HasColumnType("int");

            // The branch is optional, and deleting a FinancialBranch is restricted while stores
            // use it.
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

            // nvarchar(450) for the same reason as ItemCardSerial: the column is the key of a
            // unique index.
            b.Property<string>("StoreSerial")
                .HasColumnType("nvarchar(450)");

            b.HasKey("StoreCode");

            b.HasIndex("FinancialBranchCode");

            // Filtered so that stores without a serial do not collide with one another; non-null
            // serials stay unique.
            b.HasIndex("StoreSerial")
                .IsUnique()
                .HasFilter("[StoreSerial] IS NOT NULL");

            b.ToTable("Store", "Inv");
        });

        modelBuilder.Entity("DAL.ERP.Entities.StoreItemWeightedAverageCost", b =>
        {
            b.Property<int>("ItemCardCode")
                .HasColumnType("int");

            b.Property<int>("StoreCode")
                .HasColumnType("int");

            // datetime2 keeps up to 100-nanosecond precision, which matters here because the value
            // is part of the primary key. A coarser type would make nearby timestamps equal and
            // cause key clashes.
            b.Property<DateTime>("TransactionDate")
                .HasColumnType("datetime2");

            b.Property<double>("WeightedAverageCost")
                .HasColumnType("float");

            // The composite key allows one weighted-average cost per item, store and instant. Two
            // costs written for the same item and store with an identical TransactionDate collide
            // on the key, so each recalculation must carry a distinct timestamp. This entity has
            // no identity column; the caller supplies all three values.
            b.HasKey("ItemCardCode", "StoreCode", "TransactionDate");

            // The leading key column ItemCardCode already covers lookups by item. A separate index
            // on StoreCode is needed only so that lookups and foreign-key checks by store do not
            // scan the table.
            b.HasIndex("StoreCode");

            b.ToTable("StoreItemWeightedAverageCost", "Inv");
        });

        modelBuilder.Entity("DAL.ERP.Entities.StoreTransaction", b =>
        {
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

            // Indicator is a plain int with no constraint.
            b.Property<int>("Indicator")
                .HasColumnType("int");

            b.Property<int>("ItemCode")
                .HasColumnType("int");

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

            // The key only identifies view rows for change tracking. Because the mapping is a
            // view, nothing here creates an identity column or a primary-key constraint in the
            // database.
            b.HasKey("StoreTransactionDetailCode");

            // The entity is excluded from migrations and mapped to a view. Migrations therefore
            // never create a StoreTransactions table, and the view must be created and kept in
            // step with these columns outside EF.
            b.ToTable("StoreTransactions", t => t.ExcludeFromMigrations());

            // Reads come from the StoreTransactions view in schema INV. StoreTransactionDetailCode
            // is the key EF uses to identify rows from the view, so the view must return it once
            // per row. Duplicates would make EF merge distinct rows into one tracked entity.
            b.ToView("StoreTransactions", "INV");
        });

        modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionDetail", b =>
        {
            b.Property<int>("StoreTransactionDetailCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .UseIdentityColumn();

            b.Property<double?>("AdditionalUnit")
                .HasColumnType("float");

            b.Property<DateTime?>("ExpireDate")
                .HasColumnType("date");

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

            b.Property<double>("UnitPrice")
                .HasColumnType("float");

            b.HasKey("StoreTransactionDetailCode");

            b.HasIndex("ItemCode");

            b.HasIndex("StoreCode");

            b.HasIndex("StoreTransactionMasterCode");

            b.HasIndex("UnitCode");

            b.ToTable("StoreTransactionDetail", "Inv");
        });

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

            b.Property<string>("DocumentNo")
                .HasColumnType("nvarchar(max)");

            // MasterRequestCode has no relationship configured.
            b.Property<int?>("MasterRequestCode")
                .HasColumnType("int");

            b.Property<int?>("PurchasesOrderCode")
                .HasColumnType("int");

            b.Property<int?>("StocktakingMasterCode")
                .HasColumnType("int");

            // The serial is separate from the identity key and has no unique index, so duplicates
            // are not rejected.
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
                .HasMaxLength(500)
                .HasColumnType("nvarchar(500)");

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

            b.ToTable("StoreTransactionMaster", "Inv");
        });

        modelBuilder.Entity("DAL.ERP.Entities.StoreUserPrivilege", b =>
        {
            b.Property<int>("StoreUserPrivilegeCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .UseIdentityColumn();

            // SecurityUserCode has no relationship configured, so it is not checked against
            // SecurityUser.
            b.Property<int>("SecurityUserCode")
                .HasColumnType("int");

            b.Property<int>("StoreCode")
                .HasColumnType("int");

            b.HasKey("StoreUserPrivilegeCode");

            b.HasIndex("StoreCode");

            b.ToTable("StoreUserPrivilege", "Inv");
        });

        modelBuilder.Entity("DAL.ERP.Entities.Supplier", b =>
        {
            b.Property<int>("SupplierCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .UseIdentityColumn();

            // AccountNoCode has no relationship configured.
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

            // nvarchar(450) so the column can be indexed; see the filtered unique index below.
            b.Property<string>("SupplierSerial")
                .HasColumnType("nvarchar(450)");

            b.Property<string>("TaxFileNo")
                .HasColumnType("nvarchar(max)");

            b.Property<string>("TaxIdNo")
                .HasColumnType("nvarchar(max)");

            b.HasKey("SupplierCode");

            b.HasIndex("SupplierGroupCode");

            // Unique among non-null values only. Any number of suppliers may leave SupplierSerial
            // empty as NULL.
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

        modelBuilder.Entity("DAL.ERP.Entities.SyncJournal", b =>
        {
            b.Property<int>("SyncJournalCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .UseIdentityColumn();

            // Account and cost-center codes are stored here as strings of up to 50 characters, not
            // as int foreign keys.
            b.Property<string>("AccountCode")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<decimal?>("Amount")
                .HasColumnType("decimal(18,2)");

            b.Property<string>("CostCenterCode")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<int?>("FinancialBranchCode")
                .HasColumnType("int");

            b.Property<byte?>("IndicatorType")
                .HasColumnType("tinyint");

            // The default false matches the CLR default. New sync journal rows start unsynced
            // unless explicitly marked otherwise.
            b.Property<bool>("IsSynced")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValue(false);

            // LineType holds at most one character.
            b.Property<string>("LineType")
                .HasMaxLength(1)
                .HasColumnType("nvarchar(1)");

            b.Property<string>("Notes")
                .HasMaxLength(500)
                .HasColumnType("nvarchar(500)");

            // The link to the store transaction is optional and restricted. A
            // StoreTransactionMaster cannot be deleted while sync journal rows reference it.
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

            b.Property<int?>("Sequence")
                .HasColumnType("int");

            b.Property<bool>("ShowInPrivilegePage")
                .HasColumnType("bit");

            b.HasKey("SystemMenuCode");

            // No schema is given, so the table goes in the default schema.
            b.ToTable("SystemMenu");
        });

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

            // tinyint, 0 to 255.
            b.Property<byte>("IndicatorType")
                .HasColumnType("tinyint");

            b.Property<bool>("IsPredefined")
                .HasColumnType("bit");

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(250)
                .HasColumnType("nvarchar(250)");

            // tinyint, 0 to 255.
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
                .UseIdentityColumn();

            b.Property<bool>("CanEdit")
                .HasColumnType("bit");

            // SecurityUserCode has no relationship configured, so only TransactionTypeCode is
            // checked by the database.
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

        modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
        {
            // Restrict blocks deleting an ItemCard that any bill of material still uses. All
            // ItemCard dependents below are restricted in the same way, so an item can be deleted
            // only after every referencing row in every table is gone.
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

            // Each BillMaterial requires a Recipe. A Recipe that still has bills of material
            // cannot be deleted.
            b.HasOne("DAL.ERP.Entities.Recipe", "Recipe")
                .WithMany("BillMaterial")
                .HasForeignKey("RecipeCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            // CreateModify is stored in the BillMaterial row itself. CreatedBy and CreationDate
            // are required, while ModificationDate and ModifiedBy stay null until the row is
            // changed.
            b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                {
                    b1.Property<int>("BillMaterialCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b1.Property<int>("CreatedBy")
                        .HasColumnType("int");

                    // datetime stores from the year 1753 onward, at roughly one-three-hundredth of
                    // a second. DateTime.MinValue, or a value outside that range, fails on save;
                    // for example, 0001-01-01 cannot be written.
                    b1.Property<DateTime>("CreationDate")
                        .HasColumnType("datetime");

                    b1.Property<DateTime?>("ModificationDate")
                        .HasColumnType("datetime");

                    b1.Property<int?>("ModifiedBy")
                        .HasColumnType("int");

                    b1.HasKey("BillMaterialCode");

                    // This is the owner's table name, which places the audit columns in the same
                    // table as BillMaterial.
                    b1.ToTable("BillMaterial");

                    b1.WithOwner()
                        .HasForeignKey("BillMaterialCode");
                });

            b.Navigation("Audit");

            b.Navigation("ItemCard");

            b.Navigation("ItemUnit");

            b.Navigation("Recipe");
        });

        modelBuilder.Entity("DAL.ERP.Entities.BillMaterialItemContent", b =>
        {
            // Item contents belong to a BillMaterial but are not cascaded. Contents must be
            // deleted before their BillMaterial.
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

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountChartTaxesType", b =>
        {
            // No OnDelete is given for this required relationship, so EF Core's default for
            // required relationships, cascade, applies. Deleting an AccountsChart row also deletes
            // its AccountChartTaxesTypes rows.
            b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountCharttNavigation")
                .WithMany("AccountChartTaxesTypeNavigation")
                .HasForeignKey("AccountsChartCode")
                .IsRequired();

            // This relationship also cascades by default. Deleting a TaxesType removes its
            // AccountChartTaxesTypes rows as well. Because both relationships cascade into the
            // same table, there are two cascade paths into AccountChartTaxesTypes, from
            // AccountsChart and from TaxesType.
            b.HasOne("DAL.ERP.Entities.GenerlLedger.TaxesType", "TaxesTypeNavigation")
                .WithMany("AccountChartTaxesTypeNavigation")
                .HasForeignKey("TaxesTypeCode")
                .IsRequired();

            b.Navigation("AccountCharttNavigation");

            b.Navigation("TaxesTypeNavigation");
        });

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountsChart", b =>
        {
            // The optional cost-center link is restricted. Status and follow list are required and
            // restricted.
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

            // No delete behavior is set on this optional self-reference. EF Core's default for
            // optional relationships is ClientSetNull: the database constraint takes no action,
            // and EF nulls ParentId only on children it is tracking. Deleting a parent account
            // whose children are not loaded is therefore rejected by the database.
            b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "ParentNavigation")
                .WithMany("AccountsChartNavigation")
                .HasForeignKey("ParentId");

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

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.BanksAccount", b =>
        {
            // BanksAccount has three links to AccountsChart, each with its own inverse collection.
            // All three are restricted to avoid multiple cascade paths; only AccountsChartCode is
            // required.
            b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountsChartCodeNavigation")
                .WithMany("AccountsChartCodes")
                .HasForeignKey("AccountsChartCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountsChartCodePayableNavigation")
                .WithMany("AccountsChartCodePayables")
                .HasForeignKey("AccountsChartCodePayable")
                .OnDelete(DeleteBehavior.Restrict);

            b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountsChartCodeReceivableNavigation")
                .WithMany("AccountsChartCodeReceivables")
                .HasForeignKey("AccountsChartCodeReceivable")
                .OnDelete(DeleteBehavior.Restrict);

            // This required relationship has no OnDelete, so deleting a Bank cascades to its
            // BanksAccounts. That cascade still fails while any cash transaction references one of
            // those accounts, because CashTransaction's links to BanksAccount are restricted.
            b.HasOne("DAL.ERP.Entities.GenerlLedger.Bank", "Bank")
                .WithMany("BankAccounts")
                .HasForeignKey("BankCode")
                .IsRequired();

            b.Navigation("AccountsChartCodeNavigation");

            b.Navigation("AccountsChartCodePayableNavigation");

            b.Navigation("AccountsChartCodeReceivableNavigation");

            b.Navigation("Bank");
        });

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CashTransaction", b =>
        {
            // CashTransaction holds several foreign keys to the same tables (two to AccountsChart,
            // BanksAccount, FinancialBranch and Safe). SQL Server rejects a table that can be
            // reached by more than one cascading delete path. Restrict on each of these avoids
            // that, and it also means a referenced account, bank account, branch or safe cannot be
            // deleted while any cash transaction points at it.
            b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountsChartC")
                .WithMany("CashTransactionsC")
                .HasForeignKey("AccountsChartCodeC")
                .OnDelete(DeleteBehavior.Restrict);

            // This is a separate relationship from AccountsChartCodeC, with its own inverse
            // collection CashTransactionsD. The two columns are independent, so a transaction may
            // reference two different accounts, the same account twice, or none (both are
            // nullable).
            b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountsChartD")
                .WithMany("CashTransactionsD")
                .HasForeignKey("AccountsChartCodeD")
                .OnDelete(DeleteBehavior.Restrict);

            b.HasOne("DAL.ERP.Entities.GenerlLedger.CashTransactionType", "CashTransactionType")
                .WithMany("CashTransactions")
                .HasForeignKey("CashTransactionTypeCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            // The From and To bank accounts are both optional and restricted. The schema does not
            // enforce which combination of safe, bank account and branch a given transaction type
            // needs; that rule must be kept by the code that writes cash transactions.
            b.HasOne("DAL.ERP.Entities.GenerlLedger.BanksAccount", "FromBanksAccount")
                .WithMany("FromCashTransactions")
                .HasForeignKey("FromBanksAccountCode")
                .OnDelete(DeleteBehavior.Restrict);

            // FromFinancialBranchCode is required and ToFinancialBranchCode is optional. Every
            // cash transaction therefore has a source branch, while a destination branch is
            // present only when set.
            b.HasOne("DAL.ERP.Entities.FinancialBranch", "FromFinancialBranch")
                .WithMany("FromCashTransactions")
                .HasForeignKey("FromFinancialBranchCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.HasOne("DAL.ERP.Entities.GenerlLedger.Safe", "FromSafe")
                .WithMany("FromCashTransactions")
                .HasForeignKey("FromSafeCode")
                .OnDelete(DeleteBehavior.Restrict);

            // JournalHeaderCode is nullable, so a cash transaction can exist without a linked
            // journal header. Restrict means a journal header that any cash transaction references
            // cannot be deleted until those transactions are unlinked or removed.
            b.HasOne("DAL.ERP.Entities.GenerlLedger.JournalHeader", "JournalHeader")
                .WithMany("CashTransactions")
                .HasForeignKey("JournalHeaderCode")
                .OnDelete(DeleteBehavior.Restrict);

            b.HasOne("DAL.ERP.Entities.GenerlLedger.BanksAccount", "ToBanksAccount")
                .WithMany("ToCashTransactions")
                .HasForeignKey("ToBanksAccountCode")
                .OnDelete(DeleteBehavior.Restrict);

            b.HasOne("DAL.ERP.Entities.FinancialBranch", "ToFinancialBranch")
                .WithMany("ToCashTransactions")
                .HasForeignKey("ToFinancialBranchCode")
                .OnDelete(DeleteBehavior.Restrict);

            b.HasOne("DAL.ERP.Entities.GenerlLedger.Safe", "ToSafe")
                .WithMany("ToCashTransactions")
                .HasForeignKey("ToSafeCode")
                .OnDelete(DeleteBehavior.Restrict);

            // Audit is an owned type stored in the owner's own row (table splitting), not in a
            // separate table. Its key CashTransactionCode is the owner's key, and the columns are
            // named after the navigation (Audit_CreatedBy and so on) by EF convention. An Audit
            // value cannot exist without its CashTransaction, and a CashTransaction is saved with
            // its Audit columns in the same row.
            b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                {
                    // The owned key mirrors the owner's identity key. The value comes from the
                    // CashTransaction insert, not from a second identity.
                    b1.Property<int>("CashTransactionCode")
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

                    b1.HasKey("CashTransactionCode");

                    b1.ToTable("CashTransactions");

                    b1.WithOwner()
                        .HasForeignKey("CashTransactionCode");
                });

            b.Navigation("AccountsChartC");

            b.Navigation("AccountsChartD");

            b.Navigation("Audit");

            b.Navigation("CashTransactionType");

            b.Navigation("FromBanksAccount");

            b.Navigation("FromFinancialBranch");

            b.Navigation("FromSafe");

            b.Navigation("JournalHeader");

            b.Navigation("ToBanksAccount");

            b.Navigation("ToFinancialBranch");

            b.Navigation("ToSafe");
        });

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CashTransactionFooter", b =>
        {
            b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountsChart")
                .WithMany("CashTransactionFooters")
                .HasForeignKey("AccountsChartCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            // Footers require their parent transaction, and deletion is restricted. A
            // CashTransaction that still has footer rows cannot be deleted until its footers are
            // removed first, in that order.
            b.HasOne("DAL.ERP.Entities.GenerlLedger.CashTransaction", "CashTransaction")
                .WithMany("CashTransactionFooters")
                .HasForeignKey("CashTransactionCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.Navigation("AccountsChart");

            b.Navigation("CashTransaction");
        });

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CostCenterChart", b =>
        {
            // This is the same optional self-reference rule as for AccountsChart. ParentId null
            // marks a top-level cost center, and a parent with untracked children cannot be
            // deleted.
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

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.GeneralPreparation", b =>
        {
            // The optional journal type link is restricted.
            b.HasOne("DAL.ERP.Entities.GenerlLedger.JournalType", "JournalTypeNavigation")
                .WithMany("GeneralPreparationNavigation")
                .HasForeignKey("JournalTypeCode")
                .OnDelete(DeleteBehavior.Restrict);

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

            b.Navigation("JournalTypeNavigation");
        });

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.JournalFooter", b =>
        {
            b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountsChart")
                .WithMany("JournalFooters")
                .HasForeignKey("AccountsChartCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.HasOne("DAL.ERP.Entities.GenerlLedger.CostCenterChart", "CostCenterChart1")
                .WithMany("JournalFooters1")
                .HasForeignKey("CostCenterChartCode1")
                .OnDelete(DeleteBehavior.Restrict);

            b.HasOne("DAL.ERP.Entities.GenerlLedger.CostCenterChart", "CostCenterChart2")
                .WithMany("JournalFooters2")
                .HasForeignKey("CostCenterChartCode2")
                .OnDelete(DeleteBehavior.Restrict);

            b.HasOne("DAL.ERP.Entities.GenerlLedger.CostCenterChart", "CostCenterChart3")
                .WithMany("JournalFooters3")
                .HasForeignKey("CostCenterChartCode3")
                .OnDelete(DeleteBehavior.Restrict);

            // Journal lines require a header, and deletion is restricted. Lines are deleted before
            // their header, which cannot be removed while lines or cash transactions reference it.
            b.HasOne("DAL.ERP.Entities.GenerlLedger.JournalHeader", "JournalHeader")
                .WithMany("JournalFooters")
                .HasForeignKey("JournalHeaderCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.Navigation("AccountsChart");

            b.Navigation("CostCenterChart1");

            b.Navigation("CostCenterChart2");

            b.Navigation("CostCenterChart3");

            b.Navigation("JournalHeader");
        });

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.JournalHeader", b =>
        {
            // A journal header requires a branch and a journal type, both restricted. Neither can
            // be deleted while headers use it.
            b.HasOne("DAL.ERP.Entities.FinancialBranch", "FinancialBranch")
                .WithMany("JournalHeaders")
                .HasForeignKey("FinancialBranchCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.HasOne("DAL.ERP.Entities.GenerlLedger.JournalType", "JournalType")
                .WithMany("JournalHeaders")
                .HasForeignKey("JournalTypeCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                {
                    b1.Property<int>("JournalHeaderCode")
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

                    b1.HasKey("JournalHeaderCode");

                    b1.ToTable("JournalHeaders");

                    b1.WithOwner()
                        .HasForeignKey("JournalHeaderCode");
                });

            b.Navigation("Audit");

            b.Navigation("FinancialBranch");

            b.Navigation("JournalType");
        });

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

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.Safe", b =>
        {
            // Every safe requires an account, and deletion is restricted. The inverse collection
            // on AccountsChart is named Saves.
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

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.TaxesType", b =>
        {
            // This required relationship has no OnDelete, so it cascades by default. Deleting an
            // AccountsChart row deletes the TaxesType rows that use it, and through them their
            // AccountChartTaxesTypes rows.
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

        modelBuilder.Entity("DAL.ERP.Entities.ItemCard", b =>
        {
            // Category, group, type and nature are all required and restricted for each item card.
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

        modelBuilder.Entity("DAL.ERP.Entities.ItemCardAlternative", b =>
        {
            b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                .WithMany("ItemCardAlternative")
                .HasForeignKey("ItemCardCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.Navigation("ItemCard");
        });

        modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnit", b =>
        {
            // Item units link an item to a unit with restricted deletes on both sides.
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

        modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesOrder", b =>
        {
            // A supplier with purchase orders cannot be deleted.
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

            // Order lines require their order, and deletion is restricted.
            b.HasOne("DAL.ERP.Entities.Purchases.PurchasesOrder", "PurchasesOrder")
                .WithMany("PurchasesOrderDetails")
                .HasForeignKey("PurchasesOrderCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.Navigation("ItemCard");

            b.Navigation("ItemUnit");

            b.Navigation("PurchasesOrder");
        });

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

            // Quotation lines require their quotation, and deletion is restricted.
            b.HasOne("DAL.ERP.Entities.Purchases.PurchasesQuotation", "PurchasesQuotation")
                .WithMany("PurchasesQuotationDetails")
                .HasForeignKey("PurchasesQuotationCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.Navigation("ItemCard");

            b.Navigation("ItemUnit");

            b.Navigation("PurchasesQuotation");
        });

        modelBuilder.Entity("DAL.ERP.Entities.StocktakingDetail", b =>
        {
            // Stocktaking details require their master, item and unit, all restricted.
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

        modelBuilder.Entity("DAL.ERP.Entities.StocktakingMaster", b =>
        {
            // A stocktaking requires a store, so a store with stocktakings cannot be deleted.
            b.HasOne("DAL.ERP.Entities.Store", "Store")
                .WithMany("StocktakingMasters")
                .HasForeignKey("StoreCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            // StocktakingMaster owns the narrower Creation type, which has only CreatedBy and
            // CreationDate and no modification columns. A stocktaking master row records who
            // created it but not later edits.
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

        modelBuilder.Entity("DAL.ERP.Entities.Store", b =>
        {
            // The optional branch link is restricted.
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

        modelBuilder.Entity("DAL.ERP.Entities.StoreItemWeightedAverageCost", b =>
        {
            // Both parts of the composite key are foreign keys. An item or store with cost history
            // cannot be deleted.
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

        modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionDetail", b =>
        {
            b.HasOne("DAL.ERP.Entities.ItemCard", "Item")
                .WithMany("StoreTransactionDetails")
                .HasForeignKey("ItemCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            // StoreCode on the detail is required and separate from the master's
            // TransactionStoreCode. The schema does not check that the two match.
            b.HasOne("DAL.ERP.Entities.Store", "Store")
                .WithMany("StoreTransactionDetails")
                .HasForeignKey("StoreCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            // Details require their master, and deletion is restricted, so details are deleted
            // first.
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

        modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionMaster", b =>
        {
            // The optional links from a store transaction master to a purchase order, stocktaking
            // and supplier are all restricted. None of those parents can be deleted while a master
            // references it.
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

            // TransactionStoreCode and TransactionTypeCode are required, so every master has a
            // store and a type.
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

        modelBuilder.Entity("DAL.ERP.Entities.StoreUserPrivilege", b =>
        {
            b.HasOne("DAL.ERP.Entities.Store", "Store")
                .WithMany("StoreUserPrivileges")
                .HasForeignKey("StoreCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            // StoreUserPrivilege also uses Creation, so a privilege row has creation audit columns
            // only.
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

        modelBuilder.Entity("DAL.ERP.Entities.Supplier", b =>
        {
            // Every supplier requires a group. A group with suppliers cannot be deleted.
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

        modelBuilder.Entity("DAL.ERP.Entities.SupplierContactData", b =>
        {
            // Contacts require their supplier and are not cascaded. They are deleted before the
            // supplier.
            b.HasOne("DAL.ERP.Entities.Supplier", "Supplier")
                .WithMany("SupplierContactData")
                .HasForeignKey("SupplierCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.Navigation("Supplier");
        });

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

        modelBuilder.Entity("DAL.ERP.Entities.SyncJournal", b =>
        {
            b.HasOne("DAL.ERP.Entities.StoreTransactionMaster", "StoreTransactionMaster")
                .WithMany("SyncJournals")
                .HasForeignKey("StoreTransactionMasterCode")
                .OnDelete(DeleteBehavior.Restrict);

            b.Navigation("StoreTransactionMaster");
        });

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

        // The blocks from here on only declare the principal-side collection navigations that the
        // relationships above already define. No new columns or constraints come from them.
        modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
        {
            b.Navigation("BillMaterialItemContent");
        });

        modelBuilder.Entity("DAL.ERP.Entities.FinancialBranch", b =>
        {
            b.Navigation("FromCashTransactions");

            b.Navigation("JournalHeaders");

            b.Navigation("Stores");

            b.Navigation("ToCashTransactions");
        });

        // These are the inverse collections of every relationship that points at AccountsChart,
        // including the three from BanksAccount and the two from CashTransaction.
        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountsChart", b =>
        {
            b.Navigation("AccountChartTaxesTypeNavigation");

            b.Navigation("AccountsChartCodePayables");

            b.Navigation("AccountsChartCodeReceivables");

            b.Navigation("AccountsChartCodes");

            b.Navigation("AccountsChartNavigation");

            b.Navigation("CashTransactionFooters");

            b.Navigation("CashTransactionsC");

            b.Navigation("CashTransactionsD");

            b.Navigation("JournalFooters");

            b.Navigation("Saves");

            b.Navigation("TaxesTypes");
        });

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.Bank", b =>
        {
            b.Navigation("BankAccounts");
        });

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.BanksAccount", b =>
        {
            b.Navigation("FromCashTransactions");

            b.Navigation("ToCashTransactions");
        });

        // CashTransactionFooters is the collection side of the required, restricted footer
        // relationship.
        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CashTransaction", b =>
        {
            b.Navigation("CashTransactionFooters");
        });

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CashTransactionType", b =>
        {
            b.Navigation("CashTransactions");
        });

        // Three separate collections match the three cost-center columns on JournalFooter.
        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CostCenterChart", b =>
        {
            b.Navigation("AccountsChartNavigation");

            b.Navigation("CostCenterChartNavigation");

            b.Navigation("JournalFooters1");

            b.Navigation("JournalFooters2");

            b.Navigation("JournalFooters3");
        });

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CostCenterStatus", b =>
        {
            b.Navigation("AccountsChartNavigation");
        });

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.FollowList", b =>
        {
            b.Navigation("AccountsChartNavigation");
        });

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.JournalHeader", b =>
        {
            b.Navigation("CashTransactions");

            b.Navigation("JournalFooters");
        });

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.JournalType", b =>
        {
            b.Navigation("GeneralPreparationNavigation");

            b.Navigation("JournalHeaders");
        });

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.Safe", b =>
        {
            b.Navigation("FromCashTransactions");

            b.Navigation("ToCashTransactions");
        });

        modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.TaxesType", b =>
        {
            b.Navigation("AccountChartTaxesTypeNavigation");
        });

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

        modelBuilder.Entity("DAL.ERP.Entities.Store", b =>
        {
            b.Navigation("StocktakingMasters");

            b.Navigation("StoreItemWeightedAverageCosts");

            b.Navigation("StoreTransactionDetails");

            b.Navigation("StoreTransactionMasters");

            b.Navigation("StoreUserPrivileges");
        });

        modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionMaster", b =>
        {
            b.Navigation("StoreTransactionDetails");

            b.Navigation("SyncJournals");
        });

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

        modelBuilder.Entity("DAL.ERP.Entities.TransactionType", b =>
        {
            b.Navigation("StoreTransactionMasters");

            b.Navigation("TransactionTypeUserPrivileges");
        });
#pragma warning restore 612, 618
    }
}
