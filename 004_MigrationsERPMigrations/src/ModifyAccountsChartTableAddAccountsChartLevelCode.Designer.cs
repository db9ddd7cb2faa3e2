using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;

#nullable disable

namespace Migrations.ERP.Migrations
{
    public partial class ModifyAccountsChartTableAddAccountsChartLevelCode : Migration
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // LazyLoading true means navigations load on first access through proxies.
            // ChangeTracking false leaves change detection to snapshot comparison. The 128 limit
            // is the SQL Server identifier length; generated constraint and index names longer
            // than this get truncated.
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.10")
                .HasAnnotation("Proxies:ChangeTracking", false)
                .HasAnnotation("Proxies:CheckEquality", false)
                .HasAnnotation("Proxies:LazyLoading", true)
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Every int key below marked ValueGeneratedOnAdd becomes an IDENTITY column under this
            // default strategy.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            modelBuilder.Entity("DAL.ERP.Entities.AppModule", b =>
                {
                    b.Property<int>("AppModuleCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("AppModuleCode"));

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

                    // AppModules is mapped so it can be queried, but ExcludeFromMigrations keeps
                    // every migration from creating, changing or dropping it. Column types and
                    // lengths here must match the existing table by hand.
                    b.ToTable("AppModules", null, t =>
                        {
                            // Removing this exclusion would make the next generated migration try
                            // to create AppModules. That fails if the table already exists.
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
                {
                    b.Property<int>("BillMaterialCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("BillMaterialCode"));

                    // datetime covers 1753 onward at about 3 ms resolution. Earlier dates fail on
                    // save.
                    b.Property<DateTime>("Date")
                        .HasColumnType("datetime");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    // float is binary floating point. A quantity such as 0.1 is stored
                    // approximately, so sums compared for equality can differ in the last bits.
                    b.Property<double>("Quantity")
                        .HasColumnType("float");

                    b.Property<int>("RecipeCode")
                        .HasColumnType("int");

                    b.Property<int>("SerialNo")
                        .HasMaxLength(100)
                        .HasColumnType("int");

                    b.HasKey("BillMaterialCode");

                    // Indexes on each foreign key column support the joins and the delete checks
                    // that Restrict implies.
                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.HasIndex("RecipeCode");

                    // Inventory tables go in the Inv schema, while general ledger tables go in
                    // Acc.
                    b.ToTable("BillMaterial", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.BillMaterialItemContent", b =>
                {
                    b.Property<int>("BillMaterialItemContentCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("BillMaterialItemContentCode"));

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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("FinancialBranchCode"));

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

                    // FinancialBranches lives in Inv even though cash transactions and journals in
                    // Acc reference it.
                    b.ToTable("FinancialBranches", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountChartTaxesType", b =>
                {
                    // The key property is int? in the CLR type but is still the identity primary
                    // key. As a key column it is never NULL in the database.
                    b.Property<int?>("AccountChartTaxesTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int?>("AccountChartTaxesTypeCode"));

                    // The CLR type is int?, yet IsRequired makes the column NOT NULL. Saving with
                    // a null value fails.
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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("AccountsChartCode"));

                    // The level link is nullable so the column can be added to an AccountsChart
                    // table that already holds rows. Those rows keep NULL until a level is
                    // assigned.
                    b.Property<int?>("AccountsChartLevelCode")
                        .HasColumnType("int");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int?>("CostCenterChartCode")
                        .HasColumnType("int");

                    b.Property<int>("CostCenterStatusCode")
                        .HasColumnType("int");

                    b.Property<int>("FollowListCode")
                        .HasColumnType("int");

                    // The default matches the CLR default of false. Omitting the column on insert
                    // and sending false give the same stored value.
                    b.Property<bool>("IsMain")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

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

                    // Nullable so that root accounts have no parent.
                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    b.Property<string>("SerialNo")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.HasKey("AccountsChartCode");

                    b.HasIndex("AccountsChartLevelCode");

                    b.HasIndex("CostCenterChartCode");

                    b.HasIndex("CostCenterStatusCode");

                    b.HasIndex("FollowListCode");

                    b.HasIndex("ParentId");

                    // Account serials are unique across the whole chart. nvarchar(100) is 200
                    // bytes, inside SQL Server's 900-byte index key limit. A second account with
                    // an existing SerialNo fails on insert.
                    b.HasIndex("SerialNo")
                        .IsUnique();

                    // AccountsChart maps into the Acc schema. Its owned Audit below names the same
                    // table, so the two share rows.
                    b.ToTable("AccountsChart", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountsChartLevel", b =>
                {
                    b.Property<int>("AccountsChartLevelCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("AccountsChartLevelCode"));

                    // A plain int serial made unique by the index below.
                    b.Property<int>("AccountsChartLevelSerial")
                        .HasColumnType("int");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int>("NumberOfDigits")
                        .HasColumnType("int");

                    b.Property<int>("PrevDigitsSum")
                        .HasColumnType("int");

                    b.HasKey("AccountsChartLevelCode");

                    // Each level serial may appear once. Inserting a second level with the same
                    // AccountsChartLevelSerial fails on the unique index.
                    b.HasIndex("AccountsChartLevelSerial")
                        .IsUnique();

                    b.ToTable("AccountsChartLevel", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.Bank", b =>
                {
                    b.Property<int>("BankCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("BankCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // With ValueGeneratedOnAdd and a store default of true, EF leaves the column
                    // out of the INSERT whenever the property holds the CLR default, false. The
                    // database default then applies. So a new Bank saved with IsVisible = false is
                    // stored as true unless the value is set by a later update.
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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("BanksAccountCode"));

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

                    // As with Bank, EF leaves this column out of the INSERT when the property
                    // holds false. The database default of true is then stored.
                    b.Property<bool>("IsVisible")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(true);

                    // The default is given as raw SQL, so the database supplies 0 when the INSERT
                    // leaves the column out. EF leaves it out when the property holds 0.0, which
                    // gives the same result.
                    b.Property<double>("OverDraftValue")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValueSql("((0))");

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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CashTransactionCode"));

                    b.Property<int?>("AccountsChartCodeC")
                        .HasColumnType("int");

                    b.Property<int?>("AccountsChartCodeD")
                        .HasColumnType("int");

                    b.Property<double>("Amount")
                        .HasColumnType("float");

                    // date keeps only the calendar day, so any time part on the CLR value is
                    // dropped when saved.
                    b.Property<DateTime>("CashTransactionDate")
                        .HasColumnType("date");

                    // No unique index, so duplicate serials are not blocked by the database.
                    b.Property<int>("CashTransactionSerial")
                        .HasColumnType("int");

                    b.Property<int>("CashTransactionTypeCode")
                        .HasColumnType("int");

                    b.Property<DateTime?>("CheckDueDate")
                        .HasColumnType("date");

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

                    // Required at 500 characters. An empty string passes the NOT NULL rule, while
                    // null fails the insert.
                    b.Property<string>("Notes")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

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

                    b.HasKey("CashTransactionCode");

                    b.HasIndex("AccountsChartCodeC");

                    b.HasIndex("AccountsChartCodeD");

                    b.HasIndex("CashTransactionTypeCode");

                    b.HasIndex("FromBanksAccountCode");

                    b.HasIndex("FromFinancialBranchCode");

                    b.HasIndex("FromSafeCode");

                    b.HasIndex("ToBanksAccountCode");

                    b.HasIndex("ToFinancialBranchCode");

                    b.HasIndex("ToSafeCode");

                    b.ToTable("CashTransactions", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CashTransactionFooter", b =>
                {
                    b.Property<int>("CashTransactionFooterCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CashTransactionFooterCode"));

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

                    b.Property<int>("TargetTypeCode")
                        .HasColumnType("int");

                    b.HasKey("CashTransactionFooterCode");

                    b.HasIndex("AccountsChartCode");

                    b.HasIndex("CashTransactionCode");

                    b.ToTable("CashTransactionFooters", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CashTransactionJournalHeader", b =>
                {
                    b.Property<int>("CashTransactionJournalHeaderCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CashTransactionJournalHeaderCode"));

                    b.Property<int>("CashTransactionCode")
                        .HasColumnType("int");

                    b.Property<int>("JournalHeaderCode")
                        .HasColumnType("int");

                    b.Property<DateTime>("PostingDate")
                        .HasColumnType("datetime");

                    b.HasKey("CashTransactionJournalHeaderCode");

                    b.HasIndex("CashTransactionCode");

                    b.HasIndex("JournalHeaderCode");

                    b.ToTable("CashTransactionJournalHeaders", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CashTransactionType", b =>
                {
                    // This key has no ValueGeneratedOnAdd and no identity. Callers must supply
                    // CashTransactionTypeCode on insert, and a duplicate value fails on the
                    // primary key.
                    b.Property<int>("CashTransactionTypeCode")
                        .HasColumnType("int");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // tinyint range 0 to 255.
                    b.Property<byte>("EffectTypeCode")
                        .HasColumnType("tinyint");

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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CostCenterChartCode"));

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

                    // Nullable so that root cost centres have no parent.
                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    b.Property<string>("SerialNo")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.HasKey("CostCenterChartCode");

                    b.HasIndex("ParentId");

                    // Cost centre serials are unique, as with the account chart.
                    b.HasIndex("SerialNo")
                        .IsUnique();

                    b.ToTable("CostCenterChart", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CostCenterStatus", b =>
                {
                    b.Property<int>("CostCenterStatusCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CostCenterStatusCode"));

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

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.Expense", b =>
                {
                    b.Property<int>("ExpenseCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ExpenseCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("DescriptionAr")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("DescriptionEn")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<int>("ExpensesCategoryCode")
                        .HasColumnType("int");

                    // EF leaves IsActive out of the INSERT when it holds false, so the database
                    // default of true is stored for a new Expense.
                    b.Property<bool>("IsActive")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(true);

                    b.Property<bool>("IsDefault")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("ExpenseCode");

                    b.HasIndex("ExpensesCategoryCode");

                    b.ToTable("Expenses", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.ExpensesCategory", b =>
                {
                    b.Property<int>("ExpensesCategoryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ExpensesCategoryCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("DescriptionAr")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("DescriptionEn")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    // EF leaves IsActive out of the INSERT when it holds false, so the database
                    // default of true is stored for a new category.
                    b.Property<bool>("IsActive")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(true);

                    b.Property<bool>("IsDefault")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("ExpensesCategoryCode");

                    b.ToTable("ExpensesCategories", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.FinancialYear", b =>
                {
                    b.Property<int>("FinancialYearCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("FinancialYearCode"));

                    // datetime2 covers year 1 onward, so a default DateTime value saves here where
                    // it would fail in a datetime column.
                    b.Property<DateTime>("EndingYearDate")
                        .HasColumnType("datetime2");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<bool>("IsClosed")
                        .HasColumnType("bit");

                    b.Property<bool>("SaveJournalSerialWithDate")
                        .HasColumnType("bit");

                    b.Property<DateTime>("StartingYearDate")
                        .HasColumnType("datetime2");

                    b.HasKey("FinancialYearCode");

                    b.ToTable("FinancialYears", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.FinancialYearsSuspendPeriod", b =>
                {
                    b.Property<int>("SuspendPeriodActionCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SuspendPeriodActionCode"));

                    b.Property<int>("CreatedBy")
                        .HasColumnType("int");

                    b.Property<DateTime>("CreationDate")
                        .HasColumnType("datetime");

                    b.Property<int>("FinancialYearCode")
                        .HasColumnType("int");

                    b.Property<DateTime?>("SuspendPeriodDate")
                        .HasColumnType("datetime");

                    // A nullable bit gives three states: true, false and not set.
                    b.Property<bool?>("SuspendStatusCode")
                        .HasColumnType("bit");

                    b.HasKey("SuspendPeriodActionCode");

                    b.HasIndex("FinancialYearCode");

                    b.ToTable("FinancialYearsSuspendPeriods", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.FollowList", b =>
                {
                    b.Property<int>("FollowListCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("FollowListCode"));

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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("GeneralPreparationCode"));

                    // AppModuleCode has no relationship configured, so the database enforces no
                    // foreign key to AppModules.
                    b.Property<int>("AppModuleCode")
                        .HasColumnType("int");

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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("JournalFooterCode"));

                    b.Property<int>("AccountsChartCode")
                        .HasColumnType("int");

                    b.Property<string>("ActualNumber")
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.Property<int?>("CostCenterChartCode1")
                        .HasColumnType("int");

                    b.Property<int?>("CostCenterChartCode2")
                        .HasColumnType("int");

                    b.Property<int?>("CostCenterChartCode3")
                        .HasColumnType("int");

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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("JournalHeaderCode"));

                    b.Property<string>("ActualNumber")
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.Property<DateTime?>("CanceledDate")
                        .HasColumnType("datetime2");

                    // Header totals are stored columns. The database does not recompute them from
                    // the footer lines.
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

                    // JournalHeaderSerial and JournalTypeFinancialBranchSerial are plain ints with
                    // no index or uniqueness rule in this model.
                    b.Property<int>("JournalHeaderSerial")
                        .HasColumnType("int");

                    // A new journal starts at status 0. Because 0 is also the CLR default, EF
                    // leaves the column out on insert and the database default supplies it.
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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("JournalTypeCode"));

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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SafeCode"));

                    b.Property<int>("AccountsChartCode")
                        .HasColumnType("int");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // EF leaves IsVisible out of the INSERT when it holds false, so the database
                    // default of true is what a new Safe gets.
                    b.Property<bool>("IsVisible")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(true);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // When the INSERT leaves this column out, the database fills it with 0 through
                    // the SQL default. EF leaves it out when the property is 0.0.
                    b.Property<double>("OverDraftValue")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValueSql("((0))");

                    b.HasKey("SafeCode");

                    b.HasIndex("AccountsChartCode");

                    b.ToTable("Safes", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.TaxesType", b =>
                {
                    b.Property<int>("TaxesTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("TaxesTypeCode"));

                    b.Property<int>("AccountsChartCode")
                        .HasColumnType("int");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // EF leaves IsVisible out of the INSERT when it holds false, so the database
                    // default of true is what a new TaxesType gets.
                    b.Property<bool>("IsVisible")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(true);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // real is single precision, about 7 significant digits. A tax value such as
                    // 14.0 is exact, while 0.14 is only approximate.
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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ItemCardCode"));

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

                    // nvarchar(450) is 900 bytes, exactly SQL Server's index key limit. That lets
                    // the column carry the unique index below; anything wider could not be indexed
                    // this way.
                    b.Property<string>("ItemCardSerial")
                        .HasColumnType("nvarchar(450)");

                    b.Property<int>("ItemCategoryCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemGroupCode")
                        .HasColumnType("int");

                    // Images are held inline as text in nvarchar(max).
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

                    // SortNo is required with no default, so callers must set it.
                    b.Property<int>("SortNo")
                        .HasColumnType("int");

                    b.HasKey("ItemCardCode");

                    // The filter makes uniqueness apply only to non-null serials. Any number of
                    // items may have no serial, but two items cannot share one.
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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ItemCardAlternativeCode"));

                    // Only ItemCardCode has a relationship. AlternativeItemCardCode is a plain int
                    // with no index or foreign key check.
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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ItemCardUnitCode"));

                    // Factor is float, so unit conversions through it are approximate.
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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ItemCardUnitBarCodeId"));

                    // nvarchar(max) cannot be a key column, so barcodes are neither indexed nor
                    // unique here.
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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ItemCategoryCode"));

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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ItemGroupCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    // ParentId on ItemGroup and ItemType is a plain nullable int. No
                    // self-relationship is configured, so the database does not check the parent.
                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    b.HasKey("ItemGroupCode");

                    b.ToTable("ItemGroup", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.ItemType", b =>
                {
                    b.Property<int>("ItemTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ItemTypeCode"));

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

            modelBuilder.Entity("DAL.ERP.Entities.ItemUnit", b =>
                {
                    b.Property<int>("ItemUnitCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ItemUnitCode"));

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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("NatureItemCode"));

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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PurchasesOrderCode"));

                    // A purchase order may exist without a consolidated request or quotation.
                    // Neither column has a foreign key in this model.
                    b.Property<int?>("ConslidatedPurchasesRequestCode")
                        .HasColumnType("int");

                    // Notes here are unbounded nvarchar(max), unlike the 500-character notes in
                    // accounting tables.
                    b.Property<string>("Notes")
                        .HasColumnType("nvarchar(max)");

                    b.Property<DateTime>("PurchasesOrderDate")
                        .HasColumnType("date");

                    b.Property<int?>("PurchasesQuotationCode")
                        .HasColumnType("int");

                    b.Property<DateTime>("ShipmentDate")
                        .HasColumnType("date");

                    // Status is a tinyint, 0 to 255. StatusBy and StatusDate are optional, so a
                    // status can be stored without who or when.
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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PurchasesOrderDetailCode"));

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    b.Property<int>("PurchasesOrderCode")
                        .HasColumnType("int");

                    // decimal(18,2) keeps two places after the point and up to 16 before. Purchase
                    // amounts here are exact decimals, unlike the float quantities used in
                    // inventory tables.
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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PurchasesQuotationCode"));

                    // Required on quotations but not linked by any foreign key here.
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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PurchasesQuotationDetailCode"));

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
                    // As with AccountChartTaxesType, the key is int? in code but identity and NOT
                    // NULL in the table. BillMaterial.RecipeCode points at it as a required int.
                    b.Property<int?>("RecipeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int?>("RecipeCode"));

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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SecurityUserCode"));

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

                    // Stored as nvarchar(max) with no length limit or constraint in the model.
                    b.Property<string>("Password")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("RecieveEmailNotifications")
                        .HasColumnType("bit");

                    b.Property<int>("SecurityGroupCode")
                        .HasColumnType("int");

                    // SecurityLevel is a required int with no default, so 0 is stored unless the
                    // caller sets it.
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

                    // No schema is given, so the table lands in the connection's default schema,
                    // unlike the Inv and Acc tables.
                    b.ToTable("SecurityUser");
                });

            modelBuilder.Entity("DAL.ERP.Entities.StocktakingDetail", b =>
                {
                    b.Property<int>("StocktakingDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("StocktakingDetailCode"));

                    // ActualBalance, BookBalance and Difference are independent float columns. The
                    // database does not enforce any arithmetic between them.
                    b.Property<double>("ActualBalance")
                        .HasColumnType("float");

                    b.Property<double>("BookBalance")
                        .HasColumnType("float");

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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("StocktakingMasterCode"));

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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("StoreCode"));

                    // AccountCode and CostCenterCode have no relationship configured, so no
                    // foreign key checks these values.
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

                    // Sized to 450 characters so the unique index fits the 900-byte key limit.
                    b.Property<string>("StoreSerial")
                        .HasColumnType("nvarchar(450)");

                    b.HasKey("StoreCode");

                    b.HasIndex("FinancialBranchCode");

                    // Same filtered rule as ItemCardSerial: many stores may have a null
                    // StoreSerial, while non-null serials are unique.
                    b.HasIndex("StoreSerial")
                        .IsUnique()
                        .HasFilter("[StoreSerial] IS NOT NULL");

                    b.ToTable("Store", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.StoreItemWeightedAverageCost", b =>
                {
                    // No identity here. Callers must supply all three key values on insert.
                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("StoreCode")
                        .HasColumnType("int");

                    // This is datetime2 and part of the key. Two rows that differ only below
                    // datetime precision (about 3 ms) are still distinct here.
                    b.Property<DateTime>("TransactionDate")
                        .HasColumnType("datetime2");

                    b.Property<double>("WeightedAverageCost")
                        .HasColumnType("float");

                    // The key is the triple of item, store and TransactionDate. Only one cost row
                    // can exist per item, store and exact datetime2 instant. Inserting the same
                    // triple twice is rejected by the primary key.
                    b.HasKey("ItemCardCode", "StoreCode", "TransactionDate");

                    // The composite key starts with ItemCardCode, so lookups filtered by store
                    // alone cannot seek on it. This separate index on StoreCode covers that case
                    // and the foreign key to Store.
                    b.HasIndex("StoreCode");

                    b.ToTable("StoreItemWeightedAverageCost", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.StoreTransaction", b =>
                {
                    b.Property<int>("StoreTransactionDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("StoreTransactionDetailCode"));

                    // Columns of the StoreTransactions view. They are not checked against any
                    // table by this model, and no relationships are configured for the view.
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

                    // The view mapping below is what queries read. Because the table side is
                    // excluded, no migration creates, alters or drops anything named
                    // StoreTransactions. The view must already exist in the database before this
                    // entity is queried.
                    b.ToTable("StoreTransactions", null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });

                    // Reads come from the StoreTransactions view in the INV schema. The key below
                    // has identity-style generation declared, but the view is only the read
                    // source. Inserts and updates need a real table, which migrations never build
                    // for this entity.
                    b.ToView("StoreTransactions", "INV");
                });

            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionDetail", b =>
                {
                    b.Property<int>("StoreTransactionDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("StoreTransactionDetailCode"));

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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("StoreTransactionMasterCode"));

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

                    b.Property<int?>("MasterRequestCode")
                        .HasColumnType("int");

                    b.Property<int?>("PurchasesOrderCode")
                        .HasColumnType("int");

                    b.Property<int?>("StocktakingMasterCode")
                        .HasColumnType("int");

                    // No uniqueness rule exists on the master serial in this model.
                    b.Property<int>("StoreTransactionMasterSerial")
                        .HasColumnType("int");

                    b.Property<int?>("SupplierCode")
                        .HasColumnType("int");

                    // The master keeps only the day, while the detail status date below keeps the
                    // time.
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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("StoreUserPrivilegeCode"));

                    // SecurityUserCode has no relationship configured, so it is not checked
                    // against SecurityUser.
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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SupplierCode"));

                    // No relationship is configured for AccountNoCode, so the value is not checked
                    // against the chart.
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

                    // Sized to 450 characters so it can carry the unique index below within the
                    // 900-byte key limit.
                    b.Property<string>("SupplierSerial")
                        .HasColumnType("nvarchar(450)");

                    b.Property<string>("TaxFileNo")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("TaxIdNo")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("SupplierCode");

                    b.HasIndex("SupplierGroupCode");

                    // Filtered unique index. Null supplier serials may repeat, while non-null ones
                    // may not.
                    b.HasIndex("SupplierSerial")
                        .IsUnique()
                        .HasFilter("[SupplierSerial] IS NOT NULL");

                    b.ToTable("Supplier", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SupplierContactData", b =>
                {
                    b.Property<int>("SupplierContactDataCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SupplierContactDataCode"));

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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SupplierGroupCode"));

                    // AccountCode carries no foreign key in this model.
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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SyncJournalCode"));

                    // The account and cost centre are stored here as text up to 50 characters, not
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

                    // A new SyncJournal row starts unsynced. Setting IsSynced to true must be an
                    // explicit write.
                    b.Property<bool>("IsSynced")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    // At most one character.
                    b.Property<string>("LineType")
                        .HasMaxLength(1)
                        .HasColumnType("nvarchar(1)");

                    b.Property<string>("Notes")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SystemMenuCode"));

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

                    // ParentID and Sequence are plain nullable ints with no relationship, so the
                    // menu hierarchy is not enforced by the database.
                    b.Property<int?>("ParentID")
                        .HasColumnType("int");

                    b.Property<int?>("Sequence")
                        .HasColumnType("int");

                    b.Property<bool>("ShowInPrivilegePage")
                        .HasColumnType("bit");

                    b.HasKey("SystemMenuCode");

                    // No schema is given, so SystemMenu uses the default schema of the connection.
                    b.ToTable("SystemMenu");
                });

            modelBuilder.Entity("DAL.ERP.Entities.TransactionType", b =>
                {
                    b.Property<int>("TransactionTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("TransactionTypeCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("Color")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    // IndicatorType and ShownPrice are tinyint, range 0 to 255.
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

            modelBuilder.Entity("DAL.ERP.Entities.TransactionTypeUserPrivilege", b =>
                {
                    b.Property<int>("TransactionTypeUserPrivilegeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("TransactionTypeUserPrivilegeCode"));

                    b.Property<bool>("CanEdit")
                        .HasColumnType("bit");

                    // SecurityUserCode is not linked to SecurityUser by a foreign key here.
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

            // This second Entity call for BillMaterial adds relationships to the properties
            // declared earlier. EF merges repeated calls for the same entity name into one
            // configuration.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
                {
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

                    // Every bill of material must reference an existing Recipe. Restrict blocks
                    // deleting a recipe still in use.
                    b.HasOne("DAL.ERP.Entities.Recipe", "Recipe")
                        .WithMany("BillMaterial")
                        .HasForeignKey("RecipeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // CreateModify is an owned type. Its fields live as extra columns in the
                    // BillMaterial row and share BillMaterialCode as key, so it has no table of
                    // its own. The same shape repeats for each owner below.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("BillMaterialCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            // Audit dates are datetime, so a default DateTime (year 1) fails on
                            // save. CreationDate must be set before insert.
                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            // The owned part uses the owner's key as its own key, so the two are
                            // one-to-one by construction.
                            b1.HasKey("BillMaterialCode");

                            b1.ToTable("BillMaterial", "Inv");

                            // The owner link reuses the key column, so no separate foreign key
                            // column is created.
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
                    // Item contents belong to a bill of material. Restrict means the bill cannot
                    // be deleted while contents exist.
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
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("FinancialBranchCode");

                            b1.ToTable("FinancialBranches", "Inv");

                            b1.WithOwner()
                                .HasForeignKey("FinancialBranchCode");
                        });

                    b.Navigation("Audit");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountChartTaxesType", b =>
                {
                    // No OnDelete is given on a required relationship, so EF's default Cascade
                    // applies. Deleting an account also deletes its AccountChartTaxesTypes rows.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountCharttNavigation")
                        .WithMany("AccountChartTaxesTypeNavigation")
                        .HasForeignKey("AccountsChartCode")
                        .IsRequired();

                    // Also Cascade by default. Deleting a TaxesType removes the
                    // AccountChartTaxesTypes rows that reference it.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.TaxesType", "TaxesTypeNavigation")
                        .WithMany("AccountChartTaxesTypeNavigation")
                        .HasForeignKey("TaxesTypeCode")
                        .IsRequired();

                    b.Navigation("AccountCharttNavigation");

                    b.Navigation("TaxesTypeNavigation");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountsChart", b =>
                {
                    // An account may have no level. A level cannot be deleted while any account
                    // still points to it, because Restrict makes SQL Server reject the delete
                    // rather than clearing the link.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChartLevel", "AccountsChartLevelNavigation")
                        .WithMany("AccountsChartsNavigation")
                        .HasForeignKey("AccountsChartLevelCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    // An account's cost centre is optional. The status and follow list below are
                    // required, so every account must reference existing rows in both.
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

                    // The chart of accounts is a tree through ParentId. Restrict means a parent
                    // account cannot be deleted while any child row points at it, so subtrees must
                    // be removed bottom-up.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "ParentNavigation")
                        .WithMany("AccountsChartNavigation")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("AccountsChartCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("AccountsChartCode");

                            // Same table as the owner, which keeps the audit fields in the
                            // AccountsChart row.
                            b1.ToTable("AccountsChart", "Acc");

                            b1.WithOwner()
                                .HasForeignKey("AccountsChartCode");
                        });

                    b.Navigation("AccountsChartLevelNavigation");

                    b.Navigation("Audit");

                    b.Navigation("CostCenterChartNavigation");

                    b.Navigation("CostCenterStatusNavigation");

                    b.Navigation("FollowListNavigation");

                    b.Navigation("ParentNavigation");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountsChartLevel", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("AccountsChartLevelCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("AccountsChartLevelCode");

                            b1.ToTable("AccountsChartLevel", "Acc");

                            b1.WithOwner()
                                .HasForeignKey("AccountsChartLevelCode");
                        });

                    // Only this owned Audit is marked required. Its non-nullable members
                    // (CreatedBy, CreationDate) therefore map to NOT NULL columns in
                    // AccountsChartLevel. In the other tables, which share a row with an optional
                    // owned Audit, those same columns are created nullable. A row there can then
                    // load with no Audit object at all.
                    b.Navigation("Audit")
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.Bank", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("BankCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("BankCode");

                            b1.ToTable("Banks", "Acc");

                            b1.WithOwner()
                                .HasForeignKey("BankCode");
                        });

                    b.Navigation("Audit");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.BanksAccount", b =>
                {
                    // BanksAccount points at the chart three times. The main account is required;
                    // the payable and receivable accounts are optional. All three use Restrict, so
                    // none of these accounts can be deleted while a bank account references it.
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

                    // Required with default Cascade. Deleting a Bank deletes its BanksAccounts
                    // rows. Any cash transaction that still references those accounts blocks the
                    // delete through its Restrict keys.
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
                    // An optional link to the account on the C side of the transaction. Restrict
                    // blocks deleting an account still used here.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountsChartC")
                        .WithMany("CashTransactionsC")
                        .HasForeignKey("AccountsChartCodeC")
                        .OnDelete(DeleteBehavior.Restrict);

                    // A second, independent optional link to the chart for the D side. Two foreign
                    // keys to the same table need their own inverse collections, CashTransactionsC
                    // and CashTransactionsD, so EF can tell them apart.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountsChartD")
                        .WithMany("CashTransactionsD")
                        .HasForeignKey("AccountsChartCodeD")
                        .OnDelete(DeleteBehavior.Restrict);

                    // The cash transaction type is required and Restrict, so a type in use cannot
                    // be deleted.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.CashTransactionType", "CashTransactionType")
                        .WithMany("CashTransactions")
                        .HasForeignKey("CashTransactionTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // From and To for banks, safes and branches are separate optional links. Each
                    // has its own inverse collection, so a bank account can list outgoing and
                    // incoming transactions apart.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.BanksAccount", "FromBanksAccount")
                        .WithMany("FromCashTransactions")
                        .HasForeignKey("FromBanksAccountCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    // The source branch is required, while the target branch further down is
                    // optional. Every cash transaction must name a From branch.
                    b.HasOne("DAL.ERP.Entities.FinancialBranch", "FromFinancialBranch")
                        .WithMany("FromCashTransactions")
                        .HasForeignKey("FromFinancialBranchCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GenerlLedger.Safe", "FromSafe")
                        .WithMany("FromCashTransactions")
                        .HasForeignKey("FromSafeCode")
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

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("CashTransactionCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("CashTransactionCode");

                            b1.ToTable("CashTransactions", "Acc");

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

                    // Footers belong to one cash transaction. Restrict means the transaction
                    // cannot be deleted until its footers are removed.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.CashTransaction", "CashTransaction")
                        .WithMany("CashTransactionFooters")
                        .HasForeignKey("CashTransactionCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("AccountsChart");

                    b.Navigation("CashTransaction");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CashTransactionJournalHeader", b =>
                {
                    // CashTransactionJournalHeaders links a cash transaction to journal headers.
                    // Both sides are Restrict, so neither end can be deleted while a link row
                    // exists.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.CashTransaction", "CashTransaction")
                        .WithMany("CashTransactionJournalHeaders")
                        .HasForeignKey("CashTransactionCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GenerlLedger.JournalHeader", "JournalHeader")
                        .WithMany("CashTransactionJournalHeaders")
                        .HasForeignKey("JournalHeaderCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("CashTransaction");

                    b.Navigation("JournalHeader");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CostCenterChart", b =>
                {
                    // Optional self-reference with no OnDelete given. The database gets NO ACTION,
                    // and EF nulls ParentId only on children it is already tracking when the
                    // parent is deleted.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.CostCenterChart", "ParentNavigation")
                        .WithMany("CostCenterChartNavigation")
                        .HasForeignKey("ParentId");

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("CostCenterChartCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("CostCenterChartCode");

                            b1.ToTable("CostCenterChart", "Acc");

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
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("CostCenterStatusCode");

                            b1.ToTable("CostCenterStatus", "Acc");

                            b1.WithOwner()
                                .HasForeignKey("CostCenterStatusCode");
                        });

                    b.Navigation("Audit");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.Expense", b =>
                {
                    // Every expense needs a category. A category with expenses cannot be deleted.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.ExpensesCategory", "ExpensesCategory")
                        .WithMany("Expenses")
                        .HasForeignKey("ExpensesCategoryCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ExpenseCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("ExpenseCode");

                            b1.ToTable("Expenses", "Acc");

                            b1.WithOwner()
                                .HasForeignKey("ExpenseCode");
                        });

                    b.Navigation("Audit");

                    b.Navigation("ExpensesCategory");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.ExpensesCategory", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ExpensesCategoryCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("ExpensesCategoryCode");

                            b1.ToTable("ExpensesCategories", "Acc");

                            b1.WithOwner()
                                .HasForeignKey("ExpensesCategoryCode");
                        });

                    b.Navigation("Audit");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.FinancialYear", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("FinancialYearCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("FinancialYearCode");

                            b1.ToTable("FinancialYears", "Acc");

                            b1.WithOwner()
                                .HasForeignKey("FinancialYearCode");
                        });

                    b.Navigation("Audit");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.FinancialYearsSuspendPeriod", b =>
                {
                    // Required with default Cascade. Deleting a financial year deletes its
                    // suspend-period rows.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.FinancialYear", "FinancialYearNavigation")
                        .WithMany("FinancialYearsSuspendPeriod")
                        .HasForeignKey("FinancialYearCode")
                        .IsRequired();

                    b.Navigation("FinancialYearNavigation");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.FollowList", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("FollowListCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("FollowListCode");

                            b1.ToTable("FollowList", "Acc");

                            b1.WithOwner()
                                .HasForeignKey("FollowListCode");
                        });

                    b.Navigation("Audit");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.GeneralPreparation", b =>
                {
                    // The journal type is optional here. GeneralPreparation rows with a NULL
                    // JournalTypeCode are allowed.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.JournalType", "JournalTypeNavigation")
                        .WithMany("GeneralPreparationNavigation")
                        .HasForeignKey("JournalTypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("GeneralPreparationCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("GeneralPreparationCode");

                            b1.ToTable("GeneralPreparations", "Acc");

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

                    // A journal line can carry up to three cost centres, each optional. Each
                    // foreign key has its own inverse collection, JournalFooters1 to 3, on
                    // CostCenterChart.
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

                    // Lines are tied to one journal header. Restrict means a header cannot be
                    // deleted while lines remain; delete the lines first.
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
                    // A journal must belong to a financial branch and a journal type. Both are
                    // Restrict, so neither can be deleted while journals use them.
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
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("JournalHeaderCode");

                            b1.ToTable("JournalHeaders", "Acc");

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
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("JournalTypeCode");

                            b1.ToTable("JournalType", "Acc");

                            b1.WithOwner()
                                .HasForeignKey("JournalTypeCode");
                        });

                    b.Navigation("Audit");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.Safe", b =>
                {
                    // A safe must reference an account, and that account cannot be deleted while
                    // the safe exists. The inverse collection is named Saves.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountsChart")
                        .WithMany("Saves")
                        .HasForeignKey("AccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("SafeCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("SafeCode");

                            b1.ToTable("Safes", "Acc");

                            b1.WithOwner()
                                .HasForeignKey("SafeCode");
                        });

                    b.Navigation("AccountsChart");

                    b.Navigation("Audit");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.TaxesType", b =>
                {
                    // Required with default Cascade. Deleting an account deletes the TaxesType
                    // rows bound to it.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountsChartNavigation")
                        .WithMany("TaxesTypes")
                        .HasForeignKey("AccountsChartCode")
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("TaxesTypeCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("TaxesTypeCode");

                            b1.ToTable("TaxesType", "Acc");

                            b1.WithOwner()
                                .HasForeignKey("TaxesTypeCode");
                        });

                    b.Navigation("AccountsChartNavigation");

                    b.Navigation("Audit");
                });

            modelBuilder.Entity("DAL.ERP.Entities.ItemCard", b =>
                {
                    // Category, group, type and nature are all required, so an item cannot be
                    // saved without valid codes for each. Deleting any of them is blocked while
                    // items use it.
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
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("ItemCardCode");

                            b1.ToTable("ItemCard", "Inv");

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
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("ItemCategoryCode");

                            b1.ToTable("ItemCategory", "Inv");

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
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("ItemGroupCode");

                            b1.ToTable("ItemGroup", "Inv");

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
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("ItemTypeCode");

                            b1.ToTable("ItemType", "Inv");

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
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("ItemUnitCode");

                            b1.ToTable("ItemUnit", "Inv");

                            b1.WithOwner()
                                .HasForeignKey("ItemUnitCode");
                        });

                    b.Navigation("Audit");
                });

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
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("PurchasesOrderCode");

                            b1.ToTable("PurchasesOrders", "Inv");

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
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("PurchasesQuotationCode");

                            b1.ToTable("PurchasesQuotations", "Inv");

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
                    // Stocktaking lines use ItemCode and UnitCode as foreign keys to ItemCard and
                    // ItemUnit, not the ItemCardCode and ItemUnitCode names used elsewhere.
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
                    // Every stocktaking belongs to a store. Restrict prevents deleting a store
                    // that has stocktakings.
                    b.HasOne("DAL.ERP.Entities.Store", "Store")
                        .WithMany("StocktakingMasters")
                        .HasForeignKey("StoreCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Creation carries only CreatedBy and CreationDate, with no modification pair.
                    // StocktakingMaster rows therefore record who created them but not later
                    // edits.
                    b.OwnsOne("SharedKernel.Global.Entities.Creation", "Audit", b1 =>
                        {
                            b1.Property<int>("StocktakingMasterCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.HasKey("StocktakingMasterCode");

                            b1.ToTable("StocktakingMaster", "Inv");

                            b1.WithOwner()
                                .HasForeignKey("StocktakingMasterCode");
                        });

                    b.Navigation("Audit");

                    b.Navigation("Store");
                });

            modelBuilder.Entity("DAL.ERP.Entities.Store", b =>
                {
                    // A store's branch is optional. Deleting a branch is blocked while any store
                    // references it.
                    b.HasOne("DAL.ERP.Entities.FinancialBranch", "FinancialBranch")
                        .WithMany("Stores")
                        .HasForeignKey("FinancialBranchCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("StoreCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("StoreCode");

                            b1.ToTable("Store", "Inv");

                            b1.WithOwner()
                                .HasForeignKey("StoreCode");
                        });

                    b.Navigation("Audit");

                    b.Navigation("FinancialBranch");
                });

            modelBuilder.Entity("DAL.ERP.Entities.StoreItemWeightedAverageCost", b =>
                {
                    // Both ends are required and Restrict. Items and stores with cost history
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
                    // As in stocktaking, ItemCode and UnitCode are the foreign keys to ItemCard
                    // and ItemUnit.
                    b.HasOne("DAL.ERP.Entities.ItemCard", "Item")
                        .WithMany("StoreTransactionDetails")
                        .HasForeignKey("ItemCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // The detail row carries its own required StoreCode besides the one on its
                    // master, so each line names a store directly.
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

            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionMaster", b =>
                {
                    // A store transaction may stem from a purchase order, a stocktaking or a
                    // supplier, each optional. Only the transaction store and type are required.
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

                    // TransactionStoreCode is the required store for the master.
                    // StoreTransactionMasters on Store is its inverse.
                    b.HasOne("DAL.ERP.Entities.Store", "TransactionStore")
                        .WithMany("StoreTransactionMasters")
                        .HasForeignKey("TransactionStoreCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Every store transaction needs a type, and a type in use cannot be deleted.
                    b.HasOne("DAL.ERP.Entities.TransactionType", "TransactionType")
                        .WithMany("StoreTransactionMasters")
                        .HasForeignKey("TransactionTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("StoreTransactionMasterCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("StoreTransactionMasterCode");

                            b1.ToTable("StoreTransactionMaster", "Inv");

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

                    // Only the creation stamp is stored here, matching StocktakingMaster. Edits to
                    // a privilege row leave no trace in these columns.
                    b.OwnsOne("SharedKernel.Global.Entities.Creation", "Audit", b1 =>
                        {
                            b1.Property<int>("StoreUserPrivilegeCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.HasKey("StoreUserPrivilegeCode");

                            b1.ToTable("StoreUserPrivilege", "Inv");

                            b1.WithOwner()
                                .HasForeignKey("StoreUserPrivilegeCode");
                        });

                    b.Navigation("Audit");

                    b.Navigation("Store");
                });

            modelBuilder.Entity("DAL.ERP.Entities.Supplier", b =>
                {
                    // Every supplier must be in a group. Groups with suppliers cannot be deleted.
                    b.HasOne("DAL.ERP.Entities.SupplierGroup", "SupplierGroup")
                        .WithMany("Supplier")
                        .HasForeignKey("SupplierGroupCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("SupplierCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("SupplierCode");

                            b1.ToTable("Supplier", "Inv");

                            b1.WithOwner()
                                .HasForeignKey("SupplierCode");
                        });

                    b.Navigation("Audit");

                    b.Navigation("SupplierGroup");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SupplierContactData", b =>
                {
                    // Contact rows require an existing supplier. Restrict means they must be
                    // removed before the supplier.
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
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("SupplierGroupCode");

                            b1.ToTable("SupplierGroup", "Inv");

                            b1.WithOwner()
                                .HasForeignKey("SupplierGroupCode");
                        });

                    b.Navigation("Audit");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SyncJournal", b =>
                {
                    // SyncJournal's link to a store transaction is optional. Restrict blocks
                    // deleting a transaction that still has sync rows.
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
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("TransactionTypeCode");

                            b1.ToTable("TransactionType", "Inv");

                            b1.WithOwner()
                                .HasForeignKey("TransactionTypeCode");
                        });

                    b.Navigation("Audit");
                });

            modelBuilder.Entity("DAL.ERP.Entities.TransactionTypeUserPrivilege", b =>
                {
                    // Privilege rows require an existing transaction type and block its deletion.
                    b.HasOne("DAL.ERP.Entities.TransactionType", "TransactionType")
                        .WithMany("TransactionTypeUserPrivileges")
                        .HasForeignKey("TransactionTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("TransactionTypeUserPrivilegeCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("TransactionTypeUserPrivilegeCode");

                            b1.ToTable("TransactionTypeUserPrivilege", "Inv");

                            b1.WithOwner()
                                .HasForeignKey("TransactionTypeUserPrivilegeCode");
                        });

                    b.Navigation("Audit");

                    b.Navigation("TransactionType");
                });

            // These trailing blocks only name the collection side of relationships already
            // configured above. Removing one drops that inverse navigation from the model but not
            // the foreign key.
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

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountsChart", b =>
                {
                    b.Navigation("AccountChartTaxesTypeNavigation");

                    b.Navigation("AccountsChartCodePayables");

                    b.Navigation("AccountsChartCodeReceivables");

                    b.Navigation("AccountsChartCodes");

                    // AccountsChartNavigation here is the child list of the ParentId
                    // self-relationship.
                    b.Navigation("AccountsChartNavigation");

                    b.Navigation("CashTransactionFooters");

                    b.Navigation("CashTransactionsC");

                    b.Navigation("CashTransactionsD");

                    b.Navigation("JournalFooters");

                    b.Navigation("Saves");

                    b.Navigation("TaxesTypes");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountsChartLevel", b =>
                {
                    // The inverse of AccountsChart.AccountsChartLevelCode lists the accounts
                    // assigned to a level.
                    b.Navigation("AccountsChartsNavigation");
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

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CashTransaction", b =>
                {
                    b.Navigation("CashTransactionFooters");

                    b.Navigation("CashTransactionJournalHeaders");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CashTransactionType", b =>
                {
                    b.Navigation("CashTransactions");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CostCenterChart", b =>
                {
                    // On CostCenterChart this collection is the inverse of
                    // AccountsChart.CostCenterChartCode. CostCenterChartNavigation is its own
                    // child list.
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

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.ExpensesCategory", b =>
                {
                    b.Navigation("Expenses");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.FinancialYear", b =>
                {
                    b.Navigation("FinancialYearsSuspendPeriod");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.FollowList", b =>
                {
                    b.Navigation("AccountsChartNavigation");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.JournalHeader", b =>
                {
                    b.Navigation("CashTransactionJournalHeaders");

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
}
