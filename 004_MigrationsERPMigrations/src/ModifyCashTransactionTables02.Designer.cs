namespace Migrations.ERP.Migrations
{
    using System;
    using DAL.ERP.ApplicationContext;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

    public partial class ModifyCashTransactionTables02 : Migration
    {
        /// <summary>
        /// Records the model as it stands after this migration. EF Core compares this snapshot with
        /// the next migration's model to work out the schema changes, so editing it changes what
        /// later migrations generate, not the database itself.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Every key that is generated on add uses SQL Server IDENTITY unless a property says
            // otherwise. The length 128 matches SQL Server's limit on identifier names, so longer
            // generated constraint and index names are shortened to fit.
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

                // The table stays in the model for queries but is left out of migrations, so it
                // must already exist in the database. No migration will create or alter it.
                b.ToTable("AppModules", t => t.ExcludeFromMigrations(true));
            });

            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
            {
                b.Property<int>("BillMaterialCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .UseIdentityColumn();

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
                b.Property<int?>("AccountChartTaxesTypeCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .UseIdentityColumn();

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

                b.Property<int?>("CostCenterChartCode")
                    .HasColumnType("int");

                b.Property<int>("CostCenterStatusCode")
                    .HasColumnType("int");

                b.Property<int>("FollowListCode")
                    .HasColumnType("int");

                // The database default is true and false is the CLR default. On insert, EF treats
                // a false value as "not set" and omits it, so the row gets true unless the value
                // is changed after insert.
                b.Property<bool>("IsMain")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bit")
                    .HasDefaultValue(true);

                // The default false equals the CLR default, so a new row gets false whether or not
                // the property was set.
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
                b.HasIndex("ParentId");
                // SerialNo is required, so this index has no NULL filter. Every account in the
                // chart needs a distinct SerialNo, and inserting a duplicate fails with a
                // unique-key violation.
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

                // Database default true. As with IsMain, a false value on a new entity is treated
                // as unset, so the inserted row is visible.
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

                // Database default true. A new bank account inserted with false is stored as true
                // because EF omits the CLR default.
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

            // A cash transaction has every source, target and account link optional: debit and
            // credit accounts, from/to safes, and from/to bank accounts. The schema therefore
            // accepts a row with none of them set, or with several.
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

                b.Property<double>("Amount")
                    .HasColumnType("float");

                // The date column keeps only the calendar day; any time part of
                // CashTransactionDate is dropped on save.
                b.Property<DateTime>("CashTransactionDate")
                    .HasColumnType("date");

                b.Property<int>("CashTransactionSerial")
                    .HasColumnType("int");

                b.Property<int>("CashTransactionTypeCode")
                    .HasColumnType("int");

                // Date only, and nullable, so transactions without a check leave it empty.
                b.Property<DateTime?>("CheckDueDate")
                    .HasColumnType("date");

                b.Property<string>("CheckNO")
                    .HasMaxLength(200)
                    .HasColumnType("nvarchar(200)");

                b.Property<int>("CurrencyCode")
                    .HasColumnType("int");

                b.Property<int>("FinancialBranchCode")
                    .HasColumnType("int");

                b.Property<int?>("FromBanksAccountCode")
                    .HasColumnType("int");

                b.Property<int?>("FromSafeCode")
                    .HasColumnType("int");

                // Nullable, so a cash transaction can exist before any journal header is linked to
                // it.
                b.Property<int?>("JournalHeaderCode")
                    .HasColumnType("int");

                // Required: inserting a null Notes value fails. An empty string is still accepted.
                b.Property<string>("Notes")
                    .IsRequired()
                    .HasMaxLength(500)
                    .HasColumnType("nvarchar(500)");

                // datetime (not datetime2) covers 1753–9999 and rounds to about 3 ms. Earlier
                // dates cannot be stored here.
                b.Property<DateTime?>("PostingDate")
                    .HasColumnType("datetime");

                b.Property<int?>("TargetTypeCodeC")
                    .HasColumnType("int");

                b.Property<int?>("TargetTypeCodeD")
                    .HasColumnType("int");

                b.Property<int?>("ToBanksAccountCode")
                    .HasColumnType("int");

                b.Property<int?>("ToSafeCode")
                    .HasColumnType("int");

                b.HasKey("CashTransactionCode");

                b.HasIndex("AccountsChartCodeC");
                b.HasIndex("AccountsChartCodeD");
                b.HasIndex("CashTransactionTypeCode");
                b.HasIndex("FinancialBranchCode");
                b.HasIndex("FromBanksAccountCode");
                b.HasIndex("FromSafeCode");
                b.HasIndex("JournalHeaderCode");
                b.HasIndex("ToBanksAccountCode");
                b.HasIndex("ToSafeCode");

                b.ToTable("CashTransactions", "Acc");
            });

            // Footer lines belong to one cash transaction and one account. Both links are required
            // and Restrict, so neither parent can be deleted while footers point at it.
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

                // Required like the header's Notes. Nulls are rejected but empty text is allowed.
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

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CashTransactionType", b =>
            {
                // This key has no ValueGeneratedOnAdd or identity, so callers must supply
                // CashTransactionTypeCode on insert. A duplicate value fails on the primary key.
                b.Property<int>("CashTransactionTypeCode")
                    .HasColumnType("int");

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasMaxLength(150)
                    .HasColumnType("nvarchar(150)");

                // tinyint holds 0–255, so EffectTypeCode values outside that range cannot be
                // stored.
                b.Property<byte>("EffectTypeCode")
                    .HasColumnType("tinyint");

                // Default false matches the CLR default, so new types are not predefined unless
                // this is set to true.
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
                    .HasDefaultValue(true);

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
                // Same rule as the accounts chart: SerialNo is required and unique across all cost
                // centers.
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

                // AppModuleCode is a plain int with no foreign key to AppModules, which is
                // excluded from migrations.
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
                    .HasColumnType("int")
                    .UseIdentityColumn();

                b.Property<int>("AccountsChartCode")
                    .HasColumnType("int");

                b.Property<string>("ActualNumber")
                    .HasMaxLength(200)
                    .HasColumnType("nvarchar(200)");

                b.Property<int>("CostCenterChartCode1")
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
                    .HasColumnType("int")
                    .UseIdentityColumn();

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

                // Same true default as the other IsVisible columns. A new safe comes out visible
                // when the property is left at false.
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

                // Same true default as the other IsVisible columns: new tax types are visible
                // unless updated afterwards.
                b.Property<bool>("IsVisible")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bit")
                    .HasDefaultValue(true);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasMaxLength(150)
                    .HasColumnType("nvarchar(150)");

                // real is single precision, about 7 significant digits, unlike the float (double)
                // columns elsewhere.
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

                // nvarchar(450) is the widest Unicode column that fits SQL Server's 900-byte index
                // key (450 × 2 bytes), which the unique index below needs.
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

                // The filter makes the index unique only among non-null serials. Any number of
                // item cards may have a NULL ItemCardSerial, but two cards may not share the same
                // non-null value.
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

                // AlternativeItemCardCode has no foreign key or index in this model. Only
                // ItemCardCode is tied to ItemCard.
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

                // ParentId is a plain nullable column here. No self-referencing foreign key is
                // declared for item groups, so nothing checks that the parent exists.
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

                // Plain column without a foreign key; parent links between item types are not
                // checked by the database.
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

                // tinyint status codes are limited to 0–255.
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

                // decimal(18,2) keeps two fractional digits. SQL Server rounds extra digits on
                // store, e.g. 2.345 is saved as 2.35.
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

                // Stored at two decimal places regardless of how it is computed. For example, 3 ×
                // 1.115 = 3.345 is saved as 3.35.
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

                // No schema is given, so the table goes to the connection's default schema, unlike
                // the Inv and Acc tables.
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

                // No foreign key is declared for ParentId, so store parents are not checked by the
                // database.
                b.Property<int?>("ParentId")
                    .HasColumnType("int");

                b.Property<string>("ResponsiblePerson")
                    .HasColumnType("nvarchar(max)");

                // nvarchar(450) keeps this column indexable for the filtered unique index below
                // (450 × 2 = 900 bytes).
                b.Property<string>("StoreSerial")
                    .HasColumnType("nvarchar(450)");

                b.HasKey("StoreCode");

                b.HasIndex("FinancialBranchCode");
                // Unique only among non-null StoreSerial values. Stores without a serial do not
                // conflict.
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

                // As part of the key, this column is compared at datetime2 precision. Two saves in
                // the same second with different fractions count as distinct rows.
                b.Property<DateTime>("TransactionDate")
                    .HasColumnType("datetime2");

                b.Property<double>("WeightedAverageCost")
                    .HasColumnType("float");

                // The composite key allows one cost row per item, store and TransactionDate. A
                // second row with the same three values is rejected, so repeated entries for one
                // item and store must differ in TransactionDate.
                b.HasKey("ItemCardCode", "StoreCode", "TransactionDate");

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

                // This key only lets EF track instances read from the view. It creates no
                // constraint, because the object is a view.
                b.HasKey("StoreTransactionDetailCode");

                // Same treatment as AppModules: migrations never create this table. Reads go to
                // the view mapped on the next line.
                b.ToTable("StoreTransactions", t => t.ExcludeFromMigrations(true));

                // Entities are read from the StoreTransactions view in the INV schema. The view is
                // defined outside these migrations, so its columns must match the properties
                // listed above or queries fail at run time.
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
                    .HasColumnType("int")
                    .UseIdentityColumn();

                // SecurityUserCode is not tied by a foreign key to SecurityUser in this model;
                // only StoreCode is.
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

                // nvarchar(450) lets the column sit in the filtered unique index below.
                b.Property<string>("SupplierSerial")
                    .HasColumnType("nvarchar(450)");

                b.Property<string>("TaxFileNo")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("TaxIdNo")
                    .HasColumnType("nvarchar(max)");

                b.HasKey("SupplierCode");

                b.HasIndex("SupplierGroupCode");
                // Two suppliers may both have no serial, but a non-null SupplierSerial must be
                // unique.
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

                b.Property<string>("AccountCode")
                    .HasMaxLength(50)
                    .HasColumnType("nvarchar(50)");

                // Nullable decimal(18,2): missing amounts stay NULL rather than 0.
                b.Property<decimal?>("Amount")
                    .HasColumnType("decimal(18,2)");

                b.Property<string>("CostCenterCode")
                    .HasMaxLength(50)
                    .HasColumnType("nvarchar(50)");

                b.Property<int?>("FinancialBranchCode")
                    .HasColumnType("int");

                b.Property<byte?>("IndicatorType")
                    .HasColumnType("tinyint");

                // New sync rows start unsynced. False is both the CLR and database default.
                b.Property<bool>("IsSynced")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bit")
                    .HasDefaultValue(false);

                // Holds at most one character. Longer LineType values are rejected by SQL Server
                // when saved.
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

                // No schema given; created in the default schema like SecurityUser.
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

            // Relationship configuration starts here. Entities are re-entered to add foreign keys
            // and owned types after all properties are declared.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
            {
                // Restrict makes deleting an ItemCard fail while any BillMaterial row still
                // references it.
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

                // The Audit value is stored in the BillMaterial table itself (table splitting).
                // Its key is the owner's key, so every BillMaterial row carries the
                // created/modified columns.
                b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                {
                    b1.Property<int>("BillMaterialCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // CreatedBy and CreationDate are non-null, so every row must be saved with an
                    // Audit holding them.
                    b1.Property<int>("CreatedBy")
                        .HasColumnType("int");

                    b1.Property<DateTime>("CreationDate")
                        .HasColumnType("datetime");

                    // Null until the row is first modified.
                    b1.Property<DateTime?>("ModificationDate")
                        .HasColumnType("datetime");

                    b1.Property<int?>("ModifiedBy")
                        .HasColumnType("int");

                    b1.HasKey("BillMaterialCode");

                    // ToTable without a schema still names the owner's table. The owned columns
                    // land in Inv.BillMaterial with the owner.
                    b1.ToTable("BillMaterial");

                    // The owned part shares the owner's key, so there is exactly one Audit per
                    // BillMaterial and it is deleted with it.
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
                // No OnDelete is given on a required link, so EF's convention of cascade delete
                // applies. Deleting an account removes its AccountChartTaxesType rows.
                b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountCharttNavigation")
                    .WithMany("AccountChartTaxesTypeNavigation")
                    .HasForeignKey("AccountsChartCode")
                    .IsRequired();

                // Cascade by convention as well. Deleting a tax type removes its links to
                // accounts.
                b.HasOne("DAL.ERP.Entities.GenerlLedger.TaxesType", "TaxesTypeNavigation")
                    .WithMany("AccountChartTaxesTypeNavigation")
                    .HasForeignKey("TaxesTypeCode")
                    .IsRequired();

                b.Navigation("AccountCharttNavigation");
                b.Navigation("TaxesTypeNavigation");
            });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountsChart", b =>
            {
                // Optional and Restrict: an account may have no cost center, but a cost center in
                // use cannot be deleted.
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

                // Self-reference for the account tree. Being optional with no OnDelete, EF nulls
                // ParentId on loaded children when a parent is deleted, and the database itself
                // takes no action.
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
                // Three separate links to AccountsChart need distinct navigation pairs so EF can
                // tell them apart. Only the main account is required.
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

                // Required with no OnDelete, so it cascades: deleting a Bank deletes its
                // BanksAccounts. If any of those are referenced by cash transactions, the Restrict
                // links there make the delete fail.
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
                // The C and D links both point at AccountsChart. Each needs its own collection
                // (CashTransactionsC, CashTransactionsD) on the account side.
                b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountsChartC")
                    .WithMany("CashTransactionsC")
                    .HasForeignKey("AccountsChartCodeC")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountsChartD")
                    .WithMany("CashTransactionsD")
                    .HasForeignKey("AccountsChartCodeD")
                    .OnDelete(DeleteBehavior.Restrict);

                // Every cash transaction needs a type, and a type with transactions cannot be
                // deleted.
                b.HasOne("DAL.ERP.Entities.GenerlLedger.CashTransactionType", "CashTransactionType")
                    .WithMany("CashTransactions")
                    .HasForeignKey("CashTransactionTypeCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("DAL.ERP.Entities.FinancialBranch", "FinancialBranch")
                    .WithMany("CashTransactions")
                    .HasForeignKey("FinancialBranchCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // From and To bank accounts are separate optional links, so a transfer may name
                // both while a simple receipt or payment names one.
                b.HasOne("DAL.ERP.Entities.GenerlLedger.BanksAccount", "FromBanksAccount")
                    .WithMany("FromCashTransactions")
                    .HasForeignKey("FromBanksAccountCode")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("DAL.ERP.Entities.GenerlLedger.Safe", "FromSafe")
                    .WithMany("FromCashTransactions")
                    .HasForeignKey("FromSafeCode")
                    .OnDelete(DeleteBehavior.Restrict);

                // Restrict keeps a journal header from being deleted while cash transactions still
                // point at it.
                b.HasOne("DAL.ERP.Entities.GenerlLedger.JournalHeader", "JournalHeader")
                    .WithMany("CashTransactions")
                    .HasForeignKey("JournalHeaderCode")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("DAL.ERP.Entities.GenerlLedger.BanksAccount", "ToBanksAccount")
                    .WithMany("ToCashTransactions")
                    .HasForeignKey("ToBanksAccountCode")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("DAL.ERP.Entities.GenerlLedger.Safe", "ToSafe")
                    .WithMany("ToCashTransactions")
                    .HasForeignKey("ToSafeCode")
                    .OnDelete(DeleteBehavior.Restrict);

                // Audit columns live in Acc.CashTransactions and share CashTransactionCode as key.
                b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                {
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
                b.Navigation("FinancialBranch");
                b.Navigation("FromBanksAccount");
                b.Navigation("FromSafe");
                b.Navigation("JournalHeader");
                b.Navigation("ToBanksAccount");
                b.Navigation("ToSafe");
            });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CashTransactionFooter", b =>
            {
                b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountsChart")
                    .WithMany("CashTransactionFooters")
                    .HasForeignKey("AccountsChartCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Restrict means a cash transaction cannot be deleted until its footer lines are
                // removed first.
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
                // Cost center tree. The optional parent with no OnDelete behaves like the account
                // tree: no database action on delete.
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
                // Optional: a general preparation may have no journal type. A journal type in use
                // cannot be deleted.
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

                // CostCenterChart1 is required while 2 and 3 are optional, so every journal line
                // names at least one cost center.
                b.HasOne("DAL.ERP.Entities.GenerlLedger.CostCenterChart", "CostCenterChart1")
                    .WithMany("JournalFooters1")
                    .HasForeignKey("CostCenterChartCode1")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("DAL.ERP.Entities.GenerlLedger.CostCenterChart", "CostCenterChart2")
                    .WithMany("JournalFooters2")
                    .HasForeignKey("CostCenterChartCode2")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("DAL.ERP.Entities.GenerlLedger.CostCenterChart", "CostCenterChart3")
                    .WithMany("JournalFooters3")
                    .HasForeignKey("CostCenterChartCode3")
                    .OnDelete(DeleteBehavior.Restrict);

                // Restrict: journal footers must be deleted before their header.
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
                // Required and Restrict: every safe has an account, and that account cannot be
                // deleted while the safe exists.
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
                // Required with no OnDelete, so by convention deleting the account cascades to its
                // tax types.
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

                // Creation holds only CreatedBy and CreationDate. Stocktaking masters keep no
                // modification fields, unlike CreateModify owners.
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
                // Optional: a store may exist without a financial branch.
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
                // All three source links are optional, so a store transaction may come from a
                // purchase order, a stocktaking, a supplier, or none of these.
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

                // Required: every store transaction master names the store it belongs to.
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

                // Creation-only audit, as with StocktakingMaster: no modified-by or modified-date
                // columns.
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
                // Optional: sync journal rows can exist without a store transaction master.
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

            // The remaining blocks only declare the collection side of relationships already
            // configured above, so each navigation is registered on both ends.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
            {
                b.Navigation("BillMaterialItemContent");
            });

            modelBuilder.Entity("DAL.ERP.Entities.FinancialBranch", b =>
            {
                b.Navigation("CashTransactions");
                b.Navigation("JournalHeaders");
                b.Navigation("Stores");
            });

            // AccountsChart is the principal for many links. Because most are Restrict, deleting
            // an account fails while any of these collections has rows.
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

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CashTransaction", b =>
            {
                b.Navigation("CashTransactionFooters");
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
        }
    }
}
