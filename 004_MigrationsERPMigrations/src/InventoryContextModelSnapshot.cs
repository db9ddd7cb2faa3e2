using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#pragma warning disable 219, 612, 618
#nullable enable

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    partial class InventoryContextModelSnapshot : ModelSnapshot
    {
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "10.0.15")
                .HasAnnotation("Proxies:ChangeTracking", false)
                .HasAnnotation("Proxies:CheckEquality", false)
                .HasAnnotation("Proxies:LazyLoading", true)
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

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

                    b.ToTable("AppModules", null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("DAL.ERP.Entities.AttachmentFile", b =>
                {
                    b.Property<int>("AttachmentFileCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("AttachmentFileCode"));

                    b.Property<int>("AttachmentRelatedRowTypeCode")
                        .HasColumnType("int");

                    b.Property<string>("FileName")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<long>("RelatedRowCode")
                        .HasColumnType("bigint");

                    b.HasKey("AttachmentFileCode");

                    b.ToTable("AttachmentFiles", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.AttachmentRelatedRowType", b =>
                {
                    b.Property<int>("AttachmentRelatedRowTypeCode")
                        .HasColumnType("int");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.HasKey("AttachmentRelatedRowTypeCode");

                    b.ToTable("AttachmentRelatedRowTypes", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.Common.Currency", b =>
                {
                    b.Property<byte>("CurrencyCode")
                        .HasColumnType("tinyint");

                    b.Property<string>("ArabicPiaster")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<bool?>("Closed")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("EnglishAPiaster")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("NetSalariesAccount")
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)");

                    b.Property<double?>("Rate")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("Serial")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("CurrencyCode");

                    b.ToTable("Currencies", null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("DAL.ERP.Entities.Common.ExchangeRate", b =>
                {
                    b.Property<int>("ExchangeRateId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ExchangeRateId"));

                    b.Property<byte>("CurrencyCode")
                        .HasColumnType("tinyint");

                    b.Property<double>("Rate")
                        .HasColumnType("float");

                    b.Property<DateTime>("RateDate")
                        .HasColumnType("datetime2");

                    b.HasKey("ExchangeRateId");

                    b.HasIndex("CurrencyCode");

                    b.ToTable("ExchangeRate", null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.AccountChartTaxesType", b =>
                {
                    b.Property<int>("AccountChartTaxesTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("AccountChartTaxesTypeCode"));

                    b.Property<int>("AccountsChartCode")
                        .HasColumnType("int");

                    b.Property<int>("TaxesTypeCode")
                        .HasColumnType("int");

                    b.HasKey("AccountChartTaxesTypeCode");

                    b.HasIndex("AccountsChartCode");

                    b.HasIndex("TaxesTypeCode");

                    b.ToTable("AccountChartTaxesTypes", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.AccountsChart", b =>
                {
                    b.Property<int>("AccountsChartCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("AccountsChartCode"));

                    b.Property<int?>("AccountsChartLevelCode")
                        .HasColumnType("int");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int?>("CategoryCode")
                        .HasColumnType("int");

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

                    b.HasIndex("SerialNo")
                        .IsUnique();

                    b.ToTable("AccountsChart", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.AccountsChartLevel", b =>
                {
                    b.Property<int>("AccountsChartLevelCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("AccountsChartLevelCode"));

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

                    b.HasIndex("AccountsChartLevelSerial")
                        .IsUnique();

                    b.ToTable("AccountsChartLevel", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.Bank", b =>
                {
                    b.Property<int>("BankCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("BankCode"));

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

            modelBuilder.Entity("DAL.ERP.Entities.GL.BanksAccount", b =>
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

                    b.Property<byte>("CurrencyCode")
                        .HasColumnType("tinyint");

                    b.Property<bool>("IsVisible")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(true);

                    b.Property<double>("OverDraftValue")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValueSql("((0))");

                    b.HasKey("BanksAccountCode");

                    b.HasIndex("AccountsChartCode");

                    b.HasIndex("AccountsChartCodePayable");

                    b.HasIndex("AccountsChartCodeReceivable");

                    b.HasIndex("BankCode");

                    b.HasIndex("CurrencyCode");

                    b.ToTable("BanksAccounts", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.CashTransReason", b =>
                {
                    b.Property<int>("CashTransReasonCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CashTransReasonCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<bool>("IsPredefined")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("CashTransReasonCode");

                    b.ToTable("CashTransReasons", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.CashTransaction", b =>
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

                    b.Property<int?>("CashTransReasonCode")
                        .HasColumnType("int");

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

                    b.Property<byte>("CurrencyCode")
                        .HasColumnType("tinyint");

                    b.Property<double>("EqAmount")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValue(0.0);

                    b.Property<double>("ExchangeRate")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValue(1.0);

                    b.Property<int?>("ExpenseDueCode")
                        .HasColumnType("int");

                    b.Property<int>("FinancialYearCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasDefaultValue(1054);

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

                    b.Property<byte?>("ToCurrencyCode")
                        .HasColumnType("tinyint");

                    b.Property<int?>("ToFinancialBranchCode")
                        .HasColumnType("int");

                    b.Property<int?>("ToSafeCode")
                        .HasColumnType("int");

                    b.Property<int?>("YearMonth")
                        .HasColumnType("int");

                    b.HasKey("CashTransactionCode");

                    b.HasIndex("AccountsChartCodeC");

                    b.HasIndex("AccountsChartCodeD");

                    b.HasIndex("CashTransReasonCode");

                    b.HasIndex("CashTransactionTypeCode");

                    b.HasIndex("CurrencyCode");

                    b.HasIndex("ExpenseDueCode");

                    b.HasIndex("FinancialYearCode");

                    b.HasIndex("FromBanksAccountCode");

                    b.HasIndex("FromFinancialBranchCode");

                    b.HasIndex("FromSafeCode");

                    b.HasIndex("ToBanksAccountCode");

                    b.HasIndex("ToCurrencyCode");

                    b.HasIndex("ToFinancialBranchCode");

                    b.HasIndex("ToSafeCode");

                    b.ToTable("CashTransactions", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.CashTransactionExpense", b =>
                {
                    b.Property<int>("CashTransactionExpenseCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CashTransactionExpenseCode"));

                    b.Property<int>("AccountsChartCode")
                        .HasColumnType("int");

                    b.Property<int>("CashTransactionCode")
                        .HasColumnType("int");

                    b.Property<double>("ExpenseAmount")
                        .HasColumnType("float");

                    b.Property<int>("ExpenseCode")
                        .HasColumnType("int");

                    b.Property<int?>("ExpenseDueDetailCode")
                        .HasColumnType("int");

                    b.Property<int>("ExpensesCategoryCode")
                        .HasColumnType("int");

                    b.Property<double?>("TaxRate")
                        .HasColumnType("float");

                    b.Property<double?>("TaxValue")
                        .HasColumnType("float");

                    b.Property<int?>("TaxesAccountsChartCode")
                        .HasColumnType("int");

                    b.Property<int?>("TaxesTypeCode")
                        .HasColumnType("int");

                    b.Property<double>("TotalAmount")
                        .HasColumnType("float");

                    b.HasKey("CashTransactionExpenseCode");

                    b.HasIndex("AccountsChartCode");

                    b.HasIndex("CashTransactionCode");

                    b.HasIndex("ExpenseCode");

                    b.HasIndex("ExpenseDueDetailCode");

                    b.HasIndex("ExpensesCategoryCode");

                    b.HasIndex("TaxesAccountsChartCode");

                    b.HasIndex("TaxesTypeCode");

                    b.ToTable("CashTransactionExpenses", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.CashTransactionFooter", b =>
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

            modelBuilder.Entity("DAL.ERP.Entities.GL.CashTransactionInvoiceReturn", b =>
                {
                    b.Property<int>("CashTransactionInvoiceReturnCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CashTransactionInvoiceReturnCode"));

                    b.Property<decimal>("Amount")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int>("CashTransactionCode")
                        .HasColumnType("int");

                    b.Property<decimal>("PaidAmount")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("PurchasesInvoiceCode")
                        .HasColumnType("int");

                    b.Property<int?>("PurchasesInvoiceReturnCode")
                        .HasColumnType("int");

                    b.Property<decimal>("RemainingAmount")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("SalesInvoiceCode")
                        .HasColumnType("int");

                    b.Property<int?>("SalesInvoiceReturnCode")
                        .HasColumnType("int");

                    b.Property<decimal>("TotalAmount")
                        .HasColumnType("decimal(18,4)");

                    b.HasKey("CashTransactionInvoiceReturnCode");

                    b.HasIndex("CashTransactionCode");

                    b.HasIndex("PurchasesInvoiceCode");

                    b.HasIndex("PurchasesInvoiceReturnCode");

                    b.HasIndex("SalesInvoiceCode");

                    b.HasIndex("SalesInvoiceReturnCode");

                    b.ToTable("CashTransactionInvoiceReturns", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.CashTransactionJournalHeader", b =>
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

            modelBuilder.Entity("DAL.ERP.Entities.GL.CashTransactionPerson", b =>
                {
                    b.Property<int>("CashTransactionPersonCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CashTransactionPersonCode"));

                    b.Property<double?>("AccountsChartAmount")
                        .HasColumnType("float");

                    b.Property<int?>("AccountsChartCode")
                        .HasColumnType("int");

                    b.Property<double?>("AdvPayAccountsChartAmount")
                        .HasColumnType("float");

                    b.Property<int?>("AdvPayAccountsChartCode")
                        .HasColumnType("int");

                    b.Property<double?>("AdvPayAmount")
                        .HasColumnType("float");

                    b.Property<int?>("AdvPayTaxAccountsChartCode")
                        .HasColumnType("int");

                    b.Property<double?>("AdvPayTaxRate")
                        .HasColumnType("float");

                    b.Property<double?>("AdvPayTaxValue")
                        .HasColumnType("float");

                    b.Property<int?>("AdvPayTaxesTypeCode")
                        .HasColumnType("int");

                    b.Property<double?>("Amount")
                        .HasColumnType("float");

                    b.Property<int>("CashTransactionCode")
                        .HasColumnType("int");

                    b.Property<bool>("IsAutoPay")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    b.Property<int>("PersonCode")
                        .HasColumnType("int");

                    b.Property<int?>("TaxAccountsChartCode")
                        .HasColumnType("int");

                    b.Property<double?>("TaxRate")
                        .HasColumnType("float");

                    b.Property<double?>("TaxValue")
                        .HasColumnType("float");

                    b.Property<int?>("TaxesTypeCode")
                        .HasColumnType("int");

                    b.HasKey("CashTransactionPersonCode");

                    b.HasIndex("AccountsChartCode");

                    b.HasIndex("AdvPayAccountsChartCode");

                    b.HasIndex("AdvPayTaxAccountsChartCode");

                    b.HasIndex("AdvPayTaxesTypeCode");

                    b.HasIndex("CashTransactionCode");

                    b.HasIndex("PersonCode");

                    b.HasIndex("TaxAccountsChartCode");

                    b.HasIndex("TaxesTypeCode");

                    b.ToTable("CashTransactionPersons", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.CashTransactionType", b =>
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

            modelBuilder.Entity("DAL.ERP.Entities.GL.CostCenterChart", b =>
                {
                    b.Property<int>("CostCenterChartCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CostCenterChartCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int?>("CostCenterChartLevelCode")
                        .HasColumnType("int");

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

                    b.HasIndex("CostCenterChartLevelCode");

                    b.HasIndex("ParentId");

                    b.HasIndex("SerialNo")
                        .IsUnique();

                    b.ToTable("CostCenterChart", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.CostCenterChartLevel", b =>
                {
                    b.Property<int>("CostCenterChartLevelCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CostCenterChartLevelCode"));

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

                    b.HasIndex("CostCenterChartLevelSerial")
                        .IsUnique();

                    b.ToTable("CostCenterChartLevels", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.CostCenterStatus", b =>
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

            modelBuilder.Entity("DAL.ERP.Entities.GL.Expense", b =>
                {
                    b.Property<int>("ExpenseCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ExpenseCode"));

                    b.Property<int>("AccountsChartCode")
                        .HasColumnType("int");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("DescriptionAr")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("DescriptionEn")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<int>("ExpensesCategoryCode")
                        .HasColumnType("int");

                    b.Property<bool>("IsActive")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(true);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("ExpenseCode");

                    b.HasIndex("AccountsChartCode");

                    b.HasIndex("ExpensesCategoryCode");

                    b.ToTable("Expenses", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.ExpenseDue", b =>
                {
                    b.Property<int>("ExpenseDueCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ExpenseDueCode"));

                    b.Property<byte>("CurrencyCode")
                        .HasColumnType("tinyint");

                    b.Property<int>("DueAccountsChartCode")
                        .HasColumnType("int");

                    b.Property<double>("DueAmount")
                        .HasColumnType("float");

                    b.Property<double>("EqDueAmount")
                        .HasColumnType("float");

                    b.Property<double>("ExchangeRate")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValue(1.0);

                    b.Property<DateTime>("ExpenseDueDate")
                        .HasColumnType("datetime");

                    b.Property<int>("ExpenseDueSerial")
                        .HasColumnType("int");

                    b.Property<int>("FinancialYearCode")
                        .HasColumnType("int");

                    b.Property<string>("Notes")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<int?>("YearMonth")
                        .HasColumnType("int");

                    b.HasKey("ExpenseDueCode");

                    b.HasIndex("CurrencyCode");

                    b.HasIndex("DueAccountsChartCode");

                    b.HasIndex("FinancialYearCode");

                    b.ToTable("ExpenseDues", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.ExpenseDueDetail", b =>
                {
                    b.Property<int>("ExpenseDueDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ExpenseDueDetailCode"));

                    b.Property<int>("AccountsChartCode")
                        .HasColumnType("int");

                    b.Property<double>("ExpenseAmount")
                        .HasColumnType("float");

                    b.Property<int>("ExpenseCode")
                        .HasColumnType("int");

                    b.Property<int>("ExpenseDueCode")
                        .HasColumnType("int");

                    b.Property<int>("ExpensesCategoryCode")
                        .HasColumnType("int");

                    b.Property<double?>("TaxRate")
                        .HasColumnType("float");

                    b.Property<double?>("TaxValue")
                        .HasColumnType("float");

                    b.Property<int?>("TaxesAccountsChartCode")
                        .HasColumnType("int");

                    b.Property<int?>("TaxesTypeCode")
                        .HasColumnType("int");

                    b.Property<double>("TotalAmount")
                        .HasColumnType("float");

                    b.HasKey("ExpenseDueDetailCode");

                    b.HasIndex("AccountsChartCode");

                    b.HasIndex("ExpenseCode");

                    b.HasIndex("ExpenseDueCode");

                    b.HasIndex("ExpensesCategoryCode");

                    b.HasIndex("TaxesAccountsChartCode");

                    b.HasIndex("TaxesTypeCode");

                    b.ToTable("ExpenseDueDetails", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.ExpenseDueJournalHeader", b =>
                {
                    b.Property<int>("ExpenseDueJournalHeaderCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ExpenseDueJournalHeaderCode"));

                    b.Property<int>("ExpenseDueCode")
                        .HasColumnType("int");

                    b.Property<int>("JournalHeaderCode")
                        .HasColumnType("int");

                    b.Property<DateTime>("PostingDate")
                        .HasColumnType("datetime");

                    b.HasKey("ExpenseDueJournalHeaderCode");

                    b.HasIndex("ExpenseDueCode");

                    b.HasIndex("JournalHeaderCode");

                    b.ToTable("ExpenseDueJournalHeaders", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.ExpensesCategory", b =>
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
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("DescriptionEn")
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

            modelBuilder.Entity("DAL.ERP.Entities.GL.FinancialYear", b =>
                {
                    b.Property<int>("FinancialYearCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("FinancialYearCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<DateTime>("EndingYearDate")
                        .HasColumnType("date");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<bool>("IsClosed")
                        .HasColumnType("bit");

                    b.Property<bool>("IsWorkingInvoicesPay")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    b.Property<bool>("IsWorkingWithExpensesDue")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(true);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<bool>("SaveJournalSerialWithDate")
                        .HasColumnType("bit");

                    b.Property<DateTime>("StartingYearDate")
                        .HasColumnType("date");

                    b.HasKey("FinancialYearCode");

                    b.ToTable("FinancialYears", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.FinancialYearsSuspendPeriod", b =>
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

                    b.Property<bool?>("SuspendStatusCode")
                        .HasColumnType("bit");

                    b.HasKey("SuspendPeriodActionCode");

                    b.HasIndex("FinancialYearCode");

                    b.ToTable("FinancialYearsSuspendPeriods", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.FollowList", b =>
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

            modelBuilder.Entity("DAL.ERP.Entities.GL.GeneralPreparation", b =>
                {
                    b.Property<int>("GeneralPreparationCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("GeneralPreparationCode"));

                    b.Property<int>("AppModuleCode")
                        .HasColumnType("int");

                    b.Property<int?>("JournalTypeCode")
                        .HasColumnType("int");

                    b.HasKey("GeneralPreparationCode");

                    b.HasIndex("JournalTypeCode");

                    b.ToTable("GeneralPreparations", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.JournalFooter", b =>
                {
                    b.Property<int>("JournalFooterCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("JournalFooterCode"));

                    b.Property<int?>("AccountsChartCategoryCode")
                        .HasColumnType("int");

                    b.Property<int>("AccountsChartCode")
                        .HasColumnType("int");

                    b.Property<string>("ActualNumber")
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.Property<int?>("BankAccountCode")
                        .HasColumnType("int");

                    b.Property<int?>("CostCenterChartCode1")
                        .HasColumnType("int");

                    b.Property<int?>("CostCenterChartCode2")
                        .HasColumnType("int");

                    b.Property<int?>("CostCenterChartCode3")
                        .HasColumnType("int");

                    b.Property<double?>("Credit")
                        .HasColumnType("float");

                    b.Property<byte>("CurrencyCode")
                        .HasColumnType("tinyint");

                    b.Property<int?>("CustomerCode")
                        .HasColumnType("int");

                    b.Property<double?>("Debit")
                        .HasColumnType("float");

                    b.Property<int?>("EmployeeCode")
                        .HasColumnType("int");

                    b.Property<double?>("EqCredit")
                        .HasColumnType("float");

                    b.Property<double?>("EqDebit")
                        .HasColumnType("float");

                    b.Property<double>("ExchangeRate")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValue(1.0);

                    b.Property<int?>("ExpenseCode")
                        .HasColumnType("int");

                    b.Property<int?>("FixedAssetCode")
                        .HasColumnType("int");

                    b.Property<int?>("ItemCardCode")
                        .HasColumnType("int");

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

                    b.Property<int?>("SafeCode")
                        .HasColumnType("int");

                    b.Property<int?>("SupplierCode")
                        .HasColumnType("int");

                    b.HasKey("JournalFooterCode");

                    b.HasIndex("AccountsChartCode");

                    b.HasIndex("CostCenterChartCode1");

                    b.HasIndex("CostCenterChartCode2");

                    b.HasIndex("CostCenterChartCode3");

                    b.HasIndex("CurrencyCode");

                    b.HasIndex("JournalHeaderCode");

                    b.ToTable("JournalFooters", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.JournalHeader", b =>
                {
                    b.Property<int>("JournalHeaderCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("JournalHeaderCode"));

                    b.Property<string>("ActualNumber")
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.Property<DateTime?>("CanceledDate")
                        .HasColumnType("datetime");

                    b.Property<double>("EqTotalCredit")
                        .HasColumnType("float");

                    b.Property<double>("EqTotalDebit")
                        .HasColumnType("float");

                    b.Property<int>("FinancialBranchCode")
                        .HasColumnType("int");

                    b.Property<int?>("FinancialYearCode")
                        .HasColumnType("int");

                    b.Property<string>("JournalArabicDescription")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<DateTime>("JournalDate")
                        .HasColumnType("datetime");

                    b.Property<string>("JournalDescription")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<int>("JournalHeaderSerial")
                        .HasColumnType("int");

                    b.Property<int>("JournalStatus")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasDefaultValue(0);

                    b.Property<int>("JournalTypeCode")
                        .HasColumnType("int");

                    b.Property<int>("JournalTypeFinancialBranchSerial")
                        .HasColumnType("int");

                    b.Property<DateTime?>("UnCanceledDate")
                        .HasColumnType("datetime");

                    b.Property<int?>("YearMonth")
                        .HasColumnType("int");

                    b.HasKey("JournalHeaderCode");

                    b.HasIndex("FinancialBranchCode");

                    b.HasIndex("FinancialYearCode");

                    b.HasIndex("JournalTypeCode");

                    b.ToTable("JournalHeaders", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.JournalType", b =>
                {
                    b.Property<int>("JournalTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("JournalTypeCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<bool>("IsPredefined")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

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

            modelBuilder.Entity("DAL.ERP.Entities.GL.OpeningBalance", b =>
                {
                    b.Property<int>("OpeningBalanceCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("OpeningBalanceCode"));

                    b.Property<int>("AccountsChartCategoryCode")
                        .HasColumnType("int");

                    b.Property<int>("AccountsChartCode")
                        .HasColumnType("int");

                    b.Property<string>("DescriptionAr")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("DescriptionEn")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<int>("FinancialBranchCode")
                        .HasColumnType("int");

                    b.Property<int>("FinancialYearCode")
                        .HasColumnType("int");

                    b.Property<int>("JournalTypeCode")
                        .HasColumnType("int");

                    b.Property<DateTime>("OpeningBalanceDate")
                        .HasColumnType("datetime");

                    b.Property<int>("OpeningBalanceSerial")
                        .HasColumnType("int");

                    b.HasKey("OpeningBalanceCode");

                    b.HasIndex("AccountsChartCode");

                    b.HasIndex("FinancialBranchCode");

                    b.HasIndex("FinancialYearCode");

                    b.HasIndex("JournalTypeCode");

                    b.ToTable("OpeningBalances", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.OpeningBalancesDetail", b =>
                {
                    b.Property<int>("OpeningBalancesDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("OpeningBalancesDetailCode"));

                    b.Property<int>("AccountsChartCategoryDataCode")
                        .HasColumnType("int");

                    b.Property<int?>("CostCenterChartCode")
                        .HasColumnType("int");

                    b.Property<double?>("Credit")
                        .HasColumnType("float");

                    b.Property<double?>("Debit")
                        .HasColumnType("float");

                    b.Property<string>("DescriptionAr")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("DescriptionEn")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<int>("OpeningBalanceCode")
                        .HasColumnType("int");

                    b.HasKey("OpeningBalancesDetailCode");

                    b.HasIndex("CostCenterChartCode");

                    b.HasIndex("OpeningBalanceCode");

                    b.ToTable("OpeningBalancesDetails", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.OpeningBalancesJournalHeader", b =>
                {
                    b.Property<int>("OpeningBalancesJournalHeaderCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("OpeningBalancesJournalHeaderCode"));

                    b.Property<int>("JournalHeaderCode")
                        .HasColumnType("int");

                    b.Property<int>("OpeningBalanceCode")
                        .HasColumnType("int");

                    b.HasKey("OpeningBalancesJournalHeaderCode");

                    b.HasIndex("JournalHeaderCode");

                    b.HasIndex("OpeningBalanceCode");

                    b.ToTable("OpeningBalancesJournalHeaders", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.Safe", b =>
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

                    b.Property<byte>("CurrencyCode")
                        .HasColumnType("tinyint");

                    b.Property<bool>("IsDefaultPurchases")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    b.Property<bool>("IsDefaultSales")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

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

                    b.HasIndex("CurrencyCode");

                    b.ToTable("Safes", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.TaxesType", b =>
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

                    b.Property<int>("EffectOnPurchasingInvoice")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasDefaultValue(0);

                    b.Property<int>("EffectOnSalesInvoice")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasDefaultValue(0);

                    b.Property<bool>("IsShownInPurchasingInvoice")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    b.Property<bool>("IsShownInSalesInvoice")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    b.Property<bool>("IsVisible")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(true);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<float>("TaxRate")
                        .HasColumnType("real");

                    b.HasKey("TaxesTypeCode");

                    b.HasIndex("AccountsChartCode");

                    b.ToTable("TaxesType", "Acc");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.BillMaterial", b =>
                {
                    b.Property<int>("BillMaterialCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("BillMaterialCode"));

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

                    b.Property<int>("SerialNo")
                        .HasMaxLength(100)
                        .HasColumnType("int");

                    b.HasKey("BillMaterialCode");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.HasIndex("RecipeCode");

                    b.ToTable("BillMaterial", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.BillMaterialItemContent", b =>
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

            modelBuilder.Entity("DAL.ERP.Entities.INV.FinancialBranch", b =>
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

                    b.ToTable("FinancialBranches", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.ItemCard", b =>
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

                    b.Property<int?>("PurchasesAccountsChartCode")
                        .HasColumnType("int");

                    b.Property<int?>("PurchasesReturnAccountsChartCode")
                        .HasColumnType("int");

                    b.Property<int?>("SalesAccountsChartCode")
                        .HasColumnType("int");

                    b.Property<int?>("SalesReturnAccountsChartCode")
                        .HasColumnType("int");

                    b.Property<bool>("ShowInRequest")
                        .HasColumnType("bit");

                    b.Property<double?>("SlackPeriod")
                        .HasColumnType("float");

                    b.Property<int>("SortNo")
                        .HasColumnType("int");

                    b.HasKey("ItemCardCode");

                    b.HasIndex("ItemCardSerial")
                        .IsUnique()
                        .HasFilter("[ItemCardSerial] IS NOT NULL");

                    b.HasIndex("ItemCategoryCode");

                    b.HasIndex("ItemGroupCode");

                    b.HasIndex("ItemTypeCode");

                    b.HasIndex("NatureItemCode");

                    b.HasIndex("PurchasesAccountsChartCode");

                    b.HasIndex("PurchasesReturnAccountsChartCode");

                    b.HasIndex("SalesAccountsChartCode");

                    b.HasIndex("SalesReturnAccountsChartCode");

                    b.ToTable("ItemCard", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.ItemCardAlternative", b =>
                {
                    b.Property<int>("ItemCardAlternativeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ItemCardAlternativeCode"));

                    b.Property<int>("AlternativeItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.HasKey("ItemCardAlternativeCode");

                    b.HasIndex("ItemCardCode");

                    b.ToTable("ItemCardAlternative", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.ItemCardUnit", b =>
                {
                    b.Property<int>("ItemCardUnitCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ItemCardUnitCode"));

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

            modelBuilder.Entity("DAL.ERP.Entities.INV.ItemCardUnitBarCode", b =>
                {
                    b.Property<int>("ItemCardUnitBarCodeId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ItemCardUnitBarCodeId"));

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

            modelBuilder.Entity("DAL.ERP.Entities.INV.ItemCategory", b =>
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

            modelBuilder.Entity("DAL.ERP.Entities.INV.ItemGroup", b =>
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

                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    b.HasKey("ItemGroupCode");

                    b.ToTable("ItemGroup", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.ItemType", b =>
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

            modelBuilder.Entity("DAL.ERP.Entities.INV.ItemUnit", b =>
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

            modelBuilder.Entity("DAL.ERP.Entities.INV.NatureItem", b =>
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

            modelBuilder.Entity("DAL.ERP.Entities.INV.Recipe", b =>
                {
                    b.Property<int>("RecipeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("RecipeCode"));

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

            modelBuilder.Entity("DAL.ERP.Entities.INV.StocktakingDetail", b =>
                {
                    b.Property<int>("StocktakingDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("StocktakingDetailCode"));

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

            modelBuilder.Entity("DAL.ERP.Entities.INV.StocktakingMaster", b =>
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

            modelBuilder.Entity("DAL.ERP.Entities.INV.Store", b =>
                {
                    b.Property<int>("StoreCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("StoreCode"));

                    b.Property<int?>("AccountsChartCode")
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

                    b.Property<int?>("CostCenterChartCode")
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

                    b.HasIndex("AccountsChartCode");

                    b.HasIndex("CostCenterChartCode");

                    b.HasIndex("FinancialBranchCode");

                    b.HasIndex("StoreSerial")
                        .IsUnique()
                        .HasFilter("[StoreSerial] IS NOT NULL");

                    b.ToTable("Store", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.StoreItemWeightedAverageCost", b =>
                {
                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("StoreCode")
                        .HasColumnType("int");

                    b.Property<DateTime>("TransactionDate")
                        .HasColumnType("datetime2");

                    b.Property<double>("WeightedAverageCost")
                        .HasColumnType("float");

                    b.HasKey("ItemCardCode", "StoreCode", "TransactionDate");

                    b.HasIndex("StoreCode");

                    b.ToTable("StoreItemWeightedAverageCost", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.StoreTransaction", b =>
                {
                    b.Property<int>("StoreTransactionDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("StoreTransactionDetailCode"));

                    b.Property<int?>("AccountsChartCode")
                        .HasColumnType("int");

                    b.Property<int?>("CostCenterChartCode")
                        .HasColumnType("int");

                    b.Property<int?>("CustomerCode")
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

                    b.ToTable("StoreTransactions", null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });

                    b.ToView("StoreTransactions", "INV");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.StoreTransactionDetail", b =>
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

            modelBuilder.Entity("DAL.ERP.Entities.INV.StoreTransactionMaster", b =>
                {
                    b.Property<int>("StoreTransactionMasterCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("StoreTransactionMasterCode"));

                    b.Property<int?>("AccountsChartCode")
                        .HasColumnType("int");

                    b.Property<int?>("CostCenterChartCode")
                        .HasColumnType("int");

                    b.Property<int?>("CustomerCode")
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

                    b.Property<int?>("PurchasesInvoiceCode")
                        .HasColumnType("int");

                    b.Property<int?>("PurchasesOrderCode")
                        .HasColumnType("int");

                    b.Property<int?>("SalesInvoiceCode")
                        .HasColumnType("int");

                    b.Property<int?>("SalesOrderCode")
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

                    b.HasIndex("AccountsChartCode");

                    b.HasIndex("CostCenterChartCode");

                    b.HasIndex("CustomerCode");

                    b.HasIndex("PurchasesInvoiceCode");

                    b.HasIndex("PurchasesOrderCode");

                    b.HasIndex("SalesInvoiceCode");

                    b.HasIndex("SalesOrderCode");

                    b.HasIndex("StocktakingMasterCode");

                    b.HasIndex("SupplierCode");

                    b.HasIndex("TransactionStoreCode");

                    b.HasIndex("TransactionTypeCode");

                    b.ToTable("StoreTransactionMaster", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.StoreUserPrivilege", b =>
                {
                    b.Property<int>("StoreUserPrivilegeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("StoreUserPrivilegeCode"));

                    b.Property<int>("SecurityUserCode")
                        .HasColumnType("int");

                    b.Property<int>("StoreCode")
                        .HasColumnType("int");

                    b.HasKey("StoreUserPrivilegeCode");

                    b.HasIndex("StoreCode");

                    b.ToTable("StoreUserPrivilege", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.SyncJournal", b =>
                {
                    b.Property<int>("SyncJournalCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SyncJournalCode"));

                    b.Property<int?>("AccountsChartCode")
                        .HasColumnType("int");

                    b.Property<decimal?>("Amount")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("CostCenterChartCode")
                        .HasColumnType("int");

                    b.Property<int?>("FinancialBranchCode")
                        .HasColumnType("int");

                    b.Property<byte?>("IndicatorType")
                        .HasColumnType("tinyint");

                    b.Property<bool>("IsSynced")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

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

                    b.HasIndex("AccountsChartCode");

                    b.HasIndex("CostCenterChartCode");

                    b.HasIndex("StoreTransactionMasterCode");

                    b.ToTable("SyncJournals", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.TransactionType", b =>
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

                    b.Property<byte>("IndicatorType")
                        .HasColumnType("tinyint");

                    b.Property<bool>("IsAllowToRepeatItemCard")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    b.Property<bool>("IsMakeJournalEntry")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    b.Property<bool>("IsNeedApprove")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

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

            modelBuilder.Entity("DAL.ERP.Entities.INV.TransactionTypeUserPrivilege", b =>
                {
                    b.Property<int>("TransactionTypeUserPrivilegeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("TransactionTypeUserPrivilegeCode"));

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

            modelBuilder.Entity("DAL.ERP.Entities.PUR.EInvoiceSetting", b =>
                {
                    b.Property<int>("EInvoiceSettingCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("EInvoiceSettingCode"));

                    b.Property<string>("Client_Id")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("Client_Secret")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("RegistrationNumber")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.HasKey("EInvoiceSettingCode");

                    b.ToTable("eInvoiceSettings", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PaymentTerm", b =>
                {
                    b.Property<int>("PaymentTermCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PaymentTermCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("DescriptionAr")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("DescriptionEn")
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

                    b.HasKey("PaymentTermCode");

                    b.ToTable("PaymentTerms", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesCost", b =>
                {
                    b.Property<int>("PurchasesCostCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PurchasesCostCode"));

                    b.Property<int>("AccountsChartCode")
                        .HasColumnType("int");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("DescriptionAr")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("DescriptionEn")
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

                    b.HasKey("PurchasesCostCode");

                    b.HasIndex("AccountsChartCode");

                    b.ToTable("PurchasesCosts", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesInvoice", b =>
                {
                    b.Property<int>("PurchasesInvoiceCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PurchasesInvoiceCode"));

                    b.Property<int>("CostCenterChartCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasDefaultValue(1);

                    b.Property<byte>("CurrencyCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValue((byte)0);

                    b.Property<string>("DescriptionAr")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("DescriptionEn")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<decimal>("ExchangeRate")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("decimal(18,4)")
                        .HasDefaultValue(1m);

                    b.Property<decimal>("InvoiceDiscountRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<decimal>("InvoiceDiscountValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("InvoiceItemsDiscountValue")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("decimal(18,4)")
                        .HasDefaultValue(0m);

                    b.Property<decimal>("NetPrice")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("PaidAmount")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("decimal(18,4)")
                        .HasDefaultValue(0m);

                    b.Property<int>("PaymentTermCode")
                        .HasColumnType("int");

                    b.Property<DateTime>("PurchasesInvoiceDate")
                        .HasColumnType("date");

                    b.Property<int>("PurchasesInvoiceSerial")
                        .HasColumnType("int");

                    b.Property<int?>("PurchasesOrderCode")
                        .HasColumnType("int");

                    b.Property<byte>("Status")
                        .HasColumnType("tinyint");

                    b.Property<int>("StatusBy")
                        .HasColumnType("int");

                    b.Property<DateTime>("StatusDate")
                        .HasColumnType("datetime");

                    b.Property<int>("SupplierCode")
                        .HasColumnType("int");

                    b.Property<int>("Tax1TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax1TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax2TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax2TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax3TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax3TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax4TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax4TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax5TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax5TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("TotalAdditionalCosts")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("TotalPrice")
                        .HasColumnType("decimal(18,4)");

                    b.HasKey("PurchasesInvoiceCode");

                    b.HasIndex("CostCenterChartCode");

                    b.HasIndex("CurrencyCode");

                    b.HasIndex("PaymentTermCode");

                    b.HasIndex("PurchasesOrderCode");

                    b.HasIndex("SupplierCode");

                    b.HasIndex("Tax1TypeCode");

                    b.HasIndex("Tax2TypeCode");

                    b.HasIndex("Tax3TypeCode");

                    b.HasIndex("Tax4TypeCode");

                    b.HasIndex("Tax5TypeCode");

                    b.ToTable("PurchasesInvoices", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesInvoiceDetail", b =>
                {
                    b.Property<int>("PurchasesInvoiceDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PurchasesInvoiceDetailCode"));

                    b.Property<decimal>("AdditionalCosts")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int>("CostCenterChartCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Count")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("DiscountRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    b.Property<string>("Notes")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<int>("PurchasesInvoiceCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Quantity")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("QuantityDiscountValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("QuantityPrice")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int>("StoreCode")
                        .HasColumnType("int");

                    b.Property<int>("Tax1TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax1TypeRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<decimal>("Tax1TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax2TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax2TypeRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<decimal>("Tax2TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax3TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax3TypeRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<decimal>("Tax3TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax4TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax4TypeRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<decimal>("Tax4TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax5TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax5TypeRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<decimal>("Tax5TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("TotalPrice")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("UnitDiscountValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("UnitPrice")
                        .HasColumnType("decimal(18,4)");

                    b.HasKey("PurchasesInvoiceDetailCode");

                    b.HasIndex("CostCenterChartCode");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.HasIndex("PurchasesInvoiceCode");

                    b.HasIndex("StoreCode");

                    b.HasIndex("Tax1TypeCode");

                    b.HasIndex("Tax2TypeCode");

                    b.HasIndex("Tax3TypeCode");

                    b.HasIndex("Tax4TypeCode");

                    b.HasIndex("Tax5TypeCode");

                    b.ToTable("PurchasesInvoiceDetails", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesInvoiceJournalHeader", b =>
                {
                    b.Property<int>("PurchasesInvoiceJournalHeaderCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PurchasesInvoiceJournalHeaderCode"));

                    b.Property<int>("JournalHeaderCode")
                        .HasColumnType("int");

                    b.Property<DateTime>("PostingDate")
                        .HasColumnType("datetime2");

                    b.Property<int>("PurchasesInvoiceCode")
                        .HasColumnType("int");

                    b.HasKey("PurchasesInvoiceJournalHeaderCode");

                    b.HasIndex("JournalHeaderCode");

                    b.HasIndex("PurchasesInvoiceCode");

                    b.ToTable("PurchasesInvoiceJournalHeaders", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesInvoicePurchasesCost", b =>
                {
                    b.Property<int>("PurchasesInvoicePurchasesCostCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PurchasesInvoicePurchasesCostCode"));

                    b.Property<decimal>("Amount")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int>("PurchasesCostCode")
                        .HasColumnType("int");

                    b.Property<int>("PurchasesInvoiceCode")
                        .HasColumnType("int");

                    b.HasKey("PurchasesInvoicePurchasesCostCode");

                    b.HasIndex("PurchasesCostCode");

                    b.HasIndex("PurchasesInvoiceCode");

                    b.ToTable("PurchasesInvoicePurchasesCosts", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesInvoiceReturn", b =>
                {
                    b.Property<int>("PurchasesInvoiceReturnCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PurchasesInvoiceReturnCode"));

                    b.Property<byte>("CurrencyCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValue((byte)0);

                    b.Property<string>("DescriptionAr")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("DescriptionEn")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<decimal>("ExchangeRate")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("decimal(18,4)")
                        .HasDefaultValue(1.0000m);

                    b.Property<decimal>("InvoiceDiscountRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<decimal>("InvoiceDiscountValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("NetPrice")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("PaidAmount")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("decimal(18,4)")
                        .HasDefaultValue(0m);

                    b.Property<int>("PurchasesInvoiceCode")
                        .HasColumnType("int");

                    b.Property<DateTime>("PurchasesInvoiceReturnDate")
                        .HasColumnType("date");

                    b.Property<int>("PurchasesInvoiceReturnSerial")
                        .HasColumnType("int");

                    b.Property<byte>("Status")
                        .HasColumnType("tinyint");

                    b.Property<int>("StatusBy")
                        .HasColumnType("int");

                    b.Property<DateTime>("StatusDate")
                        .HasColumnType("datetime");

                    b.Property<int>("Tax1TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax1TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax2TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax2TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax3TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax3TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax4TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax4TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax5TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax5TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("TotalPrice")
                        .HasColumnType("decimal(18,4)");

                    b.HasKey("PurchasesInvoiceReturnCode");

                    b.HasIndex("CurrencyCode");

                    b.HasIndex("PurchasesInvoiceCode");

                    b.HasIndex("Tax1TypeCode");

                    b.HasIndex("Tax2TypeCode");

                    b.HasIndex("Tax3TypeCode");

                    b.HasIndex("Tax4TypeCode");

                    b.HasIndex("Tax5TypeCode");

                    b.ToTable("PurchasesInvoiceReturns", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesInvoiceReturnDetail", b =>
                {
                    b.Property<int>("PurchasesInvoiceReturnDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PurchasesInvoiceReturnDetailCode"));

                    b.Property<int>("CostCenterChartCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Count")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("DiscountRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    b.Property<string>("Notes")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<int>("PurchasesInvoiceReturnCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Quantity")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("QuantityDiscountValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("QuantityPrice")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int>("StoreCode")
                        .HasColumnType("int");

                    b.Property<int>("Tax1TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax1TypeRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<decimal>("Tax1TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax2TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax2TypeRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<decimal>("Tax2TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax3TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax3TypeRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<decimal>("Tax3TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax4TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax4TypeRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<decimal>("Tax4TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax5TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax5TypeRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<decimal>("Tax5TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("TotalPrice")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("UnitDiscountValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("UnitPrice")
                        .HasColumnType("decimal(18,4)");

                    b.HasKey("PurchasesInvoiceReturnDetailCode");

                    b.HasIndex("CostCenterChartCode");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.HasIndex("PurchasesInvoiceReturnCode");

                    b.HasIndex("StoreCode");

                    b.HasIndex("Tax1TypeCode");

                    b.HasIndex("Tax2TypeCode");

                    b.HasIndex("Tax3TypeCode");

                    b.HasIndex("Tax4TypeCode");

                    b.HasIndex("Tax5TypeCode");

                    b.ToTable("PurchasesInvoiceReturnDetails", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesInvoiceReturnJournalHeader", b =>
                {
                    b.Property<int>("PurchasesInvoiceReturnJournalHeaderCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PurchasesInvoiceReturnJournalHeaderCode"));

                    b.Property<int>("JournalHeaderCode")
                        .HasColumnType("int");

                    b.Property<DateTime>("PostingDate")
                        .HasColumnType("datetime2");

                    b.Property<int>("PurchasesInvoiceReturnCode")
                        .HasColumnType("int");

                    b.HasKey("PurchasesInvoiceReturnJournalHeaderCode");

                    b.HasIndex("JournalHeaderCode");

                    b.HasIndex("PurchasesInvoiceReturnCode");

                    b.ToTable("PurchasesInvoiceReturnJournalHeaders", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesOrder", b =>
                {
                    b.Property<int>("PurchasesOrderCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PurchasesOrderCode"));

                    b.Property<int?>("ConslidatedPurchasesRequestCode")
                        .HasColumnType("int");

                    b.Property<byte>("CurrencyCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValue((byte)0);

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

                    b.HasIndex("CurrencyCode");

                    b.HasIndex("SupplierCode");

                    b.ToTable("PurchasesOrders", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesOrderDetail", b =>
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

                    b.Property<decimal>("Quantity")
                        .HasColumnType("decimal(18,4)");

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
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("UnitPrice")
                        .HasColumnType("decimal(18,4)");

                    b.HasKey("PurchasesOrderDetailCode");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.HasIndex("PurchasesOrderCode");

                    b.ToTable("PurchasesOrderDetails", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesQuotation", b =>
                {
                    b.Property<int>("PurchasesQuotationCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PurchasesQuotationCode"));

                    b.Property<int>("ConslidatedPurchasesRequestCode")
                        .HasColumnType("int");

                    b.Property<string>("Notes")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("PaymentTermCode")
                        .HasColumnType("int");

                    b.Property<DateTime>("PurchasesQuotationDate")
                        .HasColumnType("date");

                    b.Property<DateTime>("ShipmentDate")
                        .HasColumnType("date");

                    b.Property<int>("SupplierCode")
                        .HasColumnType("int");

                    b.HasKey("PurchasesQuotationCode");

                    b.HasIndex("PaymentTermCode");

                    b.HasIndex("SupplierCode");

                    b.ToTable("PurchasesQuotations", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesQuotationCompareType", b =>
                {
                    b.Property<int>("PurchasesQuotationCompareTypeCode")
                        .HasColumnType("int");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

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

                    b.HasKey("PurchasesQuotationCompareTypeCode");

                    b.ToTable("PurchasesQuotationCompareTypes", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesQuotationDetail", b =>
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
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("TotalPrice")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("UnitPrice")
                        .HasColumnType("decimal(18,4)");

                    b.HasKey("PurchasesQuotationDetailCode");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.HasIndex("PurchasesQuotationCode");

                    b.ToTable("PurchasesQuotationDetails", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesSetting", b =>
                {
                    b.Property<int>("PurchasesSettingCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PurchasesSettingCode"));

                    b.Property<int?>("FinancialBranchCode")
                        .HasColumnType("int");

                    b.Property<int?>("InvoiceDiscountAccountsChartCode")
                        .HasColumnType("int");

                    b.Property<bool>("IsReceiptPermissionBeforeInvoice")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    b.Property<int>("TaxColumnsCountInPurchasesInvoice")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasDefaultValue(3);

                    b.HasKey("PurchasesSettingCode");

                    b.HasIndex("FinancialBranchCode")
                        .IsUnique()
                        .HasFilter("[FinancialBranchCode] IS NOT NULL");

                    b.HasIndex("InvoiceDiscountAccountsChartCode")
                        .IsUnique()
                        .HasFilter("[InvoiceDiscountAccountsChartCode] IS NOT NULL");

                    b.ToTable("PurchasesSettings", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.Person", b =>
                {
                    b.Property<int>("PersonCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PersonCode"));

                    b.Property<int?>("AccountsChartCode")
                        .HasColumnType("int");

                    b.Property<int?>("AdvancePaymentsAccountChartCode")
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

                    b.Property<int>("PersonGroupCode")
                        .HasColumnType("int");

                    b.Property<string>("PersonSerial")
                        .HasColumnType("nvarchar(450)");

                    b.Property<int>("RowType")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasDefaultValueSql("1");

                    b.Property<string>("TaxFileNo")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("TaxIdNo")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("PersonCode");

                    b.HasIndex("AccountsChartCode");

                    b.HasIndex("AdvancePaymentsAccountChartCode");

                    b.HasIndex("PersonGroupCode");

                    b.HasIndex("PersonSerial");

                    b.ToTable("Persons", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PersonContactData", b =>
                {
                    b.Property<int>("PersonContactDataCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PersonContactDataCode"));

                    b.Property<string>("Email")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("Fax")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<int>("PersonCode")
                        .HasColumnType("int");

                    b.Property<string>("Phone1")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("Phone2")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("Position")
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.Property<string>("ResponsiblePersonName")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.HasKey("PersonContactDataCode");

                    b.HasIndex("PersonCode");

                    b.ToTable("PersonContactData", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PersonGroup", b =>
                {
                    b.Property<int>("PersonGroupCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PersonGroupCode"));

                    b.Property<int?>("AccountsChartCode")
                        .HasColumnType("int");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<int>("RowType")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasDefaultValueSql("1");

                    b.HasKey("PersonGroupCode");

                    b.HasIndex("AccountsChartCode");

                    b.ToTable("PersonGroups", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.DiscountType", b =>
                {
                    b.Property<int>("DiscountTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("DiscountTypeCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("DescriptionAr")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("DescriptionEn")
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

                    b.Property<decimal>("Rate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<int>("SerialNo")
                        .HasColumnType("int");

                    b.Property<decimal>("Value")
                        .HasColumnType("decimal(18,4)");

                    b.HasKey("DiscountTypeCode");

                    b.HasIndex("SerialNo")
                        .IsUnique();

                    b.ToTable("DiscountTypes", "Sal");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.PriceList", b =>
                {
                    b.Property<int>("PriceListCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PriceListCode"));

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("DescriptionAr")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("DescriptionEn")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<bool>("IsActive")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(true);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("PriceListCode");

                    b.ToTable("PriceLists", "Sal");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.PriceListDetail", b =>
                {
                    b.Property<int>("PriceListDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PriceListDetailCode"));

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Price")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int>("PriceListCode")
                        .HasColumnType("int");

                    b.HasKey("PriceListDetailCode");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.HasIndex("PriceListCode");

                    b.ToTable("PriceListDetails", "Sal");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesInvoice", b =>
                {
                    b.Property<int>("SalesInvoiceCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SalesInvoiceCode"));

                    b.Property<int>("CostCenterChartCode")
                        .HasColumnType("int");

                    b.Property<byte>("CurrencyCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValue((byte)0);

                    b.Property<int>("CustomerCode")
                        .HasColumnType("int");

                    b.Property<string>("DescriptionAr")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("DescriptionEn")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<decimal>("ExchangeRate")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("decimal(18,4)")
                        .HasDefaultValue(1m);

                    b.Property<decimal>("InvoiceDiscountRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<decimal>("InvoiceDiscountValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("InvoiceItemsDiscountValue")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("decimal(18,4)")
                        .HasDefaultValue(0m);

                    b.Property<decimal>("NetPrice")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("PaidAmount")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("decimal(18,4)")
                        .HasDefaultValue(0m);

                    b.Property<int>("PaymentTermCode")
                        .HasColumnType("int");

                    b.Property<int?>("PriceListCode")
                        .HasColumnType("int");

                    b.Property<DateTime>("SalesInvoiceDate")
                        .HasColumnType("date");

                    b.Property<int>("SalesInvoiceSerial")
                        .HasColumnType("int");

                    b.Property<int?>("SalesOrderCode")
                        .HasColumnType("int");

                    b.Property<byte>("Status")
                        .HasColumnType("tinyint");

                    b.Property<int>("StatusBy")
                        .HasColumnType("int");

                    b.Property<DateTime>("StatusDate")
                        .HasColumnType("datetime");

                    b.Property<int>("Tax1TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax1TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax2TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax2TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax3TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax3TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax4TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax4TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax5TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax5TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("TotalPrice")
                        .HasColumnType("decimal(18,4)");

                    b.HasKey("SalesInvoiceCode");

                    b.HasIndex("CostCenterChartCode");

                    b.HasIndex("CurrencyCode");

                    b.HasIndex("CustomerCode");

                    b.HasIndex("PaymentTermCode");

                    b.HasIndex("PriceListCode");

                    b.HasIndex("SalesOrderCode");

                    b.HasIndex("Tax1TypeCode");

                    b.HasIndex("Tax2TypeCode");

                    b.HasIndex("Tax3TypeCode");

                    b.HasIndex("Tax4TypeCode");

                    b.HasIndex("Tax5TypeCode");

                    b.ToTable("SalesInvoices", "Sal");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesInvoiceDetail", b =>
                {
                    b.Property<int>("SalesInvoiceDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SalesInvoiceDetailCode"));

                    b.Property<int>("CostCenterChartCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Count")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("DiscountRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<int?>("DiscountTypeCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    b.Property<string>("Notes")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<decimal>("Quantity")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("QuantityDiscountValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("QuantityPrice")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int>("SalesInvoiceCode")
                        .HasColumnType("int");

                    b.Property<int>("StoreCode")
                        .HasColumnType("int");

                    b.Property<int>("Tax1TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax1TypeRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<decimal>("Tax1TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax2TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax2TypeRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<decimal>("Tax2TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax3TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax3TypeRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<decimal>("Tax3TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax4TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax4TypeRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<decimal>("Tax4TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax5TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax5TypeRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<decimal>("Tax5TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("TotalPrice")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("UnitDiscountValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("UnitPrice")
                        .HasColumnType("decimal(18,4)");

                    b.HasKey("SalesInvoiceDetailCode");

                    b.HasIndex("CostCenterChartCode");

                    b.HasIndex("DiscountTypeCode");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.HasIndex("SalesInvoiceCode");

                    b.HasIndex("StoreCode");

                    b.HasIndex("Tax1TypeCode");

                    b.HasIndex("Tax2TypeCode");

                    b.HasIndex("Tax3TypeCode");

                    b.HasIndex("Tax4TypeCode");

                    b.HasIndex("Tax5TypeCode");

                    b.ToTable("SalesInvoiceDetails", "Sal");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesInvoiceJournalHeader", b =>
                {
                    b.Property<int>("SalesInvoiceJournalHeaderCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SalesInvoiceJournalHeaderCode"));

                    b.Property<int>("JournalHeaderCode")
                        .HasColumnType("int");

                    b.Property<DateTime>("PostingDate")
                        .HasColumnType("datetime2");

                    b.Property<int>("SalesInvoiceCode")
                        .HasColumnType("int");

                    b.HasKey("SalesInvoiceJournalHeaderCode");

                    b.HasIndex("JournalHeaderCode");

                    b.HasIndex("SalesInvoiceCode");

                    b.ToTable("SalesInvoiceJournalHeaders", "Sal");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesInvoiceReturn", b =>
                {
                    b.Property<int>("SalesInvoiceReturnCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SalesInvoiceReturnCode"));

                    b.Property<byte>("CurrencyCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValue((byte)0);

                    b.Property<string>("DescriptionAr")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("DescriptionEn")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<decimal>("ExchangeRate")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("decimal(18,4)")
                        .HasDefaultValue(1m);

                    b.Property<decimal>("InvoiceDiscountRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<decimal>("InvoiceDiscountValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("NetPrice")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("PaidAmount")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("decimal(18,4)")
                        .HasDefaultValue(0m);

                    b.Property<int>("SalesInvoiceCode")
                        .HasColumnType("int");

                    b.Property<DateTime>("SalesInvoiceReturnDate")
                        .HasColumnType("date");

                    b.Property<int>("SalesInvoiceReturnSerial")
                        .HasColumnType("int");

                    b.Property<byte>("Status")
                        .HasColumnType("tinyint");

                    b.Property<int>("StatusBy")
                        .HasColumnType("int");

                    b.Property<DateTime>("StatusDate")
                        .HasColumnType("datetime");

                    b.Property<int>("Tax1TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax1TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax2TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax2TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax3TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax3TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax4TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax4TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax5TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax5TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("TotalPrice")
                        .HasColumnType("decimal(18,4)");

                    b.HasKey("SalesInvoiceReturnCode");

                    b.HasIndex("CurrencyCode");

                    b.HasIndex("SalesInvoiceCode");

                    b.HasIndex("Tax1TypeCode");

                    b.HasIndex("Tax2TypeCode");

                    b.HasIndex("Tax3TypeCode");

                    b.HasIndex("Tax4TypeCode");

                    b.HasIndex("Tax5TypeCode");

                    b.ToTable("SalesInvoiceReturns", "Sal");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesInvoiceReturnDetail", b =>
                {
                    b.Property<int>("SalesInvoiceReturnDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SalesInvoiceReturnDetailCode"));

                    b.Property<int>("CostCenterChartCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Count")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    b.Property<string>("Notes")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<decimal>("Quantity")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("QuantityDiscountValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("QuantityPrice")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int>("SalesInvoiceReturnCode")
                        .HasColumnType("int");

                    b.Property<int>("StoreCode")
                        .HasColumnType("int");

                    b.Property<int>("Tax1TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax1TypeRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<decimal>("Tax1TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax2TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax2TypeRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<decimal>("Tax2TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax3TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax3TypeRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<decimal>("Tax3TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax4TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax4TypeRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<decimal>("Tax4TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int?>("Tax5TypeCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Tax5TypeRate")
                        .HasColumnType("decimal(4,3)");

                    b.Property<decimal>("Tax5TypeValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("TotalPrice")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("UnitDiscountValue")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("UnitPrice")
                        .HasColumnType("decimal(18,4)");

                    b.HasKey("SalesInvoiceReturnDetailCode");

                    b.HasIndex("CostCenterChartCode");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.HasIndex("SalesInvoiceReturnCode");

                    b.HasIndex("StoreCode");

                    b.HasIndex("Tax1TypeCode");

                    b.HasIndex("Tax2TypeCode");

                    b.HasIndex("Tax3TypeCode");

                    b.HasIndex("Tax4TypeCode");

                    b.HasIndex("Tax5TypeCode");

                    b.ToTable("SalesInvoiceReturnDetails", "Sal");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesInvoiceReturnJournalHeader", b =>
                {
                    b.Property<int>("SalesInvoiceReturnJournalHeaderCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SalesInvoiceReturnJournalHeaderCode"));

                    b.Property<int>("JournalHeaderCode")
                        .HasColumnType("int");

                    b.Property<DateTime>("PostingDate")
                        .HasColumnType("datetime2");

                    b.Property<int>("SalesInvoiceReturnCode")
                        .HasColumnType("int");

                    b.HasKey("SalesInvoiceReturnJournalHeaderCode");

                    b.HasIndex("JournalHeaderCode");

                    b.HasIndex("SalesInvoiceReturnCode");

                    b.ToTable("SalesInvoiceReturnJournalHeaders", "Sal");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesOrder", b =>
                {
                    b.Property<int>("SalesOrderCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SalesOrderCode"));

                    b.Property<byte>("CurrencyCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValue((byte)0);

                    b.Property<int>("CustomerCode")
                        .HasColumnType("int");

                    b.Property<string>("Notes")
                        .HasMaxLength(1000)
                        .HasColumnType("nvarchar(1000)");

                    b.Property<int>("PaymentTermCode")
                        .HasColumnType("int");

                    b.Property<DateTime>("SalesOrderDate")
                        .HasColumnType("date");

                    b.Property<int>("SalesQuotationCode")
                        .HasColumnType("int");

                    b.HasKey("SalesOrderCode");

                    b.HasIndex("CurrencyCode");

                    b.HasIndex("CustomerCode");

                    b.HasIndex("PaymentTermCode");

                    b.HasIndex("SalesQuotationCode");

                    b.ToTable("SalesOrders", "Sal");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesOrderDetail", b =>
                {
                    b.Property<int>("SalesOrderDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SalesOrderDetailCode"));

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Quantity")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int>("SalesOrderCode")
                        .HasColumnType("int");

                    b.Property<decimal>("TotalPrice")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("UnitPrice")
                        .HasColumnType("decimal(18,4)");

                    b.HasKey("SalesOrderDetailCode");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.HasIndex("SalesOrderCode");

                    b.ToTable("SalesOrderDetails", "Sal");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesQuotation", b =>
                {
                    b.Property<int>("SalesQuotationCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SalesQuotationCode"));

                    b.Property<int>("CustomerCode")
                        .HasColumnType("int");

                    b.Property<string>("Notes")
                        .HasMaxLength(1000)
                        .HasColumnType("nvarchar(1000)");

                    b.Property<int>("PaymentTermCode")
                        .HasColumnType("int");

                    b.Property<int?>("PriceListCode")
                        .HasColumnType("int");

                    b.Property<DateTime>("SalesQuotationDate")
                        .HasColumnType("date");

                    b.Property<byte>("Status")
                        .HasColumnType("tinyint");

                    b.Property<int>("StatusBy")
                        .HasColumnType("int");

                    b.Property<DateTime>("StatusDate")
                        .HasColumnType("datetime");

                    b.HasKey("SalesQuotationCode");

                    b.HasIndex("CustomerCode");

                    b.HasIndex("PaymentTermCode");

                    b.HasIndex("PriceListCode");

                    b.ToTable("SalesQuotations", "Sal");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesQuotationDetail", b =>
                {
                    b.Property<int>("SalesQuotationDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SalesQuotationDetailCode"));

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    b.Property<decimal>("Quantity")
                        .HasColumnType("decimal(18,4)");

                    b.Property<int>("SalesQuotationCode")
                        .HasColumnType("int");

                    b.Property<decimal>("TotalPrice")
                        .HasColumnType("decimal(18,4)");

                    b.Property<decimal>("UnitPrice")
                        .HasColumnType("decimal(18,4)");

                    b.HasKey("SalesQuotationDetailCode");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.HasIndex("SalesQuotationCode");

                    b.ToTable("SalesQuotationDetails", "Sal");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesSetting", b =>
                {
                    b.Property<int>("SalesSettingCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SalesSettingCode"));

                    b.Property<int?>("FinancialBranchCode")
                        .HasColumnType("int");

                    b.Property<int?>("InvoiceDiscountAccountsChartCode")
                        .HasColumnType("int");

                    b.Property<bool>("IsDisbursementPermissionBeforeInvoice")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    b.Property<int>("TaxColumnsCountInSalesInvoice")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasDefaultValue(3);

                    b.HasKey("SalesSettingCode");

                    b.HasIndex("FinancialBranchCode")
                        .IsUnique()
                        .HasFilter("[FinancialBranchCode] IS NOT NULL");

                    b.HasIndex("InvoiceDiscountAccountsChartCode")
                        .IsUnique()
                        .HasFilter("[InvoiceDiscountAccountsChartCode] IS NOT NULL");

                    b.ToTable("SalesSettings", "Sal");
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

                    b.Property<int?>("ParentID")
                        .HasColumnType("int");

                    b.Property<int?>("Sequence")
                        .HasColumnType("int");

                    b.Property<bool>("ShowInPrivilegePage")
                        .HasColumnType("bit");

                    b.HasKey("SystemMenuCode");

                    b.ToTable("SystemMenu");
                });

            modelBuilder.Entity("DAL.ERP.Entities.Common.Currency", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<byte>("CurrencyCode")
                                .HasColumnType("tinyint");

                            b1.Property<int>("CreatedBy")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy")
                                .HasDefaultValueSql("1");

                            b1.Property<DateTime>("CreationDate")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate")
                                .HasDefaultValueSql("GETDATE()");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("CurrencyCode");

                            b1.ToTable("Currencies");

                            b1.WithOwner()
                                .HasForeignKey("CurrencyCode");
                        });

                    b.Navigation("Audit");
                });

            modelBuilder.Entity("DAL.ERP.Entities.Common.ExchangeRate", b =>
                {
                    b.HasOne("DAL.ERP.Entities.Common.Currency", "Currency")
                        .WithMany("ExchangeRates")
                        .HasForeignKey("CurrencyCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ExchangeRateId")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy")
                                .HasDefaultValueSql("1");

                            b1.Property<DateTime>("CreationDate")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate")
                                .HasDefaultValueSql("GETDATE()");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("ExchangeRateId");

                            b1.ToTable("ExchangeRate");

                            b1.WithOwner()
                                .HasForeignKey("ExchangeRateId");
                        });

                    b.Navigation("Audit");

                    b.Navigation("Currency");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.AccountChartTaxesType", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "AccountChartNavigation")
                        .WithMany("AccountChartTaxesTypeNavigation")
                        .HasForeignKey("AccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "TaxesTypeNavigation")
                        .WithMany("AccountChartTaxesTypeNavigation")
                        .HasForeignKey("TaxesTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("AccountChartNavigation");

                    b.Navigation("TaxesTypeNavigation");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.AccountsChart", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.AccountsChartLevel", "AccountsChartLevelNavigation")
                        .WithMany("AccountsChartsNavigation")
                        .HasForeignKey("AccountsChartLevelCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.CostCenterChart", "CostCenterChartNavigation")
                        .WithMany("AccountsChartNavigation")
                        .HasForeignKey("CostCenterChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.CostCenterStatus", "CostCenterStatusNavigation")
                        .WithMany("AccountsChartNavigation")
                        .HasForeignKey("CostCenterStatusCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.FollowList", "FollowListNavigation")
                        .WithMany("AccountsChartNavigation")
                        .HasForeignKey("FollowListCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "ParentNavigation")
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

            modelBuilder.Entity("DAL.ERP.Entities.GL.AccountsChartLevel", b =>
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

                    b.Navigation("Audit")
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.Bank", b =>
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

            modelBuilder.Entity("DAL.ERP.Entities.GL.BanksAccount", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "AccountsChartCodeNavigation")
                        .WithMany("AccountsChartCodes")
                        .HasForeignKey("AccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "AccountsChartCodePayableNavigation")
                        .WithMany("AccountsChartCodePayables")
                        .HasForeignKey("AccountsChartCodePayable")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "AccountsChartCodeReceivableNavigation")
                        .WithMany("AccountsChartCodeReceivables")
                        .HasForeignKey("AccountsChartCodeReceivable")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.Bank", "Bank")
                        .WithMany("BankAccounts")
                        .HasForeignKey("BankCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.Common.Currency", "Currency")
                        .WithMany("BankAccounts")
                        .HasForeignKey("CurrencyCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("AccountsChartCodeNavigation");

                    b.Navigation("AccountsChartCodePayableNavigation");

                    b.Navigation("AccountsChartCodeReceivableNavigation");

                    b.Navigation("Bank");

                    b.Navigation("Currency");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.CashTransaction", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "AccountsChartC")
                        .WithMany("CashTransactionsC")
                        .HasForeignKey("AccountsChartCodeC")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "AccountsChartD")
                        .WithMany("CashTransactionsD")
                        .HasForeignKey("AccountsChartCodeD")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.CashTransReason", "CashTransReason")
                        .WithMany("CashTransactions")
                        .HasForeignKey("CashTransReasonCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.CashTransactionType", "CashTransactionType")
                        .WithMany("CashTransactions")
                        .HasForeignKey("CashTransactionTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.Common.Currency", "Currency")
                        .WithMany("FromCashTransactions")
                        .HasForeignKey("CurrencyCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.ExpenseDue", "ExpenseDue")
                        .WithMany("CashTransactions")
                        .HasForeignKey("ExpenseDueCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.FinancialYear", "FinancialYear")
                        .WithMany("CashTransactions")
                        .HasForeignKey("FinancialYearCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.BanksAccount", "FromBanksAccount")
                        .WithMany("FromCashTransactions")
                        .HasForeignKey("FromBanksAccountCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.INV.FinancialBranch", "FromFinancialBranch")
                        .WithMany("FromCashTransactions")
                        .HasForeignKey("FromFinancialBranchCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.Safe", "FromSafe")
                        .WithMany("FromCashTransactions")
                        .HasForeignKey("FromSafeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.BanksAccount", "ToBanksAccount")
                        .WithMany("ToCashTransactions")
                        .HasForeignKey("ToBanksAccountCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.Common.Currency", "ToCurrency")
                        .WithMany("ToCashTransactions")
                        .HasForeignKey("ToCurrencyCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.INV.FinancialBranch", "ToFinancialBranch")
                        .WithMany("ToCashTransactions")
                        .HasForeignKey("ToFinancialBranchCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.Safe", "ToSafe")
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

                    b.Navigation("CashTransReason");

                    b.Navigation("CashTransactionType");

                    b.Navigation("Currency");

                    b.Navigation("ExpenseDue");

                    b.Navigation("FinancialYear");

                    b.Navigation("FromBanksAccount");

                    b.Navigation("FromFinancialBranch");

                    b.Navigation("FromSafe");

                    b.Navigation("ToBanksAccount");

                    b.Navigation("ToCurrency");

                    b.Navigation("ToFinancialBranch");

                    b.Navigation("ToSafe");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.CashTransactionExpense", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "AccountsChart")
                        .WithMany("CashTransactionExpenses")
                        .HasForeignKey("AccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.CashTransaction", "CashTransaction")
                        .WithMany("CashTransactionExpenses")
                        .HasForeignKey("CashTransactionCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.Expense", "Expense")
                        .WithMany("CashTransactionExpenses")
                        .HasForeignKey("ExpenseCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.ExpenseDueDetail", "ExpenseDueDetail")
                        .WithMany("CashTransactionExpenses")
                        .HasForeignKey("ExpenseDueDetailCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.ExpensesCategory", "ExpensesCategory")
                        .WithMany("CashTransactionExpenses")
                        .HasForeignKey("ExpensesCategoryCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "TaxesAccountsChart")
                        .WithMany("TaxCashTransactionExpenses")
                        .HasForeignKey("TaxesAccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "TaxesType")
                        .WithMany("CashTransactionExpenses")
                        .HasForeignKey("TaxesTypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.Navigation("AccountsChart");

                    b.Navigation("CashTransaction");

                    b.Navigation("Expense");

                    b.Navigation("ExpenseDueDetail");

                    b.Navigation("ExpensesCategory");

                    b.Navigation("TaxesAccountsChart");

                    b.Navigation("TaxesType");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.CashTransactionFooter", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "AccountsChart")
                        .WithMany("CashTransactionFooters")
                        .HasForeignKey("AccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.CashTransaction", "CashTransaction")
                        .WithMany("CashTransactionFooters")
                        .HasForeignKey("CashTransactionCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("AccountsChart");

                    b.Navigation("CashTransaction");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.CashTransactionInvoiceReturn", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.CashTransaction", "CashTransaction")
                        .WithMany("CashTransactionInvoiceReturns")
                        .HasForeignKey("CashTransactionCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.PUR.PurchasesInvoice", "PurchasesInvoice")
                        .WithMany("CashTransactionInvoiceReturns")
                        .HasForeignKey("PurchasesInvoiceCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.PUR.PurchasesInvoiceReturn", "PurchasesInvoiceReturn")
                        .WithMany("CashTransactionInvoiceReturns")
                        .HasForeignKey("PurchasesInvoiceReturnCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.SAL.SalesInvoice", "SalesInvoice")
                        .WithMany("CashTransactionInvoiceReturns")
                        .HasForeignKey("SalesInvoiceCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.SAL.SalesInvoiceReturn", "SalesInvoiceReturn")
                        .WithMany("CashTransactionInvoiceReturns")
                        .HasForeignKey("SalesInvoiceReturnCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("CashTransactionInvoiceReturnCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("CashTransactionInvoiceReturnCode");

                            b1.ToTable("CashTransactionInvoiceReturns", "Acc");

                            b1.WithOwner()
                                .HasForeignKey("CashTransactionInvoiceReturnCode");
                        });

                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("CashTransaction");

                    b.Navigation("PurchasesInvoice");

                    b.Navigation("PurchasesInvoiceReturn");

                    b.Navigation("SalesInvoice");

                    b.Navigation("SalesInvoiceReturn");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.CashTransactionJournalHeader", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.CashTransaction", "CashTransaction")
                        .WithMany("CashTransactionJournalHeaders")
                        .HasForeignKey("CashTransactionCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.JournalHeader", "JournalHeader")
                        .WithMany("CashTransactionJournalHeaders")
                        .HasForeignKey("JournalHeaderCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("CashTransaction");

                    b.Navigation("JournalHeader");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.CashTransactionPerson", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "AccountsChart")
                        .WithMany("CashTransactionPersons")
                        .HasForeignKey("AccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "AdvPayAccountsChart")
                        .WithMany("AdvPayCashTransactionPersons")
                        .HasForeignKey("AdvPayAccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "AdvPayTaxAccountsChart")
                        .WithMany("AdvPayTaxCashTransactionPersons")
                        .HasForeignKey("AdvPayTaxAccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "AdvPayTaxesType")
                        .WithMany("AdvPayCashTransactionPersons")
                        .HasForeignKey("AdvPayTaxesTypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.CashTransaction", "CashTransaction")
                        .WithMany("CashTransactionPersons")
                        .HasForeignKey("CashTransactionCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.Person", "Person")
                        .WithMany("CashTransactionPersons")
                        .HasForeignKey("PersonCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "TaxAccountsChart")
                        .WithMany("TaxkCashTransactionPersons")
                        .HasForeignKey("TaxAccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "TaxesType")
                        .WithMany("CashTransactionPersons")
                        .HasForeignKey("TaxesTypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.Navigation("AccountsChart");

                    b.Navigation("AdvPayAccountsChart");

                    b.Navigation("AdvPayTaxAccountsChart");

                    b.Navigation("AdvPayTaxesType");

                    b.Navigation("CashTransaction");

                    b.Navigation("Person");

                    b.Navigation("TaxAccountsChart");

                    b.Navigation("TaxesType");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.CostCenterChart", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.CostCenterChartLevel", "CostCenterChartLevelNavigation")
                        .WithMany("CostCenterChartsNavigation")
                        .HasForeignKey("CostCenterChartLevelCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.CostCenterChart", "ParentNavigation")
                        .WithMany("CostCenterChartNavigation")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Restrict);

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

                    b.Navigation("CostCenterChartLevelNavigation");

                    b.Navigation("ParentNavigation");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.CostCenterChartLevel", b =>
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

                    b.Navigation("Audit")
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.CostCenterStatus", b =>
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

            modelBuilder.Entity("DAL.ERP.Entities.GL.Expense", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "AccountChartNavigation")
                        .WithMany("Expenses")
                        .HasForeignKey("AccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.ExpensesCategory", "ExpensesCategory")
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

                    b.Navigation("AccountChartNavigation");

                    b.Navigation("Audit");

                    b.Navigation("ExpensesCategory");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.ExpenseDue", b =>
                {
                    b.HasOne("DAL.ERP.Entities.Common.Currency", "Currency")
                        .WithMany("ExpenseDues")
                        .HasForeignKey("CurrencyCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "DueAccountsChart")
                        .WithMany("ExpenseDues")
                        .HasForeignKey("DueAccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.FinancialYear", "FinancialYear")
                        .WithMany("ExpenseDues")
                        .HasForeignKey("FinancialYearCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ExpenseDueCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("ExpenseDueCode");

                            b1.ToTable("ExpenseDues", "Acc");

                            b1.WithOwner()
                                .HasForeignKey("ExpenseDueCode");
                        });

                    b.Navigation("Audit");

                    b.Navigation("Currency");

                    b.Navigation("DueAccountsChart");

                    b.Navigation("FinancialYear");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.ExpenseDueDetail", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "AccountsChart")
                        .WithMany("ExpenseDueDetails")
                        .HasForeignKey("AccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.Expense", "Expense")
                        .WithMany("ExpenseDueDetails")
                        .HasForeignKey("ExpenseCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.ExpenseDue", "ExpenseDue")
                        .WithMany("ExpenseDueDetails")
                        .HasForeignKey("ExpenseDueCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.ExpensesCategory", "ExpensesCategory")
                        .WithMany("ExpenseDueDetails")
                        .HasForeignKey("ExpensesCategoryCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "TaxesAccountsChart")
                        .WithMany("TaxExpenseDueDetails")
                        .HasForeignKey("TaxesAccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "TaxesType")
                        .WithMany("ExpenseDueDetails")
                        .HasForeignKey("TaxesTypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.Navigation("AccountsChart");

                    b.Navigation("Expense");

                    b.Navigation("ExpenseDue");

                    b.Navigation("ExpensesCategory");

                    b.Navigation("TaxesAccountsChart");

                    b.Navigation("TaxesType");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.ExpenseDueJournalHeader", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.ExpenseDue", "ExpenseDue")
                        .WithMany("ExpenseDueJournalHeaders")
                        .HasForeignKey("ExpenseDueCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.JournalHeader", "JournalHeader")
                        .WithMany("ExpenseDueJournalHeaders")
                        .HasForeignKey("JournalHeaderCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ExpenseDue");

                    b.Navigation("JournalHeader");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.ExpensesCategory", b =>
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

            modelBuilder.Entity("DAL.ERP.Entities.GL.FinancialYear", b =>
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

            modelBuilder.Entity("DAL.ERP.Entities.GL.FinancialYearsSuspendPeriod", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.FinancialYear", "FinancialYearNavigation")
                        .WithMany("FinancialYearsSuspendPeriod")
                        .HasForeignKey("FinancialYearCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("FinancialYearNavigation");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.FollowList", b =>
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

            modelBuilder.Entity("DAL.ERP.Entities.GL.GeneralPreparation", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.JournalType", "JournalTypeNavigation")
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

            modelBuilder.Entity("DAL.ERP.Entities.GL.JournalFooter", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "AccountsChart")
                        .WithMany("JournalFooters")
                        .HasForeignKey("AccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.CostCenterChart", "CostCenterChart1")
                        .WithMany("JournalFooters1")
                        .HasForeignKey("CostCenterChartCode1")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.CostCenterChart", "CostCenterChart2")
                        .WithMany("JournalFooters2")
                        .HasForeignKey("CostCenterChartCode2")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.CostCenterChart", "CostCenterChart3")
                        .WithMany("JournalFooters3")
                        .HasForeignKey("CostCenterChartCode3")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.Common.Currency", "Currency")
                        .WithMany("JournalFooters")
                        .HasForeignKey("CurrencyCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.JournalHeader", "JournalHeader")
                        .WithMany("JournalFooters")
                        .HasForeignKey("JournalHeaderCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("AccountsChart");

                    b.Navigation("CostCenterChart1");

                    b.Navigation("CostCenterChart2");

                    b.Navigation("CostCenterChart3");

                    b.Navigation("Currency");

                    b.Navigation("JournalHeader");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.JournalHeader", b =>
                {
                    b.HasOne("DAL.ERP.Entities.INV.FinancialBranch", "FinancialBranch")
                        .WithMany("JournalHeaders")
                        .HasForeignKey("FinancialBranchCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.FinancialYear", "FinancialYear")
                        .WithMany("JournalHeaders")
                        .HasForeignKey("FinancialYearCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.JournalType", "JournalType")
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

                    b.Navigation("FinancialYear");

                    b.Navigation("JournalType");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.JournalType", b =>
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

            modelBuilder.Entity("DAL.ERP.Entities.GL.OpeningBalance", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "AccountsChart")
                        .WithMany("OpeningBalances")
                        .HasForeignKey("AccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.FinancialBranch", "FinancialBranch")
                        .WithMany("OpeningBalances")
                        .HasForeignKey("FinancialBranchCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.FinancialYear", "FinancialYear")
                        .WithMany("OpeningBalances")
                        .HasForeignKey("FinancialYearCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.JournalType", "JournalType")
                        .WithMany("OpeningBalances")
                        .HasForeignKey("JournalTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("OpeningBalanceCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("OpeningBalanceCode");

                            b1.ToTable("OpeningBalances", "Acc");

                            b1.WithOwner()
                                .HasForeignKey("OpeningBalanceCode");
                        });

                    b.Navigation("AccountsChart");

                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("FinancialBranch");

                    b.Navigation("FinancialYear");

                    b.Navigation("JournalType");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.OpeningBalancesDetail", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.CostCenterChart", "CostCenterChart")
                        .WithMany("OpeningBalancesDetails")
                        .HasForeignKey("CostCenterChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.OpeningBalance", "OpeningBalance")
                        .WithMany("OpeningBalancesDetails")
                        .HasForeignKey("OpeningBalanceCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("CostCenterChart");

                    b.Navigation("OpeningBalance");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.OpeningBalancesJournalHeader", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.JournalHeader", "JournalHeader")
                        .WithMany("OpeningBalancesJournalHeaders")
                        .HasForeignKey("JournalHeaderCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.OpeningBalance", "OpeningBalance")
                        .WithMany("OpeningBalancesJournalHeaders")
                        .HasForeignKey("OpeningBalanceCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("JournalHeader");

                    b.Navigation("OpeningBalance");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.Safe", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "AccountsChart")
                        .WithMany("Saves")
                        .HasForeignKey("AccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.Common.Currency", "Currency")
                        .WithMany("Safes")
                        .HasForeignKey("CurrencyCode")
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

                    b.Navigation("Currency");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.TaxesType", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "AccountsChartNavigation")
                        .WithMany("TaxesTypes")
                        .HasForeignKey("AccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict)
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

            modelBuilder.Entity("DAL.ERP.Entities.INV.BillMaterial", b =>
                {
                    b.HasOne("DAL.ERP.Entities.INV.ItemCard", "ItemCard")
                        .WithMany("BillMaterial")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.ItemUnit", "ItemUnit")
                        .WithMany("BillMaterial")
                        .HasForeignKey("ItemUnitCode")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.Recipe", "Recipe")
                        .WithMany("BillMaterial")
                        .HasForeignKey("RecipeCode")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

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

            modelBuilder.Entity("DAL.ERP.Entities.INV.BillMaterialItemContent", b =>
                {
                    b.HasOne("DAL.ERP.Entities.INV.BillMaterial", "BillMaterial")
                        .WithMany("BillMaterialItemContent")
                        .HasForeignKey("BillMaterialCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.ItemCard", "ItemCard")
                        .WithMany("BillMaterialItemContent")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.ItemUnit", "ItemUnit")
                        .WithMany("BillMaterialItemContent")
                        .HasForeignKey("ItemUnitCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("BillMaterial");

                    b.Navigation("ItemCard");

                    b.Navigation("ItemUnit");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.FinancialBranch", b =>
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

            modelBuilder.Entity("DAL.ERP.Entities.INV.ItemCard", b =>
                {
                    b.HasOne("DAL.ERP.Entities.INV.ItemCategory", "ItemCategory")
                        .WithMany("ItemCard")
                        .HasForeignKey("ItemCategoryCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.ItemGroup", "ItemGroup")
                        .WithMany("ItemCard")
                        .HasForeignKey("ItemGroupCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.ItemType", "ItemType")
                        .WithMany("ItemCard")
                        .HasForeignKey("ItemTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.NatureItem", "NatureItem")
                        .WithMany("ItemCard")
                        .HasForeignKey("NatureItemCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "PurchasesAccountsChart")
                        .WithMany("PurchasesItemCards")
                        .HasForeignKey("PurchasesAccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "PurchasesReturnAccountsChart")
                        .WithMany("PurchasesReturnItemCards")
                        .HasForeignKey("PurchasesReturnAccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "SalesAccountsChart")
                        .WithMany("SalesItemCards")
                        .HasForeignKey("SalesAccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "SalesReturnAccountsChart")
                        .WithMany("SalesReturnItemCards")
                        .HasForeignKey("SalesReturnAccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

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

                    b.Navigation("PurchasesAccountsChart");

                    b.Navigation("PurchasesReturnAccountsChart");

                    b.Navigation("SalesAccountsChart");

                    b.Navigation("SalesReturnAccountsChart");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.ItemCardAlternative", b =>
                {
                    b.HasOne("DAL.ERP.Entities.INV.ItemCard", "ItemCard")
                        .WithMany("ItemCardAlternative")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ItemCard");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.ItemCardUnit", b =>
                {
                    b.HasOne("DAL.ERP.Entities.INV.ItemCard", "ItemCard")
                        .WithMany("ItemCardUnit")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.ItemUnit", "ItemUnit")
                        .WithMany("ItemCardUnit")
                        .HasForeignKey("ItemUnitCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ItemCard");

                    b.Navigation("ItemUnit");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.ItemCardUnitBarCode", b =>
                {
                    b.HasOne("DAL.ERP.Entities.INV.ItemCard", "ItemCard")
                        .WithMany("ItemCardUnitBarCode")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.ItemUnit", "ItemUnit")
                        .WithMany("ItemCardUnitBarCode")
                        .HasForeignKey("ItemUnitCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ItemCard");

                    b.Navigation("ItemUnit");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.ItemCategory", b =>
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

            modelBuilder.Entity("DAL.ERP.Entities.INV.ItemGroup", b =>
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

            modelBuilder.Entity("DAL.ERP.Entities.INV.ItemType", b =>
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

            modelBuilder.Entity("DAL.ERP.Entities.INV.ItemUnit", b =>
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

            modelBuilder.Entity("DAL.ERP.Entities.INV.StocktakingDetail", b =>
                {
                    b.HasOne("DAL.ERP.Entities.INV.ItemCard", "Item")
                        .WithMany("StocktakingDetails")
                        .HasForeignKey("ItemCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.StocktakingMaster", "StocktakingMaster")
                        .WithMany("StocktakingDetails")
                        .HasForeignKey("StocktakingMasterCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.ItemUnit", "Unit")
                        .WithMany("StocktakingDetails")
                        .HasForeignKey("UnitCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("Item");

                    b.Navigation("StocktakingMaster");

                    b.Navigation("Unit");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.StocktakingMaster", b =>
                {
                    b.HasOne("DAL.ERP.Entities.INV.Store", "Store")
                        .WithMany("StocktakingMasters")
                        .HasForeignKey("StoreCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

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

            modelBuilder.Entity("DAL.ERP.Entities.INV.Store", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "AccountsChart")
                        .WithMany("Stores")
                        .HasForeignKey("AccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.CostCenterChart", "CostCenterChart")
                        .WithMany("Stores")
                        .HasForeignKey("CostCenterChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.INV.FinancialBranch", "FinancialBranch")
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

                    b.Navigation("AccountsChart");

                    b.Navigation("Audit");

                    b.Navigation("CostCenterChart");

                    b.Navigation("FinancialBranch");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.StoreItemWeightedAverageCost", b =>
                {
                    b.HasOne("DAL.ERP.Entities.INV.ItemCard", "ItemCard")
                        .WithMany("StoreItemWeightedAverageCosts")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.Store", "Store")
                        .WithMany("StoreItemWeightedAverageCosts")
                        .HasForeignKey("StoreCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ItemCard");

                    b.Navigation("Store");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.StoreTransactionDetail", b =>
                {
                    b.HasOne("DAL.ERP.Entities.INV.ItemCard", "Item")
                        .WithMany("StoreTransactionDetails")
                        .HasForeignKey("ItemCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.Store", "Store")
                        .WithMany("StoreTransactionDetails")
                        .HasForeignKey("StoreCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.StoreTransactionMaster", "StoreTransactionMaster")
                        .WithMany("StoreTransactionDetails")
                        .HasForeignKey("StoreTransactionMasterCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.ItemUnit", "Unit")
                        .WithMany("StoreTransactionDetails")
                        .HasForeignKey("UnitCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("Item");

                    b.Navigation("Store");

                    b.Navigation("StoreTransactionMaster");

                    b.Navigation("Unit");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.StoreTransactionMaster", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "AccountsChart")
                        .WithMany("StoreTransactionMasters")
                        .HasForeignKey("AccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.CostCenterChart", "CostCenterChart")
                        .WithMany("StoreTransactionMasters")
                        .HasForeignKey("CostCenterChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.Person", "Customer")
                        .WithMany("StoreTransactionMasterCustomers")
                        .HasForeignKey("CustomerCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.PUR.PurchasesInvoice", "PurchasesInvoice")
                        .WithMany("StoreTransactionMasters")
                        .HasForeignKey("PurchasesInvoiceCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.PUR.PurchasesOrder", "PurchasesOrder")
                        .WithMany("StoreTransactionMasters")
                        .HasForeignKey("PurchasesOrderCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.SAL.SalesInvoice", "SalesInvoice")
                        .WithMany("StoreTransactionMasters")
                        .HasForeignKey("SalesInvoiceCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.SAL.SalesOrder", "SalesOrder")
                        .WithMany("StoreTransactionMasters")
                        .HasForeignKey("SalesOrderCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.INV.StocktakingMaster", "StocktakingMaster")
                        .WithMany("StoreTransactionMasters")
                        .HasForeignKey("StocktakingMasterCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.Person", "Supplier")
                        .WithMany("StoreTransactionMasterSuppliers")
                        .HasForeignKey("SupplierCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.INV.Store", "TransactionStore")
                        .WithMany("StoreTransactionMasters")
                        .HasForeignKey("TransactionStoreCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.TransactionType", "TransactionType")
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

                    b.Navigation("AccountsChart");

                    b.Navigation("Audit");

                    b.Navigation("CostCenterChart");

                    b.Navigation("Customer");

                    b.Navigation("PurchasesInvoice");

                    b.Navigation("PurchasesOrder");

                    b.Navigation("SalesInvoice");

                    b.Navigation("SalesOrder");

                    b.Navigation("StocktakingMaster");

                    b.Navigation("Supplier");

                    b.Navigation("TransactionStore");

                    b.Navigation("TransactionType");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.StoreUserPrivilege", b =>
                {
                    b.HasOne("DAL.ERP.Entities.INV.Store", "Store")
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

            modelBuilder.Entity("DAL.ERP.Entities.INV.SyncJournal", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "AccountsChart")
                        .WithMany("SyncJournals")
                        .HasForeignKey("AccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.CostCenterChart", "CostCenterChart")
                        .WithMany("SyncJournals")
                        .HasForeignKey("CostCenterChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.INV.StoreTransactionMaster", "StoreTransactionMaster")
                        .WithMany("SyncJournals")
                        .HasForeignKey("StoreTransactionMasterCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.Navigation("AccountsChart");

                    b.Navigation("CostCenterChart");

                    b.Navigation("StoreTransactionMaster");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.TransactionType", b =>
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

            modelBuilder.Entity("DAL.ERP.Entities.INV.TransactionTypeUserPrivilege", b =>
                {
                    b.HasOne("DAL.ERP.Entities.INV.TransactionType", "TransactionType")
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

            modelBuilder.Entity("DAL.ERP.Entities.PUR.EInvoiceSetting", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("EInvoiceSettingCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("EInvoiceSettingCode");

                            b1.ToTable("eInvoiceSettings", "Inv");

                            b1.WithOwner()
                                .HasForeignKey("EInvoiceSettingCode");
                        });

                    b.Navigation("Audit")
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PaymentTerm", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("PaymentTermCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("PaymentTermCode");

                            b1.ToTable("PaymentTerms", "Inv");

                            b1.WithOwner()
                                .HasForeignKey("PaymentTermCode");
                        });

                    b.Navigation("Audit")
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesCost", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "AccountChartNavigation")
                        .WithMany("PurchasesCosts")
                        .HasForeignKey("AccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("PurchasesCostCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("PurchasesCostCode");

                            b1.ToTable("PurchasesCosts", "Inv");

                            b1.WithOwner()
                                .HasForeignKey("PurchasesCostCode");
                        });

                    b.Navigation("AccountChartNavigation");

                    b.Navigation("Audit")
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesInvoice", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.CostCenterChart", "CostCenterChart")
                        .WithMany("PurchasesInvoices")
                        .HasForeignKey("CostCenterChartCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.Common.Currency", "Currency")
                        .WithMany("PurchasesInvoices")
                        .HasForeignKey("CurrencyCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.PUR.PaymentTerm", "PaymentTerm")
                        .WithMany("PurchasesInvoices")
                        .HasForeignKey("PaymentTermCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.PUR.PurchasesOrder", "PurchasesOrder")
                        .WithMany("PurchasesInvoices")
                        .HasForeignKey("PurchasesOrderCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.Person", "Supplier")
                        .WithMany("PurchasesInvoices")
                        .HasForeignKey("SupplierCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax1Type")
                        .WithMany("PurchasesInvoices1")
                        .HasForeignKey("Tax1TypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax2Type")
                        .WithMany("PurchasesInvoices2")
                        .HasForeignKey("Tax2TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax3Type")
                        .WithMany("PurchasesInvoices3")
                        .HasForeignKey("Tax3TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax4Type")
                        .WithMany("PurchasesInvoices4")
                        .HasForeignKey("Tax4TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax5Type")
                        .WithMany("PurchasesInvoices5")
                        .HasForeignKey("Tax5TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("PurchasesInvoiceCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("PurchasesInvoiceCode");

                            b1.ToTable("PurchasesInvoices", "Inv");

                            b1.WithOwner()
                                .HasForeignKey("PurchasesInvoiceCode");
                        });

                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("CostCenterChart");

                    b.Navigation("Currency");

                    b.Navigation("PaymentTerm");

                    b.Navigation("PurchasesOrder");

                    b.Navigation("Supplier");

                    b.Navigation("Tax1Type");

                    b.Navigation("Tax2Type");

                    b.Navigation("Tax3Type");

                    b.Navigation("Tax4Type");

                    b.Navigation("Tax5Type");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesInvoiceDetail", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.CostCenterChart", "CostCenterChart")
                        .WithMany("PurchasesInvoiceDetails")
                        .HasForeignKey("CostCenterChartCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.ItemCard", "ItemCard")
                        .WithMany("PurchasesInvoiceDetails")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.ItemUnit", "ItemUnit")
                        .WithMany("PurchasesInvoiceDetails")
                        .HasForeignKey("ItemUnitCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.PUR.PurchasesInvoice", "PurchasesInvoice")
                        .WithMany("PurchasesInvoiceDetails")
                        .HasForeignKey("PurchasesInvoiceCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.Store", "Store")
                        .WithMany("PurchasesInvoiceDetails")
                        .HasForeignKey("StoreCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax1Type")
                        .WithMany("PurchasesInvoiceDetails1")
                        .HasForeignKey("Tax1TypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax2Type")
                        .WithMany("PurchasesInvoiceDetails2")
                        .HasForeignKey("Tax2TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax3Type")
                        .WithMany("PurchasesInvoiceDetails3")
                        .HasForeignKey("Tax3TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax4Type")
                        .WithMany("PurchasesInvoiceDetails4")
                        .HasForeignKey("Tax4TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax5Type")
                        .WithMany("PurchasesInvoiceDetails5")
                        .HasForeignKey("Tax5TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.Navigation("CostCenterChart");

                    b.Navigation("ItemCard");

                    b.Navigation("ItemUnit");

                    b.Navigation("PurchasesInvoice");

                    b.Navigation("Store");

                    b.Navigation("Tax1Type");

                    b.Navigation("Tax2Type");

                    b.Navigation("Tax3Type");

                    b.Navigation("Tax4Type");

                    b.Navigation("Tax5Type");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesInvoiceJournalHeader", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.JournalHeader", "JournalHeader")
                        .WithMany("PurchasesInvoiceJournalHeaders")
                        .HasForeignKey("JournalHeaderCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.PUR.PurchasesInvoice", "PurchasesInvoice")
                        .WithMany("PurchasesInvoiceJournalHeaders")
                        .HasForeignKey("PurchasesInvoiceCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("JournalHeader");

                    b.Navigation("PurchasesInvoice");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesInvoicePurchasesCost", b =>
                {
                    b.HasOne("DAL.ERP.Entities.PUR.PurchasesCost", "PurchasesCost")
                        .WithMany("PurchasesInvoicePurchasesCosts")
                        .HasForeignKey("PurchasesCostCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.PUR.PurchasesInvoice", "PurchasesInvoice")
                        .WithMany("PurchasesInvoicePurchasesCosts")
                        .HasForeignKey("PurchasesInvoiceCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("PurchasesCost");

                    b.Navigation("PurchasesInvoice");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesInvoiceReturn", b =>
                {
                    b.HasOne("DAL.ERP.Entities.Common.Currency", "Currency")
                        .WithMany("PurchasesInvoiceReturns")
                        .HasForeignKey("CurrencyCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.PUR.PurchasesInvoice", "PurchasesInvoice")
                        .WithMany("PurchasesInvoiceReturns")
                        .HasForeignKey("PurchasesInvoiceCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax1Type")
                        .WithMany("PurchasesInvoiceReturns1")
                        .HasForeignKey("Tax1TypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax2Type")
                        .WithMany("PurchasesInvoiceReturns2")
                        .HasForeignKey("Tax2TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax3Type")
                        .WithMany("PurchasesInvoiceReturns3")
                        .HasForeignKey("Tax3TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax4Type")
                        .WithMany("PurchasesInvoiceReturns4")
                        .HasForeignKey("Tax4TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax5Type")
                        .WithMany("PurchasesInvoiceReturns5")
                        .HasForeignKey("Tax5TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("PurchasesInvoiceReturnCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("PurchasesInvoiceReturnCode");

                            b1.ToTable("PurchasesInvoiceReturns", "Inv");

                            b1.WithOwner()
                                .HasForeignKey("PurchasesInvoiceReturnCode");
                        });

                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("Currency");

                    b.Navigation("PurchasesInvoice");

                    b.Navigation("Tax1Type");

                    b.Navigation("Tax2Type");

                    b.Navigation("Tax3Type");

                    b.Navigation("Tax4Type");

                    b.Navigation("Tax5Type");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesInvoiceReturnDetail", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.CostCenterChart", "CostCenterChart")
                        .WithMany("PurchasesInvoiceReturnDetails")
                        .HasForeignKey("CostCenterChartCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.ItemCard", "ItemCard")
                        .WithMany("PurchasesInvoiceReturnDetails")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.ItemUnit", "ItemUnit")
                        .WithMany("PurchasesInvoiceReturnDetails")
                        .HasForeignKey("ItemUnitCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.PUR.PurchasesInvoiceReturn", "PurchasesInvoiceReturn")
                        .WithMany("PurchasesInvoiceReturnDetails")
                        .HasForeignKey("PurchasesInvoiceReturnCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.Store", "Store")
                        .WithMany("PurchasesInvoiceReturnDetails")
                        .HasForeignKey("StoreCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax1Type")
                        .WithMany("PurchasesInvoiceReturnDetails1")
                        .HasForeignKey("Tax1TypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax2Type")
                        .WithMany("PurchasesInvoiceReturnDetails2")
                        .HasForeignKey("Tax2TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax3Type")
                        .WithMany("PurchasesInvoiceReturnDetails3")
                        .HasForeignKey("Tax3TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax4Type")
                        .WithMany("PurchasesInvoiceReturnDetails4")
                        .HasForeignKey("Tax4TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax5Type")
                        .WithMany("PurchasesInvoiceReturnDetails5")
                        .HasForeignKey("Tax5TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.Navigation("CostCenterChart");

                    b.Navigation("ItemCard");

                    b.Navigation("ItemUnit");

                    b.Navigation("PurchasesInvoiceReturn");

                    b.Navigation("Store");

                    b.Navigation("Tax1Type");

                    b.Navigation("Tax2Type");

                    b.Navigation("Tax3Type");

                    b.Navigation("Tax4Type");

                    b.Navigation("Tax5Type");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesInvoiceReturnJournalHeader", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.JournalHeader", "JournalHeader")
                        .WithMany("PurchasesInvoiceReturnJournalHeaders")
                        .HasForeignKey("JournalHeaderCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.PUR.PurchasesInvoiceReturn", "PurchasesInvoiceReturn")
                        .WithMany("PurchasesInvoiceReturnJournalHeaders")
                        .HasForeignKey("PurchasesInvoiceReturnCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("JournalHeader");

                    b.Navigation("PurchasesInvoiceReturn");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesOrder", b =>
                {
                    b.HasOne("DAL.ERP.Entities.Common.Currency", "Currency")
                        .WithMany("PurchasesOrders")
                        .HasForeignKey("CurrencyCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.Person", "Supplier")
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

                    b.Navigation("Currency");

                    b.Navigation("Supplier");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesOrderDetail", b =>
                {
                    b.HasOne("DAL.ERP.Entities.INV.ItemCard", "ItemCard")
                        .WithMany("PurchasesOrderDetails")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.ItemUnit", "ItemUnit")
                        .WithMany("PurchasesOrderDetails")
                        .HasForeignKey("ItemUnitCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.PUR.PurchasesOrder", "PurchasesOrder")
                        .WithMany("PurchasesOrderDetails")
                        .HasForeignKey("PurchasesOrderCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ItemCard");

                    b.Navigation("ItemUnit");

                    b.Navigation("PurchasesOrder");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesQuotation", b =>
                {
                    b.HasOne("DAL.ERP.Entities.PUR.PaymentTerm", "PaymentTerm")
                        .WithMany("PurchasesQuotations")
                        .HasForeignKey("PaymentTermCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.Person", "Supplier")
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

                    b.Navigation("PaymentTerm");

                    b.Navigation("Supplier");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesQuotationDetail", b =>
                {
                    b.HasOne("DAL.ERP.Entities.INV.ItemCard", "ItemCard")
                        .WithMany("PurchasesQuotationDetails")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.ItemUnit", "ItemUnit")
                        .WithMany("PurchasesQuotationDetails")
                        .HasForeignKey("ItemUnitCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.PUR.PurchasesQuotation", "PurchasesQuotation")
                        .WithMany("PurchasesQuotationDetails")
                        .HasForeignKey("PurchasesQuotationCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ItemCard");

                    b.Navigation("ItemUnit");

                    b.Navigation("PurchasesQuotation");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesSetting", b =>
                {
                    b.HasOne("DAL.ERP.Entities.INV.FinancialBranch", "FinancialBranch")
                        .WithOne("PurchasesSetting")
                        .HasForeignKey("DAL.ERP.Entities.PUR.PurchasesSetting", "FinancialBranchCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "InvoiceDiscountAccountsChart")
                        .WithOne("PurchasesSettingsInvoiceDiscounts")
                        .HasForeignKey("DAL.ERP.Entities.PUR.PurchasesSetting", "InvoiceDiscountAccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("PurchasesSettingCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("PurchasesSettingCode");

                            b1.ToTable("PurchasesSettings", "Inv");

                            b1.WithOwner()
                                .HasForeignKey("PurchasesSettingCode");
                        });

                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("FinancialBranch");

                    b.Navigation("InvoiceDiscountAccountsChart");
                });

            modelBuilder.Entity("DAL.ERP.Entities.Person", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "AccountsChart")
                        .WithMany("Person")
                        .HasForeignKey("AccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "AdvancePaymentsAccountsChart")
                        .WithMany("PersonAdvancePayments")
                        .HasForeignKey("AdvancePaymentsAccountChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.PersonGroup", "PersonGroup")
                        .WithMany("Person")
                        .HasForeignKey("PersonGroupCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("PersonCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("PersonCode");

                            b1.ToTable("Persons", "Inv");

                            b1.WithOwner()
                                .HasForeignKey("PersonCode");
                        });

                    b.Navigation("AccountsChart");

                    b.Navigation("AdvancePaymentsAccountsChart");

                    b.Navigation("Audit");

                    b.Navigation("PersonGroup");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PersonContactData", b =>
                {
                    b.HasOne("DAL.ERP.Entities.Person", "Person")
                        .WithMany("PersonContactData")
                        .HasForeignKey("PersonCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("Person");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PersonGroup", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "AccountsChart")
                        .WithMany("PersonGroup")
                        .HasForeignKey("AccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("PersonGroupCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("PersonGroupCode");

                            b1.ToTable("PersonGroups", "Inv");

                            b1.WithOwner()
                                .HasForeignKey("PersonGroupCode");
                        });

                    b.Navigation("AccountsChart");

                    b.Navigation("Audit");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.DiscountType", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("DiscountTypeCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("DiscountTypeCode");

                            b1.ToTable("DiscountTypes", "Sal");

                            b1.WithOwner()
                                .HasForeignKey("DiscountTypeCode");
                        });

                    b.Navigation("Audit")
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.PriceList", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("PriceListCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("PriceListCode");

                            b1.ToTable("PriceLists", "Sal");

                            b1.WithOwner()
                                .HasForeignKey("PriceListCode");
                        });

                    b.Navigation("Audit")
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.PriceListDetail", b =>
                {
                    b.HasOne("DAL.ERP.Entities.INV.ItemCard", "ItemCard")
                        .WithMany("PriceListDetails")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.ItemUnit", "ItemUnit")
                        .WithMany("PriceListDetails")
                        .HasForeignKey("ItemUnitCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.SAL.PriceList", "PriceList")
                        .WithMany("PriceListDetails")
                        .HasForeignKey("PriceListCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.Creation", "Audit", b1 =>
                        {
                            b1.Property<int>("PriceListDetailCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            b1.HasKey("PriceListDetailCode");

                            b1.ToTable("PriceListDetails", "Sal");

                            b1.WithOwner()
                                .HasForeignKey("PriceListDetailCode");
                        });

                    b.Navigation("Audit");

                    b.Navigation("ItemCard");

                    b.Navigation("ItemUnit");

                    b.Navigation("PriceList");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesInvoice", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.CostCenterChart", "CostCenterChart")
                        .WithMany("SalesInvoices")
                        .HasForeignKey("CostCenterChartCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.Common.Currency", "Currency")
                        .WithMany("SalesInvoices")
                        .HasForeignKey("CurrencyCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.Person", "Customer")
                        .WithMany("SalesInvoices")
                        .HasForeignKey("CustomerCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.PUR.PaymentTerm", "PaymentTerm")
                        .WithMany("SalesInvoices")
                        .HasForeignKey("PaymentTermCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.SAL.PriceList", "PriceList")
                        .WithMany("SalesInvoices")
                        .HasForeignKey("PriceListCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.SAL.SalesOrder", "SalesOrder")
                        .WithMany("SalesInvoices")
                        .HasForeignKey("SalesOrderCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax1Type")
                        .WithMany("SalesInvoices1")
                        .HasForeignKey("Tax1TypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax2Type")
                        .WithMany("SalesInvoices2")
                        .HasForeignKey("Tax2TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax3Type")
                        .WithMany("SalesInvoices3")
                        .HasForeignKey("Tax3TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax4Type")
                        .WithMany("SalesInvoices4")
                        .HasForeignKey("Tax4TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax5Type")
                        .WithMany("SalesInvoices5")
                        .HasForeignKey("Tax5TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("SalesInvoiceCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("SalesInvoiceCode");

                            b1.ToTable("SalesInvoices", "Sal");

                            b1.WithOwner()
                                .HasForeignKey("SalesInvoiceCode");
                        });

                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("CostCenterChart");

                    b.Navigation("Currency");

                    b.Navigation("Customer");

                    b.Navigation("PaymentTerm");

                    b.Navigation("PriceList");

                    b.Navigation("SalesOrder");

                    b.Navigation("Tax1Type");

                    b.Navigation("Tax2Type");

                    b.Navigation("Tax3Type");

                    b.Navigation("Tax4Type");

                    b.Navigation("Tax5Type");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesInvoiceDetail", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.CostCenterChart", "CostCenterChart")
                        .WithMany("SalesInvoiceDetails")
                        .HasForeignKey("CostCenterChartCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.SAL.DiscountType", "DiscountType")
                        .WithMany("SalesInvoiceDetails")
                        .HasForeignKey("DiscountTypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.INV.ItemCard", "ItemCard")
                        .WithMany("SalesInvoiceDetails")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.ItemUnit", "ItemUnit")
                        .WithMany("SalesInvoiceDetails")
                        .HasForeignKey("ItemUnitCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.SAL.SalesInvoice", "SalesInvoice")
                        .WithMany("SalesInvoiceDetails")
                        .HasForeignKey("SalesInvoiceCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.Store", "Store")
                        .WithMany("SalesInvoiceDetails")
                        .HasForeignKey("StoreCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax1Type")
                        .WithMany("SalesInvoiceDetails1")
                        .HasForeignKey("Tax1TypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax2Type")
                        .WithMany("SalesInvoiceDetails2")
                        .HasForeignKey("Tax2TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax3Type")
                        .WithMany("SalesInvoiceDetails3")
                        .HasForeignKey("Tax3TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax4Type")
                        .WithMany("SalesInvoiceDetails4")
                        .HasForeignKey("Tax4TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax5Type")
                        .WithMany("SalesInvoiceDetails5")
                        .HasForeignKey("Tax5TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.Navigation("CostCenterChart");

                    b.Navigation("DiscountType");

                    b.Navigation("ItemCard");

                    b.Navigation("ItemUnit");

                    b.Navigation("SalesInvoice");

                    b.Navigation("Store");

                    b.Navigation("Tax1Type");

                    b.Navigation("Tax2Type");

                    b.Navigation("Tax3Type");

                    b.Navigation("Tax4Type");

                    b.Navigation("Tax5Type");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesInvoiceJournalHeader", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.JournalHeader", "JournalHeader")
                        .WithMany("SalesInvoiceJournalHeaders")
                        .HasForeignKey("JournalHeaderCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.SAL.SalesInvoice", "SalesInvoice")
                        .WithMany("SalesInvoiceJournalHeaders")
                        .HasForeignKey("SalesInvoiceCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("JournalHeader");

                    b.Navigation("SalesInvoice");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesInvoiceReturn", b =>
                {
                    b.HasOne("DAL.ERP.Entities.Common.Currency", "Currency")
                        .WithMany("SalesInvoiceReturns")
                        .HasForeignKey("CurrencyCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.SAL.SalesInvoice", "SalesInvoice")
                        .WithMany("SalesInvoiceReturns")
                        .HasForeignKey("SalesInvoiceCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax1Type")
                        .WithMany("SalesInvoiceReturns1")
                        .HasForeignKey("Tax1TypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax2Type")
                        .WithMany("SalesInvoiceReturns2")
                        .HasForeignKey("Tax2TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax3Type")
                        .WithMany("SalesInvoiceReturns3")
                        .HasForeignKey("Tax3TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax4Type")
                        .WithMany("SalesInvoiceReturns4")
                        .HasForeignKey("Tax4TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax5Type")
                        .WithMany("SalesInvoiceReturns5")
                        .HasForeignKey("Tax5TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("SalesInvoiceReturnCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("SalesInvoiceReturnCode");

                            b1.ToTable("SalesInvoiceReturns", "Sal");

                            b1.WithOwner()
                                .HasForeignKey("SalesInvoiceReturnCode");
                        });

                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("Currency");

                    b.Navigation("SalesInvoice");

                    b.Navigation("Tax1Type");

                    b.Navigation("Tax2Type");

                    b.Navigation("Tax3Type");

                    b.Navigation("Tax4Type");

                    b.Navigation("Tax5Type");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesInvoiceReturnDetail", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.CostCenterChart", "CostCenterChart")
                        .WithMany("SalesInvoiceReturnDetails")
                        .HasForeignKey("CostCenterChartCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.ItemCard", "ItemCard")
                        .WithMany("SalesInvoiceReturnDetails")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.ItemUnit", "ItemUnit")
                        .WithMany("SalesInvoiceReturnDetails")
                        .HasForeignKey("ItemUnitCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.SAL.SalesInvoiceReturn", "SalesInvoiceReturn")
                        .WithMany("SalesInvoiceReturnDetails")
                        .HasForeignKey("SalesInvoiceReturnCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.Store", "Store")
                        .WithMany("SalesInvoiceReturnDetails")
                        .HasForeignKey("StoreCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax1Type")
                        .WithMany("SalesInvoiceReturnDetails1")
                        .HasForeignKey("Tax1TypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax2Type")
                        .WithMany("SalesInvoiceReturnDetails2")
                        .HasForeignKey("Tax2TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax3Type")
                        .WithMany("SalesInvoiceReturnDetails3")
                        .HasForeignKey("Tax3TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax4Type")
                        .WithMany("SalesInvoiceReturnDetails4")
                        .HasForeignKey("Tax4TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.TaxesType", "Tax5Type")
                        .WithMany("SalesInvoiceReturnDetails5")
                        .HasForeignKey("Tax5TypeCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.Navigation("CostCenterChart");

                    b.Navigation("ItemCard");

                    b.Navigation("ItemUnit");

                    b.Navigation("SalesInvoiceReturn");

                    b.Navigation("Store");

                    b.Navigation("Tax1Type");

                    b.Navigation("Tax2Type");

                    b.Navigation("Tax3Type");

                    b.Navigation("Tax4Type");

                    b.Navigation("Tax5Type");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesInvoiceReturnJournalHeader", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GL.JournalHeader", "JournalHeader")
                        .WithMany("SalesInvoiceReturnJournalHeaders")
                        .HasForeignKey("JournalHeaderCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.SAL.SalesInvoiceReturn", "SalesInvoiceReturn")
                        .WithMany("SalesInvoiceReturnJournalHeaders")
                        .HasForeignKey("SalesInvoiceReturnCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("JournalHeader");

                    b.Navigation("SalesInvoiceReturn");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesOrder", b =>
                {
                    b.HasOne("DAL.ERP.Entities.Common.Currency", "Currency")
                        .WithMany("SalesOrders")
                        .HasForeignKey("CurrencyCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.Person", "Customer")
                        .WithMany("SalesOrders")
                        .HasForeignKey("CustomerCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.PUR.PaymentTerm", "PaymentTerm")
                        .WithMany("SalesOrders")
                        .HasForeignKey("PaymentTermCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.SAL.SalesQuotation", "SalesQuotation")
                        .WithMany("SalesOrders")
                        .HasForeignKey("SalesQuotationCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("SalesOrderCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("SalesOrderCode");

                            b1.ToTable("SalesOrders", "Sal");

                            b1.WithOwner()
                                .HasForeignKey("SalesOrderCode");
                        });

                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("Currency");

                    b.Navigation("Customer");

                    b.Navigation("PaymentTerm");

                    b.Navigation("SalesQuotation");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesOrderDetail", b =>
                {
                    b.HasOne("DAL.ERP.Entities.INV.ItemCard", "ItemCard")
                        .WithMany("SalesOrderDetails")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.ItemUnit", "ItemUnit")
                        .WithMany("SalesOrderDetails")
                        .HasForeignKey("ItemUnitCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.SAL.SalesOrder", "SalesOrder")
                        .WithMany("SalesOrderDetails")
                        .HasForeignKey("SalesOrderCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ItemCard");

                    b.Navigation("ItemUnit");

                    b.Navigation("SalesOrder");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesQuotation", b =>
                {
                    b.HasOne("DAL.ERP.Entities.Person", "Customer")
                        .WithMany("SalesQuotations")
                        .HasForeignKey("CustomerCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.PUR.PaymentTerm", "PaymentTerm")
                        .WithMany("SalesQuotations")
                        .HasForeignKey("PaymentTermCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.SAL.PriceList", "PriceList")
                        .WithMany("SalesQuotations")
                        .HasForeignKey("PriceListCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("SalesQuotationCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("SalesQuotationCode");

                            b1.ToTable("SalesQuotations", "Sal");

                            b1.WithOwner()
                                .HasForeignKey("SalesQuotationCode");
                        });

                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("Customer");

                    b.Navigation("PaymentTerm");

                    b.Navigation("PriceList");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesQuotationDetail", b =>
                {
                    b.HasOne("DAL.ERP.Entities.INV.ItemCard", "ItemCard")
                        .WithMany("SalesQuotationDetails")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.INV.ItemUnit", "ItemUnit")
                        .WithMany("SalesQuotationDetails")
                        .HasForeignKey("ItemUnitCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.SAL.SalesQuotation", "SalesQuotation")
                        .WithMany("SalesQuotationDetails")
                        .HasForeignKey("SalesQuotationCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ItemCard");

                    b.Navigation("ItemUnit");

                    b.Navigation("SalesQuotation");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesSetting", b =>
                {
                    b.HasOne("DAL.ERP.Entities.INV.FinancialBranch", "FinancialBranch")
                        .WithOne("SalesSetting")
                        .HasForeignKey("DAL.ERP.Entities.SAL.SalesSetting", "FinancialBranchCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GL.AccountsChart", "InvoiceDiscountAccountsChart")
                        .WithOne("SalesSettingsInvoiceDiscounts")
                        .HasForeignKey("DAL.ERP.Entities.SAL.SalesSetting", "InvoiceDiscountAccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("SalesSettingCode")
                                .HasColumnType("int");

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("SalesSettingCode");

                            b1.ToTable("SalesSettings", "Sal");

                            b1.WithOwner()
                                .HasForeignKey("SalesSettingCode");
                        });

                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("FinancialBranch");

                    b.Navigation("InvoiceDiscountAccountsChart");
                });

            modelBuilder.Entity("DAL.ERP.Entities.Common.Currency", b =>
                {
                    b.Navigation("BankAccounts");

                    b.Navigation("ExchangeRates");

                    b.Navigation("ExpenseDues");

                    b.Navigation("FromCashTransactions");

                    b.Navigation("JournalFooters");

                    b.Navigation("PurchasesInvoiceReturns");

                    b.Navigation("PurchasesInvoices");

                    b.Navigation("PurchasesOrders");

                    b.Navigation("Safes");

                    b.Navigation("SalesInvoiceReturns");

                    b.Navigation("SalesInvoices");

                    b.Navigation("SalesOrders");

                    b.Navigation("ToCashTransactions");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.AccountsChart", b =>
                {
                    b.Navigation("AccountChartTaxesTypeNavigation");

                    b.Navigation("AccountsChartCodePayables");

                    b.Navigation("AccountsChartCodeReceivables");

                    b.Navigation("AccountsChartCodes");

                    b.Navigation("AccountsChartNavigation");

                    b.Navigation("AdvPayCashTransactionPersons");

                    b.Navigation("AdvPayTaxCashTransactionPersons");

                    b.Navigation("CashTransactionExpenses");

                    b.Navigation("CashTransactionFooters");

                    b.Navigation("CashTransactionPersons");

                    b.Navigation("CashTransactionsC");

                    b.Navigation("CashTransactionsD");

                    b.Navigation("ExpenseDueDetails");

                    b.Navigation("ExpenseDues");

                    b.Navigation("Expenses");

                    b.Navigation("JournalFooters");

                    b.Navigation("OpeningBalances");

                    b.Navigation("Person");

                    b.Navigation("PersonAdvancePayments");

                    b.Navigation("PersonGroup");

                    b.Navigation("PurchasesCosts");

                    b.Navigation("PurchasesItemCards");

                    b.Navigation("PurchasesReturnItemCards");

                    b.Navigation("PurchasesSettingsInvoiceDiscounts");

                    b.Navigation("SalesItemCards");

                    b.Navigation("SalesReturnItemCards");

                    b.Navigation("SalesSettingsInvoiceDiscounts");

                    b.Navigation("Saves");

                    b.Navigation("StoreTransactionMasters");

                    b.Navigation("Stores");

                    b.Navigation("SyncJournals");

                    b.Navigation("TaxCashTransactionExpenses");

                    b.Navigation("TaxExpenseDueDetails");

                    b.Navigation("TaxesTypes");

                    b.Navigation("TaxkCashTransactionPersons");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.AccountsChartLevel", b =>
                {
                    b.Navigation("AccountsChartsNavigation");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.Bank", b =>
                {
                    b.Navigation("BankAccounts");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.BanksAccount", b =>
                {
                    b.Navigation("FromCashTransactions");

                    b.Navigation("ToCashTransactions");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.CashTransReason", b =>
                {
                    b.Navigation("CashTransactions");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.CashTransaction", b =>
                {
                    b.Navigation("CashTransactionExpenses");

                    b.Navigation("CashTransactionFooters");

                    b.Navigation("CashTransactionInvoiceReturns");

                    b.Navigation("CashTransactionJournalHeaders");

                    b.Navigation("CashTransactionPersons");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.CashTransactionType", b =>
                {
                    b.Navigation("CashTransactions");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.CostCenterChart", b =>
                {
                    b.Navigation("AccountsChartNavigation");

                    b.Navigation("CostCenterChartNavigation");

                    b.Navigation("JournalFooters1");

                    b.Navigation("JournalFooters2");

                    b.Navigation("JournalFooters3");

                    b.Navigation("OpeningBalancesDetails");

                    b.Navigation("PurchasesInvoiceDetails");

                    b.Navigation("PurchasesInvoiceReturnDetails");

                    b.Navigation("PurchasesInvoices");

                    b.Navigation("SalesInvoiceDetails");

                    b.Navigation("SalesInvoiceReturnDetails");

                    b.Navigation("SalesInvoices");

                    b.Navigation("StoreTransactionMasters");

                    b.Navigation("Stores");

                    b.Navigation("SyncJournals");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.CostCenterChartLevel", b =>
                {
                    b.Navigation("CostCenterChartsNavigation");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.CostCenterStatus", b =>
                {
                    b.Navigation("AccountsChartNavigation");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.Expense", b =>
                {
                    b.Navigation("CashTransactionExpenses");

                    b.Navigation("ExpenseDueDetails");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.ExpenseDue", b =>
                {
                    b.Navigation("CashTransactions");

                    b.Navigation("ExpenseDueDetails");

                    b.Navigation("ExpenseDueJournalHeaders");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.ExpenseDueDetail", b =>
                {
                    b.Navigation("CashTransactionExpenses");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.ExpensesCategory", b =>
                {
                    b.Navigation("CashTransactionExpenses");

                    b.Navigation("ExpenseDueDetails");

                    b.Navigation("Expenses");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.FinancialYear", b =>
                {
                    b.Navigation("CashTransactions");

                    b.Navigation("ExpenseDues");

                    b.Navigation("FinancialYearsSuspendPeriod");

                    b.Navigation("JournalHeaders");

                    b.Navigation("OpeningBalances");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.FollowList", b =>
                {
                    b.Navigation("AccountsChartNavigation");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.JournalHeader", b =>
                {
                    b.Navigation("CashTransactionJournalHeaders");

                    b.Navigation("ExpenseDueJournalHeaders");

                    b.Navigation("JournalFooters");

                    b.Navigation("OpeningBalancesJournalHeaders");

                    b.Navigation("PurchasesInvoiceJournalHeaders");

                    b.Navigation("PurchasesInvoiceReturnJournalHeaders");

                    b.Navigation("SalesInvoiceJournalHeaders");

                    b.Navigation("SalesInvoiceReturnJournalHeaders");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.JournalType", b =>
                {
                    b.Navigation("GeneralPreparationNavigation");

                    b.Navigation("JournalHeaders");

                    b.Navigation("OpeningBalances");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.OpeningBalance", b =>
                {
                    b.Navigation("OpeningBalancesDetails");

                    b.Navigation("OpeningBalancesJournalHeaders");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.Safe", b =>
                {
                    b.Navigation("FromCashTransactions");

                    b.Navigation("ToCashTransactions");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GL.TaxesType", b =>
                {
                    b.Navigation("AccountChartTaxesTypeNavigation");

                    b.Navigation("AdvPayCashTransactionPersons");

                    b.Navigation("CashTransactionExpenses");

                    b.Navigation("CashTransactionPersons");

                    b.Navigation("ExpenseDueDetails");

                    b.Navigation("PurchasesInvoiceDetails1");

                    b.Navigation("PurchasesInvoiceDetails2");

                    b.Navigation("PurchasesInvoiceDetails3");

                    b.Navigation("PurchasesInvoiceDetails4");

                    b.Navigation("PurchasesInvoiceDetails5");

                    b.Navigation("PurchasesInvoiceReturnDetails1");

                    b.Navigation("PurchasesInvoiceReturnDetails2");

                    b.Navigation("PurchasesInvoiceReturnDetails3");

                    b.Navigation("PurchasesInvoiceReturnDetails4");

                    b.Navigation("PurchasesInvoiceReturnDetails5");

                    b.Navigation("PurchasesInvoiceReturns1");

                    b.Navigation("PurchasesInvoiceReturns2");

                    b.Navigation("PurchasesInvoiceReturns3");

                    b.Navigation("PurchasesInvoiceReturns4");

                    b.Navigation("PurchasesInvoiceReturns5");

                    b.Navigation("PurchasesInvoices1");

                    b.Navigation("PurchasesInvoices2");

                    b.Navigation("PurchasesInvoices3");

                    b.Navigation("PurchasesInvoices4");

                    b.Navigation("PurchasesInvoices5");

                    b.Navigation("SalesInvoiceDetails1");

                    b.Navigation("SalesInvoiceDetails2");

                    b.Navigation("SalesInvoiceDetails3");

                    b.Navigation("SalesInvoiceDetails4");

                    b.Navigation("SalesInvoiceDetails5");

                    b.Navigation("SalesInvoiceReturnDetails1");

                    b.Navigation("SalesInvoiceReturnDetails2");

                    b.Navigation("SalesInvoiceReturnDetails3");

                    b.Navigation("SalesInvoiceReturnDetails4");

                    b.Navigation("SalesInvoiceReturnDetails5");

                    b.Navigation("SalesInvoiceReturns1");

                    b.Navigation("SalesInvoiceReturns2");

                    b.Navigation("SalesInvoiceReturns3");

                    b.Navigation("SalesInvoiceReturns4");

                    b.Navigation("SalesInvoiceReturns5");

                    b.Navigation("SalesInvoices1");

                    b.Navigation("SalesInvoices2");

                    b.Navigation("SalesInvoices3");

                    b.Navigation("SalesInvoices4");

                    b.Navigation("SalesInvoices5");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.BillMaterial", b =>
                {
                    b.Navigation("BillMaterialItemContent");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.FinancialBranch", b =>
                {
                    b.Navigation("FromCashTransactions");

                    b.Navigation("JournalHeaders");

                    b.Navigation("OpeningBalances");

                    b.Navigation("PurchasesSetting");

                    b.Navigation("SalesSetting");

                    b.Navigation("Stores");

                    b.Navigation("ToCashTransactions");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.ItemCard", b =>
                {
                    b.Navigation("BillMaterial");

                    b.Navigation("BillMaterialItemContent");

                    b.Navigation("ItemCardAlternative");

                    b.Navigation("ItemCardUnit");

                    b.Navigation("ItemCardUnitBarCode");

                    b.Navigation("PriceListDetails");

                    b.Navigation("PurchasesInvoiceDetails");

                    b.Navigation("PurchasesInvoiceReturnDetails");

                    b.Navigation("PurchasesOrderDetails");

                    b.Navigation("PurchasesQuotationDetails");

                    b.Navigation("SalesInvoiceDetails");

                    b.Navigation("SalesInvoiceReturnDetails");

                    b.Navigation("SalesOrderDetails");

                    b.Navigation("SalesQuotationDetails");

                    b.Navigation("StocktakingDetails");

                    b.Navigation("StoreItemWeightedAverageCosts");

                    b.Navigation("StoreTransactionDetails");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.ItemCategory", b =>
                {
                    b.Navigation("ItemCard");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.ItemGroup", b =>
                {
                    b.Navigation("ItemCard");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.ItemType", b =>
                {
                    b.Navigation("ItemCard");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.ItemUnit", b =>
                {
                    b.Navigation("BillMaterial");

                    b.Navigation("BillMaterialItemContent");

                    b.Navigation("ItemCardUnit");

                    b.Navigation("ItemCardUnitBarCode");

                    b.Navigation("PriceListDetails");

                    b.Navigation("PurchasesInvoiceDetails");

                    b.Navigation("PurchasesInvoiceReturnDetails");

                    b.Navigation("PurchasesOrderDetails");

                    b.Navigation("PurchasesQuotationDetails");

                    b.Navigation("SalesInvoiceDetails");

                    b.Navigation("SalesInvoiceReturnDetails");

                    b.Navigation("SalesOrderDetails");

                    b.Navigation("SalesQuotationDetails");

                    b.Navigation("StocktakingDetails");

                    b.Navigation("StoreTransactionDetails");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.NatureItem", b =>
                {
                    b.Navigation("ItemCard");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.Recipe", b =>
                {
                    b.Navigation("BillMaterial");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.StocktakingMaster", b =>
                {
                    b.Navigation("StocktakingDetails");

                    b.Navigation("StoreTransactionMasters");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.Store", b =>
                {
                    b.Navigation("PurchasesInvoiceDetails");

                    b.Navigation("PurchasesInvoiceReturnDetails");

                    b.Navigation("SalesInvoiceDetails");

                    b.Navigation("SalesInvoiceReturnDetails");

                    b.Navigation("StocktakingMasters");

                    b.Navigation("StoreItemWeightedAverageCosts");

                    b.Navigation("StoreTransactionDetails");

                    b.Navigation("StoreTransactionMasters");

                    b.Navigation("StoreUserPrivileges");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.StoreTransactionMaster", b =>
                {
                    b.Navigation("StoreTransactionDetails");

                    b.Navigation("SyncJournals");
                });

            modelBuilder.Entity("DAL.ERP.Entities.INV.TransactionType", b =>
                {
                    b.Navigation("StoreTransactionMasters");

                    b.Navigation("TransactionTypeUserPrivileges");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PaymentTerm", b =>
                {
                    b.Navigation("PurchasesInvoices");

                    b.Navigation("PurchasesQuotations");

                    b.Navigation("SalesInvoices");

                    b.Navigation("SalesOrders");

                    b.Navigation("SalesQuotations");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesCost", b =>
                {
                    b.Navigation("PurchasesInvoicePurchasesCosts");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesInvoice", b =>
                {
                    b.Navigation("CashTransactionInvoiceReturns");

                    b.Navigation("PurchasesInvoiceDetails");

                    b.Navigation("PurchasesInvoiceJournalHeaders");

                    b.Navigation("PurchasesInvoicePurchasesCosts");

                    b.Navigation("PurchasesInvoiceReturns");

                    b.Navigation("StoreTransactionMasters");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesInvoiceReturn", b =>
                {
                    b.Navigation("CashTransactionInvoiceReturns");

                    b.Navigation("PurchasesInvoiceReturnDetails");

                    b.Navigation("PurchasesInvoiceReturnJournalHeaders");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesOrder", b =>
                {
                    b.Navigation("PurchasesInvoices");

                    b.Navigation("PurchasesOrderDetails");

                    b.Navigation("StoreTransactionMasters");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PUR.PurchasesQuotation", b =>
                {
                    b.Navigation("PurchasesQuotationDetails");
                });

            modelBuilder.Entity("DAL.ERP.Entities.Person", b =>
                {
                    b.Navigation("CashTransactionPersons");

                    b.Navigation("PersonContactData");

                    b.Navigation("PurchasesInvoices");

                    b.Navigation("PurchasesOrders");

                    b.Navigation("PurchasesQuotations");

                    b.Navigation("SalesInvoices");

                    b.Navigation("SalesOrders");

                    b.Navigation("SalesQuotations");

                    b.Navigation("StoreTransactionMasterCustomers");

                    b.Navigation("StoreTransactionMasterSuppliers");
                });

            modelBuilder.Entity("DAL.ERP.Entities.PersonGroup", b =>
                {
                    b.Navigation("Person");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.DiscountType", b =>
                {
                    b.Navigation("SalesInvoiceDetails");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.PriceList", b =>
                {
                    b.Navigation("PriceListDetails");

                    b.Navigation("SalesInvoices");

                    b.Navigation("SalesQuotations");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesInvoice", b =>
                {
                    b.Navigation("CashTransactionInvoiceReturns");

                    b.Navigation("SalesInvoiceDetails");

                    b.Navigation("SalesInvoiceJournalHeaders");

                    b.Navigation("SalesInvoiceReturns");

                    b.Navigation("StoreTransactionMasters");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesInvoiceReturn", b =>
                {
                    b.Navigation("CashTransactionInvoiceReturns");

                    b.Navigation("SalesInvoiceReturnDetails");

                    b.Navigation("SalesInvoiceReturnJournalHeaders");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesOrder", b =>
                {
                    b.Navigation("SalesInvoices");

                    b.Navigation("SalesOrderDetails");

                    b.Navigation("StoreTransactionMasters");
                });

            modelBuilder.Entity("DAL.ERP.Entities.SAL.SalesQuotation", b =>
                {
                    b.Navigation("SalesOrders");

                    b.Navigation("SalesQuotationDetails");
                });
#pragma warning restore 612, 618
        }
    }
}
