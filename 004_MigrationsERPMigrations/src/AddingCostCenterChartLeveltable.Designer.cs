#nullable disable

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    public partial class AddingCostCenterChartLeveltable : Migration
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Snapshot of the model as it stood after this migration; the migration tool diffs the
            // next model against it, so hand edits here change what later migrations generate and
            // are never applied to the database by themselves.
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.10")
                .HasAnnotation("Proxies:ChangeTracking", false)
                .HasAnnotation("Proxies:CheckEquality", false)
                .HasAnnotation("Proxies:LazyLoading", true)
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Every int key below that calls UseIdentityColumn relies on this model-wide identity
            // default; seed 1 and increment 1 mean the first row gets code 1, then 2, 3 and so on.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            modelBuilder.Entity("DAL.ERP.Entities.AppModule", b =>
                {
                    b.Property<int>("AppModuleCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("AppModuleCode"), 1L, 1);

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

                    // AppModules is mapped but excluded from migrations, so no migration creates,
                    // alters or drops it; its schema must already exist in the database.
                    b.ToTable("AppModules", null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
                {
                    b.Property<int>("BillMaterialCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("BillMaterialCode"), 1L, 1);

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

                    // HasMaxLength on an int column has no effect on the int type; the column
                    // stays a plain int.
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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("BillMaterialItemContentCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("FinancialBranchCode"), 1L, 1);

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
                    // The key is typed as nullable int, but as a primary key it is still generated
                    // by identity and can never be null in the table.
                    b.Property<int?>("AccountChartTaxesTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int?>("AccountChartTaxesTypeCode"), 1L, 1);

                    // Nullable in the CLR type but marked required, so the column is created NOT
                    // NULL and saving a null fails.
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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("AccountsChartCode"), 1L, 1);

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

                    // SerialNo is unique across the whole chart, so two accounts can never share a
                    // serial, even under different parents.
                    b.HasIndex("SerialNo")
                        .IsUnique();

                    b.ToTable("AccountsChart", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountsChartLevel", b =>
                {
                    b.Property<int>("AccountsChartLevelCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("AccountsChartLevelCode"), 1L, 1);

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

                    // NumberOfDigits and PrevDigitsSum are stored as given; nothing in the schema
                    // enforces the relation between levels. For example, with levels of 1, 2 and 3
                    // digits a third level would hold PrevDigitsSum 3 if it is the sum of the
                    // earlier digit counts.
                    b.Property<int>("PrevDigitsSum")
                        .HasColumnType("int");

                    b.HasKey("AccountsChartLevelCode");

                    // One row per level serial; inserting a second level with the same serial
                    // fails on this unique index.
                    b.HasIndex("AccountsChartLevelSerial")
                        .IsUnique();

                    b.ToTable("AccountsChartLevel", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.Bank", b =>
                {
                    b.Property<int>("BankCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("BankCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("BanksAccountCode"), 1L, 1);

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

                    b.Property<bool>("IsVisible")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(true);

                    // The default is set as raw SQL, so SQL Server fills zero when the insert
                    // omits the column; the app does not send a value for it.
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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CashTransactionCode"), 1L, 1);

                    b.Property<int?>("AccountsChartCodeC")
                        .HasColumnType("int");

                    b.Property<int?>("AccountsChartCodeD")
                        .HasColumnType("int");

                    b.Property<double>("Amount")
                        .HasColumnType("float");

                    b.Property<DateTime>("CashTransactionDate")
                        .HasColumnType("date");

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CashTransactionFooterCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CashTransactionJournalHeaderCode"), 1L, 1);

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
                    b.Property<int>("CashTransactionTypeCode")
                        .HasColumnType("int");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CostCenterChartCode"), 1L, 1);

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

                    b.HasIndex("SerialNo")
                        .IsUnique();

                    b.ToTable("CostCenterChart", "Acc");
                });

            // This is the table added by this migration; it follows the same shape as
            // AccountsChartLevel, with its own unique level serial.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CostCenterChartLevel", b =>
                {
                    b.Property<int>("CostCenterChartLevelCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CostCenterChartLevelCode"), 1L, 1);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int>("CostCenterChartLevelSerial")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int>("NumberOfDigits")
                        .HasColumnType("int");

                    b.Property<int>("PrevDigitsSum")
                        .HasColumnType("int");

                    b.HasKey("CostCenterChartLevelCode");

                    // Level serials are unique within cost-center levels only; the account-chart
                    // levels keep a separate sequence.
                    b.HasIndex("CostCenterChartLevelSerial")
                        .IsUnique();

                    b.ToTable("CostCenterChartLevels", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CostCenterStatus", b =>
                {
                    b.Property<int>("CostCenterStatusCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CostCenterStatusCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ExpenseCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ExpensesCategoryCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("FinancialYearCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SuspendPeriodActionCode"), 1L, 1);

                    b.Property<int>("CreatedBy")
                        .HasColumnType("int");

                    b.Property<DateTime>("CreationDate")
                        .HasColumnType("datetime");

                    b.Property<int>("FinancialYearCode")
                        .HasColumnType("int");

                    b.Property<DateTime?>("SuspendPeriodDate")
                        .HasColumnType("datetime");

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("FollowListCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("GeneralPreparationCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("JournalFooterCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("JournalHeaderCode"), 1L, 1);

                    b.Property<string>("ActualNumber")
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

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

                    b.Property<int>("JournalHeaderSerial")
                        .HasColumnType("int");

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("JournalTypeCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SafeCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("TaxesTypeCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ItemCardCode"), 1L, 1);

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

                    // A filtered unique index: many items may leave ItemCardSerial null, but any
                    // non-null serial must be unique. The nvarchar(450) length keeps the column
                    // within the index key size limit.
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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ItemCardAlternativeCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ItemCardUnitCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ItemCardUnitBarCodeId"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ItemCategoryCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ItemGroupCode"), 1L, 1);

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

            modelBuilder.Entity("DAL.ERP.Entities.ItemType", b =>
                {
                    b.Property<int>("ItemTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ItemTypeCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ItemUnitCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("NatureItemCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PurchasesOrderCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PurchasesOrderDetailCode"), 1L, 1);

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    b.Property<int>("PurchasesOrderCode")
                        .HasColumnType("int");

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PurchasesQuotationCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PurchasesQuotationDetailCode"), 1L, 1);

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
                    b.Property<int?>("RecipeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int?>("RecipeCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SecurityUserCode"), 1L, 1);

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

            modelBuilder.Entity("DAL.ERP.Entities.StocktakingDetail", b =>
                {
                    b.Property<int>("StocktakingDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("StocktakingDetailCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("StocktakingMasterCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("StoreCode"), 1L, 1);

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

                    b.Property<string>("StoreSerial")
                        .HasColumnType("nvarchar(450)");

                    b.HasKey("StoreCode");

                    b.HasIndex("FinancialBranchCode");

                    // Same filtered uniqueness as the item serial: null store serials may repeat,
                    // and non-null ones may not.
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

                    b.Property<DateTime>("TransactionDate")
                        .HasColumnType("datetime2");

                    b.Property<double>("WeightedAverageCost")
                        .HasColumnType("float");

                    // Composite key, so one cost row is kept per item, store and transaction
                    // timestamp; a second row with the same three values is rejected.
                    b.HasKey("ItemCardCode", "StoreCode", "TransactionDate");

                    b.HasIndex("StoreCode");

                    b.ToTable("StoreItemWeightedAverageCost", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.StoreTransaction", b =>
                {
                    b.Property<int>("StoreTransactionDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("StoreTransactionDetailCode"), 1L, 1);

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

                    // StoreTransactions is read through a view in the INV schema, and excluded
                    // from migrations, so the view must be created and kept in step with these
                    // columns outside the migrations.
                    b.ToTable("StoreTransactions", null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });

                    b.ToView("StoreTransactions", "INV");
                });

            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionDetail", b =>
                {
                    b.Property<int>("StoreTransactionDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("StoreTransactionDetailCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("StoreTransactionMasterCode"), 1L, 1);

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
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("StoreUserPrivilegeCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SupplierCode"), 1L, 1);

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

                    b.Property<string>("TaxFileNo")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("TaxIdNo")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("SupplierCode");

                    b.HasIndex("SupplierGroupCode");

                    // Filtered unique index as for item and store serials; null serials may
                    // repeat.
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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SupplierContactDataCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SupplierGroupCode"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SyncJournalCode"), 1L, 1);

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

                    b.Property<bool>("IsSynced")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    // LineType holds a single character at most; longer values are rejected or
                    // truncated by the database.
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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SystemMenuCode"), 1L, 1);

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

            modelBuilder.Entity("DAL.ERP.Entities.TransactionType", b =>
                {
                    b.Property<int>("TransactionTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("TransactionTypeCode"), 1L, 1);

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

            modelBuilder.Entity("DAL.ERP.Entities.TransactionTypeUserPrivilege", b =>
                {
                    b.Property<int>("TransactionTypeUserPrivilegeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("TransactionTypeUserPrivilegeCode"), 1L, 1);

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

                    b.HasOne("DAL.ERP.Entities.Recipe", "Recipe")
                        .WithMany("BillMaterial")
                        .HasForeignKey("RecipeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // The Audit columns are owned and share the BillMaterial table, keyed by the
                    // owner's key, so they are stored as extra columns of that row and not in a
                    // table of their own.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("BillMaterialCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("BillMaterialCode");

                            b1.ToTable("BillMaterial", "Inv");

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
                    // No OnDelete is given here, so the provider's default for a required relation
                    // applies, unlike the explicit Restrict used on most other links.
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

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountsChart", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChartLevel", "AccountsChartLevelNavigation")
                        .WithMany("AccountsChartsNavigation")
                        .HasForeignKey("AccountsChartLevelCode")
                        .OnDelete(DeleteBehavior.Restrict);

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

                    // Self-reference: an account points to its parent account. With Restrict a
                    // parent cannot be deleted while children still point to it.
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

                    // Marking the owned Audit as required makes its columns non-nullable in the
                    // level table, which differs from most other entities here where Audit is
                    // optional.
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
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountsChartC")
                        .WithMany("CashTransactionsC")
                        .HasForeignKey("AccountsChartCodeC")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountsChartD")
                        .WithMany("CashTransactionsD")
                        .HasForeignKey("AccountsChartCodeD")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GenerlLedger.CashTransactionType", "CashTransactionType")
                        .WithMany("CashTransactions")
                        .HasForeignKey("CashTransactionTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GenerlLedger.BanksAccount", "FromBanksAccount")
                        .WithMany("FromCashTransactions")
                        .HasForeignKey("FromBanksAccountCode")
                        .OnDelete(DeleteBehavior.Restrict);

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
                    // Parent link with no OnDelete set, so the provider default for an optional
                    // relation applies, not the Restrict used by AccountsChart.ParentId.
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

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CostCenterChartLevel", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("CostCenterChartLevelCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("CostCenterChartLevelCode");

                            b1.ToTable("CostCenterChartLevels", "Acc");

                            b1.WithOwner()
                                .HasForeignKey("CostCenterChartLevelCode");
                        });

                    // As for the account levels, Audit is required, so each cost-center level row
                    // must carry creation data.
                    b.Navigation("Audit")
                        .IsRequired();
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

                    // Up to three cost centers per journal line, each an optional Restrict link,
                    // so a cost center that any line uses cannot be deleted.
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
                    b.HasOne("DAL.ERP.Entities.Store", "Store")
                        .WithMany("StocktakingMasters")
                        .HasForeignKey("StoreCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // This entity owns the smaller Creation type, so its table gets only CreatedBy
                    // and CreationDate, with no modification columns.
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
