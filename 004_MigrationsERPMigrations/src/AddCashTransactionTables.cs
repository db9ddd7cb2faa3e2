/*
 * Describes, through EF Core's ModelBuilder, the relational model that the
 * AddCashTransactionTables migration leaves in the SQL Server database: every entity's columns,
 * keys, indexes, table and schema, then each relationship and owned audit type, then the
 * collection navigations on the principal side. BuildTargetModel is the only method, and EF Core
 * reads its result as the migration's target model, the schema state once the migration has been
 * applied. The calls make three passes over the same entity names, so later passes refer to
 * properties and types the first pass declared. Entities are named by string rather than by CLR
 * type, so the description does not depend on the current shape of the entity classes.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    public partial class AddCashTransactionTables : Migration
    {
        /// <summary>
        /// Fills the given builder in three passes. The first declares every entity's scalar
        /// properties, primary key, indexes and table. The second adds foreign keys, delete
        /// behaviour and owned Audit types. The third lists the collection navigations each
        /// principal exposes. The passes are split so that a relationship in the second pass, such
        /// as CashTransactionFooter to CashTransaction, refers to key and foreign key properties
        /// the first pass already set up, whatever order the entities appear in. Changing a
        /// property name in one pass means changing every string that repeats it in the others.
        /// </summary>
        protected override void BuildTargetModel(Microsoft.EntityFrameworkCore.ModelBuilder modelBuilder)
        {
            // The 128 limit is SQL Server's identifier length. EF Core shortens any table, key,
            // index or constraint name it derives beyond that length, so long names such as those
            // built from the three AccountsChart foreign keys on BanksAccounts stay valid.
            modelBuilder
                .HasAnnotation("ProductVersion", "5.0.1")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Makes SQL Server IDENTITY the value strategy for integer keys. Each key declared
            // below with ValueGeneratedOnAdd and UseIdentityColumn gets a column the database
            // numbers itself, by default starting at 1 and rising by 1. EF Core leaves the key out
            // of the INSERT and reads the assigned value back. Keys without that call, such as
            // CashTransactionTypeCode, must be supplied by the caller.
            modelBuilder.UseIdentityColumns();

            // AppModule is mapped for reading and writing through the context, but its table is
            // kept out of migrations further down, so this block only tells EF Core what shape to
            // expect.
            modelBuilder.Entity("DAL.ERP.Entities.AppModule", b =>
                {
                    // Identity key, so a new module gets its code from the database and any value
                    // set in code before saving is ignored.
                    b.Property<int>("AppModuleCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // Both name columns are NOT NULL with a 150-character limit. A longer string
                    // fails at the database when saved, not when the property is set.
                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<bool>("IsLicensed")
                        .HasColumnType("bit");

                    // Optional, up to 1000 characters, and not indexed, so finding a module by
                    // this value scans the table.
                    b.Property<string>("LicenseNumber")
                        .HasMaxLength(1000)
                        .HasColumnType("nvarchar(1000)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("AppModuleCode");

                    // ExcludeFromMigrations keeps AppModules in the model for queries and updates,
                    // but no migration creates, alters or drops it. The table and its columns must
                    // already exist as declared here, or queries fail at run time rather than when
                    // the migration runs.
                    b.ToTable("AppModules", t => t.ExcludeFromMigrations());
                });

            // One BillMaterial row ties an item card and a unit to a recipe, with a quantity and
            // date. Its contents are BillMaterialItemContent rows that point back to it through
            // BillMaterialCode.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
                {
                    b.Property<int>("BillMaterialCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // SQL Server datetime keeps the time of day to about 3 ms and cannot hold
                    // years before 1753. An unset DateTime, whose value is DateTime.MinValue,
                    // therefore fails on insert.
                    b.Property<System.DateTime>("Date")
                        .HasColumnType("datetime");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    // float is an 8-byte SQL Server floating-point type matching double.
                    // Quantities are stored in binary, so a value such as 0.1 is held
                    // approximately.
                    b.Property<double>("Quantity")
                        .HasColumnType("float");

                    b.Property<int>("RecipeCode")
                        .HasColumnType("int");

                    b.Property<int>("SerialNo")
                        .HasMaxLength(100)
                        .HasColumnType("int");

                    b.HasKey("BillMaterialCode");

                    // EF Core indexes each foreign key column it maps a relationship on. The three
                    // indexes here back the ItemCard, ItemUnit and Recipe relationships declared
                    // in the second pass.
                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.HasIndex("RecipeCode");

                    // The second argument puts the table in the Inv schema. Every inventory and
                    // purchasing table here uses that schema, while the ledger tables use Acc.
                    b.ToTable("BillMaterial", "Inv");
                });

            // Lines inside a bill of material. Each row names an item card, a unit and a quantity,
            // and belongs to one BillMaterial through BillMaterialCode.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterialItemContent", b =>
                {
                    b.Property<int>("BillMaterialItemContentCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // Foreign key to BillMaterial. The relationship at the second pass uses
                    // Restrict, so a BillMaterial cannot be deleted while any of these rows still
                    // point to it.
                    b.Property<int>("BillMaterialCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    b.Property<double>("Quantity")
                        .HasColumnType("float");

                    // Surrogate identity key. Nothing here stops the same item and unit from
                    // appearing twice under one BillMaterialCode, because none of the indexes
                    // below is unique.
                    b.HasKey("BillMaterialItemContentCode");

                    b.HasIndex("BillMaterialCode");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.ToTable("BillMaterialItemContent", "Inv");
                });

            // Branches referenced by cash transactions, journal headers and stores, all through
            // FinancialBranchCode.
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

                    // Required, at most 50 characters, with no index and no uniqueness, so two
                    // branches can share a serial as far as the database is concerned.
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

            // Link rows pairing an AccountsChart account with a TaxesType. Both sides are required
            // relationships declared in the second pass.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountChartTaxesType", b =>
                {
                    // The key's CLR type is nullable, yet as a primary key the column is NOT NULL,
                    // and the identity strategy still gives each row its number on insert.
                    b.Property<int?>("AccountChartTaxesTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // IsRequired turns this nullable CLR property into a NOT NULL column, so
                    // saving a row whose AccountsChartCode is null fails even though the C# type
                    // allows it.
                    b.Property<int?>("AccountsChartCode")
                        .IsRequired()
                        .HasColumnType("int");

                    b.Property<int>("TaxesTypeCode")
                        .HasColumnType("int");

                    b.HasKey("AccountChartTaxesTypeCode");

                    // Both foreign keys get their own index. Neither is unique, so the same
                    // account and tax type pair may be stored more than once.
                    b.HasIndex("AccountsChartCode");

                    b.HasIndex("TaxesTypeCode");

                    b.ToTable("AccountChartTaxesTypes", "Acc");
                });

            // The chart of accounts. Rows form a tree through ParentId, and each account points to
            // a cost center status, a follow list and, optionally, a cost center.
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

                    // Nullable, so an account may have no cost center. CostCenterStatusCode and
                    // FollowListCode below are plain ints and must always name existing rows.
                    b.Property<int?>("CostCenterChartCode")
                        .HasColumnType("int");

                    b.Property<int>("CostCenterStatusCode")
                        .HasColumnType("int");

                    b.Property<int>("FollowListCode")
                        .HasColumnType("int");

                    // With ValueGeneratedOnAdd and a database default of true, EF Core leaves the
                    // column out of the INSERT when the property holds the CLR default false. The
                    // row then gets true from the default, so a new account saved with IsMain =
                    // false is stored as true.
                    b.Property<bool>("IsMain")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(true);

                    // Here the database default false equals the CLR default, so leaving the
                    // property unset and setting it to false both store false.
                    b.Property<bool>("IsRelatedToTaxes")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    // No database default, so the value written is exactly what the property
                    // holds, false when left unset.
                    b.Property<bool>("IsVisible")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // Nullable self-reference. Root accounts keep it null, and a child account's
                    // ParentId names another AccountsChartCode.
                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    // Required serial of up to 100 characters. The unique index below makes it the
                    // natural key of an account.
                    b.Property<string>("SerialNo")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.HasKey("AccountsChartCode");

                    b.HasIndex("CostCenterChartCode");

                    b.HasIndex("CostCenterStatusCode");

                    b.HasIndex("FollowListCode");

                    b.HasIndex("ParentId");

                    // Unique and unfiltered. Since SerialNo is NOT NULL, every account must carry
                    // a distinct serial, and inserting a duplicate raises a unique-key error at
                    // save time.
                    b.HasIndex("SerialNo")
                        .IsUnique();

                    b.ToTable("AccountsChart", "Acc");
                });

            // Banks, each with required names and a SWIFT code. Bank accounts refer to them
            // through BankCode.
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

                    // Default true with ValueGeneratedOnAdd. A new bank saved with IsVisible =
                    // false is written without the column and comes back as true.
                    b.Property<bool>("IsVisible")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(true);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // Required, up to 200 characters, not indexed and not unique.
                    b.Property<string>("SwiftCode")
                        .IsRequired()
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.HasKey("BankCode");

                    b.ToTable("Banks", "Acc");
                });

            // An account held at a bank. It is tied to one required ledger account and,
            // optionally, to separate payable and receivable ledger accounts.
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

                    // Three columns point to the same AccountsChart table. The second pass gives
                    // each its own navigation pair, and only the first is required.
                    b.Property<int>("AccountsChartCode")
                        .HasColumnType("int");

                    b.Property<int?>("AccountsChartCodePayable")
                        .HasColumnType("int");

                    b.Property<int?>("AccountsChartCodeReceivable")
                        .HasColumnType("int");

                    b.Property<int>("BankCode")
                        .HasColumnType("int");

                    // CurrencyCode is a plain int with no relationship in this model, so no
                    // foreign key constraint or index checks it.
                    b.Property<int>("CurrencyCode")
                        .HasColumnType("int");

                    // Same default-true rule as Bank.IsVisible: saving false on insert yields
                    // true.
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

            // A cash movement. It records an amount between an optional credit account (C columns)
            // and an optional debit account (D columns), typed by CashTransactionType, under a
            // branch, and possibly linked to the journal header it was posted to. Its lines are
            // CashTransactionFooter rows.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CashTransaction", b =>
                {
                    b.Property<int>("CashTransactionCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // The C and D pairs mirror each other: AccountsChartCodeC and TargetTypeCodeC
                    // describe one side, the D columns the other. Both account codes are nullable,
                    // so either side may be left empty.
                    b.Property<int?>("AccountsChartCodeC")
                        .HasColumnType("int");

                    b.Property<int?>("AccountsChartCodeD")
                        .HasColumnType("int");

                    // Stored as float, an 8-byte binary value, so cent amounts are approximate.
                    // The footers use float for Amount as well.
                    b.Property<double>("Amount")
                        .HasColumnType("float");

                    // SQL Server date drops the time of day. A DateTime carrying a time such as
                    // 14:30 is stored with its date only, and reads back at midnight.
                    b.Property<System.DateTime>("CashTransactionDate")
                        .HasColumnType("date");

                    // Plain int with no index and no uniqueness, so nothing in the database stops
                    // two transactions sharing a serial.
                    b.Property<int>("CashTransactionSerial")
                        .HasColumnType("int");

                    b.Property<int>("CashTransactionTypeCode")
                        .HasColumnType("int");

                    // Nullable datetime2, which holds any DateTime value including
                    // DateTime.MinValue. CashTransactionDate and PostingDate use other types with
                    // narrower rules.
                    b.Property<System.DateTime?>("CheckDueDate")
                        .HasColumnType("datetime2");

                    // nvarchar(max) has no length limit, but SQL Server cannot use such a column
                    // as an index key, so it cannot be indexed as it stands.
                    b.Property<string>("CheckNO")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("CurrencyCode")
                        .HasColumnType("int");

                    b.Property<int>("FinancialBranchCode")
                        .HasColumnType("int");

                    // Nullable link to a JournalHeader, so a transaction can be saved before, or
                    // without, a journal entry.
                    b.Property<int?>("JournalHeaderCode")
                        .HasColumnType("int");

                    // Required and capped at 500 characters. An empty string satisfies NOT NULL, a
                    // null does not.
                    b.Property<string>("Notes")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    // Nullable datetime, with the 1753 lower bound and roughly 3 ms precision of
                    // that type whenever a value is set.
                    b.Property<System.DateTime?>("PostingDate")
                        .HasColumnType("datetime");

                    // TargetTypeCodeC and TargetTypeCodeD are plain nullable ints with no
                    // relationship here, so they carry no foreign key or index.
                    b.Property<int?>("TargetTypeCodeC")
                        .HasColumnType("int");

                    b.Property<int?>("TargetTypeCodeD")
                        .HasColumnType("int");

                    b.HasKey("CashTransactionCode");

                    // Five indexes, one per foreign key the second pass declares. The C and D
                    // account columns each get their own.
                    b.HasIndex("AccountsChartCodeC");

                    b.HasIndex("AccountsChartCodeD");

                    b.HasIndex("CashTransactionTypeCode");

                    b.HasIndex("FinancialBranchCode");

                    b.HasIndex("JournalHeaderCode");

                    b.ToTable("CashTransactions", "Acc");
                });

            // Lines of a cash transaction. Each names a ledger account, an amount, notes and a
            // target type, and belongs to one CashTransaction.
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

                    // Required int with no relationship, unlike the nullable TargetTypeCodeC and
                    // TargetTypeCodeD on the parent.
                    b.Property<int>("TargetTypeCode")
                        .HasColumnType("int");

                    b.HasKey("CashTransactionFooterCode");

                    b.HasIndex("AccountsChartCode");

                    b.HasIndex("CashTransactionCode");

                    b.ToTable("CashTransactionFooters", "Acc");
                });

            // The key has no ValueGeneratedOnAdd or identity, so each type's code is chosen by
            // whoever inserts it, and inserting a code already present fails on the primary key.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CashTransactionType", b =>
                {
                    b.Property<int>("CashTransactionTypeCode")
                        .HasColumnType("int");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // tinyint holds 0 to 255 and maps to byte.
                    b.Property<byte>("EffectTypeCode")
                        .HasColumnType("tinyint");

                    // Default false, equal to the CLR default, so rows inserted without setting it
                    // store false.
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

            // Cost centers, a tree through ParentId like the chart of accounts. They are
            // referenced from AccountsChart and up to three times from each JournalFooter.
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

                    // Default true with ValueGeneratedOnAdd, so, as with AccountsChart.IsMain, a
                    // new row saved with false is stored as true.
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

                    // Unique on the required SerialNo, so each cost center's serial must be
                    // distinct.
                    b.HasIndex("SerialNo")
                        .IsUnique();

                    b.ToTable("CostCenterChart", "Acc");
                });

            // A lookup table with two required names. AccountsChart.CostCenterStatusCode must name
            // one of its rows.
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

            // Lookup rows referenced by AccountsChart.FollowListCode. PostToNextYear is a plain
            // bit with no default.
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

            // Ties an AppModuleCode to an optional JournalType.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.GeneralPreparation", b =>
                {
                    b.Property<int>("GeneralPreparationCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // AppModuleCode is a plain int here. No relationship to AppModule is declared,
                    // so there is no foreign key to that table.
                    b.Property<int>("AppModuleCode")
                        .HasColumnType("int");

                    b.Property<int?>("JournalTypeCode")
                        .HasColumnType("int");

                    b.HasKey("GeneralPreparationCode");

                    b.HasIndex("JournalTypeCode");

                    b.ToTable("GeneralPreparations", "Acc");
                });

            // Lines of a journal entry. Each line debits or credits one account, in a currency,
            // under one required and up to two optional cost centers.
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

                    // CostCenterChartCode1 is a non-nullable int and its relationship is required.
                    // CostCenterChartCode2 and CostCenterChartCode3 are nullable and optional.
                    b.Property<int>("CostCenterChartCode1")
                        .HasColumnType("int");

                    b.Property<int?>("CostCenterChartCode2")
                        .HasColumnType("int");

                    b.Property<int?>("CostCenterChartCode3")
                        .HasColumnType("int");

                    // Credit, Debit, EqCredit and EqDebit all default to 0.0 in the database.
                    // Because that equals the CLR default, an unset amount and an explicit 0 both
                    // end up as 0.
                    b.Property<double>("Credit")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValue(0.0);

                    b.Property<int>("CurrencyCode")
                        .HasColumnType("int");

                    b.Property<double>("Debit")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValue(0.0);

                    b.Property<double>("EqCredit")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValue(0.0);

                    b.Property<double>("EqDebit")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValue(0.0);

                    b.Property<string>("JournalArabicDescription")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("JournalDescription")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<int>("JournalHeaderCode")
                        .HasColumnType("int");

                    // Plain int with no index or uniqueness, so the line order within a header is
                    // kept only by the values callers write.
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

            // Journal entry headers, each under a branch and a journal type. Cash transactions and
            // journal footers point to them.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.JournalHeader", b =>
                {
                    b.Property<int>("JournalHeaderCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("ActualNumber")
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    // CanceledDate and UnCanceledDate are both nullable datetime2, so a header can
                    // carry neither, either or both.
                    b.Property<System.DateTime?>("CanceledDate")
                        .HasColumnType("datetime2");

                    // EqTotalCredit and EqTotalDebit are stored columns with no formula in this
                    // model, so they hold whatever is written and are not derived from the footers
                    // by the database.
                    b.Property<double>("EqTotalCredit")
                        .HasColumnType("float");

                    b.Property<double>("EqTotalDebit")
                        .HasColumnType("float");

                    b.Property<int>("FinancialBranchCode")
                        .HasColumnType("int");

                    b.Property<string>("JournalArabicDescription")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<System.DateTime>("JournalDate")
                        .HasColumnType("datetime2");

                    b.Property<string>("JournalDescription")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    // JournalHeaderSerial and JournalTypeFinancialBranchSerial are plain ints with
                    // no index or uniqueness.
                    b.Property<int>("JournalHeaderSerial")
                        .HasColumnType("int");

                    b.Property<int>("JournalTypeCode")
                        .HasColumnType("int");

                    b.Property<int>("JournalTypeFinancialBranchSerial")
                        .HasColumnType("int");

                    b.Property<System.DateTime?>("UnCanceledDate")
                        .HasColumnType("datetime2");

                    // Stored separately from JournalDate. Nothing in this model keeps the two
                    // consistent.
                    b.Property<int>("Year")
                        .HasColumnType("int");

                    b.HasKey("JournalHeaderCode");

                    b.HasIndex("FinancialBranchCode");

                    b.HasIndex("JournalTypeCode");

                    b.ToTable("JournalHeaders", "Acc");
                });

            // Journal types with two names and a required serial of up to 100 characters. Unlike
            // AccountsChart, this serial has no unique index.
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

            // Cash safes, each tied to one required ledger account through AccountsChartCode.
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

                    // Default true with ValueGeneratedOnAdd, so a new safe saved with IsVisible =
                    // false is stored as true.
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

            // Tax types, each tied to one required ledger account, with a rate or amount in
            // TaxValue.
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

                    // real is SQL Server's 4-byte floating type and maps to float in C#, keeping
                    // about 7 significant digits, so 14.125 is exact while 0.14 is approximate.
                    b.Property<float>("TaxValue")
                        .HasColumnType("real");

                    b.HasKey("TaxesTypeCode");

                    b.HasIndex("AccountsChartCode");

                    b.ToTable("TaxesType", "Acc");
                });

            // Item master data. Each item belongs to a category, group, type and nature, all
            // required, and carries stock limits and descriptions in both languages.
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

                    // DemandLimit, ExpireAlarm, MaximumUnit, MinimumUnit, OverdraftQuantity and
                    // SlackPeriod are all nullable floats, so each may be left unset independently
                    // of the bits beside it.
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

                    // nvarchar(450) rather than max so the column can be an index key. At 2 bytes
                    // per character, 450 characters fill SQL Server's 900-byte limit for an index
                    // key.
                    b.Property<string>("ItemCardSerial")
                        .HasColumnType("nvarchar(450)");

                    b.Property<int>("ItemCategoryCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemGroupCode")
                        .HasColumnType("int");

                    // nvarchar(max) with no limit, so the whole value is kept in the row's
                    // large-value storage and cannot be indexed.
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

                    b.HasIndex("ItemCategoryCode");

                    b.HasIndex("ItemGroupCode");

                    b.HasIndex("ItemTypeCode");

                    b.HasIndex("NatureItemCode");

                    // A unique index that skips NULL rows. Without the filter SQL Server would
                    // treat NULL as a value and allow only one item without a serial. With it, any
                    // number of items may have no serial, while each non-null serial must be
                    // distinct.
                    b.HasIndex("ItemCardSerial")
                        .IsUnique()
                        .HasFilter("[ItemCardSerial] IS NOT NULL");

                    b.ToTable("ItemCard", "Inv");
                });

            // Pairs an item card with an alternative item.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardAlternative", b =>
                {
                    b.Property<int>("ItemCardAlternativeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // AlternativeItemCardCode has no relationship here, so only ItemCardCode is a
                    // foreign key to ItemCard, and this column gets no index or constraint.
                    b.Property<int>("AlternativeItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.HasKey("ItemCardAlternativeCode");

                    b.HasIndex("ItemCardCode");

                    b.ToTable("ItemCardAlternative", "Inv");
                });

            // Units an item is sold or bought in, with a conversion factor and prices per unit.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnit", b =>
                {
                    b.Property<int>("ItemCardUnitCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // Factor is a float with no default or check, so a zero or negative factor is
                    // accepted by the database.
                    b.Property<double>("Factor")
                        .HasColumnType("float");

                    // Plain bit. No filtered unique index restricts an item to one default unit,
                    // so several rows of one item may all be true.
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

            // Barcodes per item and unit. The key is named with an Id suffix but behaves like the
            // other identity keys.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnitBarCode", b =>
                {
                    b.Property<int>("ItemCardUnitBarCodeId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // Required nvarchar(max). It can hold long codes, but it is not indexed or
                    // unique, so duplicate barcodes are accepted.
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

            // Item categories with two required 250-character names. ItemCard.ItemCategoryCode
            // must name one of them.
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

                    // ParentId is a nullable int with no relationship or index, so groups can be
                    // nested by convention only, without a self-referencing foreign key.
                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    b.HasKey("ItemGroupCode");

                    b.ToTable("ItemGroup", "Inv");
                });

            // Item types, shaped like ItemGroup, including an unlinked nullable ParentId.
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

            // Units of measure, referenced from bills of material, item units, barcodes, purchase
            // and stocktaking lines and store transaction lines.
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

            // Nature lookup for ItemCard.NatureItemCode.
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

            // Purchase orders to a supplier, with a status, the user who set it and when.
            modelBuilder.Entity("DAL.ERP.Entities.Purchases.PurchasesOrder", b =>
                {
                    b.Property<int>("PurchasesOrderCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // ConslidatedPurchasesRequestCode and PurchasesQuotationCode are nullable ints
                    // with no relationship in this model, so neither is checked against any table.
                    b.Property<int?>("ConslidatedPurchasesRequestCode")
                        .HasColumnType("int");

                    b.Property<string>("Notes")
                        .HasColumnType("nvarchar(max)");

                    // PurchasesOrderDate and ShipmentDate use SQL Server date, so only the
                    // calendar day is kept.
                    b.Property<System.DateTime>("PurchasesOrderDate")
                        .HasColumnType("date");

                    b.Property<int?>("PurchasesQuotationCode")
                        .HasColumnType("int");

                    b.Property<System.DateTime>("ShipmentDate")
                        .HasColumnType("date");

                    // Status is a tinyint from 0 to 255. StatusBy, StatusComment and StatusDate
                    // are nullable, so a status can be stored without recording who set it or
                    // when.
                    b.Property<byte>("Status")
                        .HasColumnType("tinyint");

                    b.Property<int?>("StatusBy")
                        .HasColumnType("int");

                    b.Property<string>("StatusComment")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<System.DateTime?>("StatusDate")
                        .HasColumnType("datetime");

                    b.Property<int>("SupplierCode")
                        .HasColumnType("int");

                    b.HasKey("PurchasesOrderCode");

                    b.HasIndex("SupplierCode");

                    b.ToTable("PurchasesOrders", "Inv");
                });

            // Order lines. Each names an item card, a unit and its order, with quantity and prices
            // in decimal rather than float.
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

                    // decimal(18,2) keeps 16 digits before the point and 2 after. SQL Server
                    // rounds extra places when storing, so 12.345 becomes 12.35.
                    b.Property<decimal>("Quantity")
                        .HasColumnType("decimal(18,2)");

                    b.Property<byte>("Status")
                        .HasColumnType("tinyint");

                    b.Property<int?>("StatusBy")
                        .HasColumnType("int");

                    b.Property<string>("StatusComment")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<System.DateTime?>("StatusDate")
                        .HasColumnType("datetime");

                    // TotalPrice is its own column with no formula here, so it is not kept equal
                    // to Quantity times UnitPrice by the database. Each line has its own status
                    // fields like the order.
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

            // Supplier quotations. Unlike PurchasesOrder, ConslidatedPurchasesRequestCode is a
            // non-nullable int here, though still without a relationship.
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

                    b.Property<System.DateTime>("PurchasesQuotationDate")
                        .HasColumnType("date");

                    b.Property<System.DateTime>("ShipmentDate")
                        .HasColumnType("date");

                    b.Property<int>("SupplierCode")
                        .HasColumnType("int");

                    b.HasKey("PurchasesQuotationCode");

                    b.HasIndex("SupplierCode");

                    b.ToTable("PurchasesQuotations", "Inv");
                });

            // Quotation lines, shaped like order lines without the status columns.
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

            // Recipes with two names. BillMaterial.RecipeCode points to them, and the relationship
            // is required with Restrict.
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

            // User accounts. Every string column is nvarchar(max) and nullable, so none has a
            // length limit or NOT NULL rule here.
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

                    // SecurityGroupCode, SecurityLevel and the nullable DefaultMenuCode,
                    // EmployeeCode and UserTypeCode are plain ints with no relationship in this
                    // model.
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

                    // No schema argument, so the table lives in the database's default schema,
                    // unlike the Inv and Acc tables around it.
                    b.ToTable("SecurityUser");
                });

            // Per-item lines of a stock count. Each holds the book balance, the counted balance
            // and their difference for one item, unit and optional expiry date.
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

                    // Difference is stored, not computed, so the database does not check that it
                    // equals ActualBalance minus BookBalance, for instance 7 minus 10 giving -3.
                    b.Property<double>("Difference")
                        .HasColumnType("float");

                    b.Property<System.DateTime?>("ExpireDate")
                        .HasColumnType("date");

                    // ItemCode and UnitCode are the foreign keys to ItemCard and ItemUnit. The
                    // second pass names their navigations Item and Unit.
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

            // A stock count at one store on one date. Its detail rows and any store transactions
            // it produced point back to it.
            modelBuilder.Entity("DAL.ERP.Entities.StocktakingMaster", b =>
                {
                    b.Property<int>("StocktakingMasterCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<System.DateTime>("StocktakingDate")
                        .HasColumnType("date");

                    b.Property<int>("StoreCode")
                        .HasColumnType("int");

                    b.HasKey("StocktakingMasterCode");

                    b.HasIndex("StoreCode");

                    b.ToTable("StocktakingMaster", "Inv");
                });

            // Warehouses. Each may belong to a financial branch and is referenced by counts,
            // transactions, cost history and user privileges.
            modelBuilder.Entity("DAL.ERP.Entities.Store", b =>
                {
                    b.Property<int>("StoreCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // AccountCode, CostCenterCode and ParentId have no relationships here, so the
                    // database does not check them.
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

                    // Filtered unique index, as on ItemCard: stores without a serial are all
                    // allowed, while a given non-null serial may appear only once.
                    b.HasIndex("StoreSerial")
                        .IsUnique()
                        .HasFilter("[StoreSerial] IS NOT NULL");

                    b.ToTable("Store", "Inv");
                });

            // Weighted average cost of an item in a store at a moment in time. There is no
            // surrogate key.
            modelBuilder.Entity("DAL.ERP.Entities.StoreItemWeightedAverageCost", b =>
                {
                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("StoreCode")
                        .HasColumnType("int");

                    b.Property<System.DateTime>("TransactionDate")
                        .HasColumnType("datetime2");

                    b.Property<double>("WeightedAverageCost")
                        .HasColumnType("float");

                    // Composite primary key in this column order. For example, item 5 in store 2
                    // can have one row per distinct TransactionDate, and a second row with the
                    // same three values fails on the key.
                    b.HasKey("ItemCardCode", "StoreCode", "TransactionDate");

                    // Only StoreCode needs its own index. ItemCardCode leads the composite key, so
                    // the key's index already serves lookups and the foreign key by item.
                    b.HasIndex("StoreCode");

                    b.ToTable("StoreItemWeightedAverageCost", "Inv");
                });

            // StoreTransaction is read from a database view, not a table. Its columns flatten a
            // master and a detail row into one record keyed by the detail's code.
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

                    b.Property<System.DateTime?>("DetailTransactionStatusDate")
                        .HasColumnType("datetime2");

                    b.Property<System.DateTime?>("ExpireDate")
                        .HasColumnType("datetime2");

                    // Indicator is a required int with no relationship. Both this view and
                    // StoreTransactionDetail carry it.
                    b.Property<int>("Indicator")
                        .HasColumnType("int");

                    b.Property<int>("ItemCode")
                        .HasColumnType("int");

                    b.Property<byte>("MasterTransactionStatus")
                        .HasColumnType("tinyint");

                    b.Property<int?>("MasterTransactionStatusBy")
                        .HasColumnType("int");

                    b.Property<System.DateTime?>("MasterTransactionStatusDate")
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

                    b.Property<System.DateTime>("TransactionDate")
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

                    // The table mapping is excluded from migrations and the entity is bound to the
                    // view below, so no migration creates, alters or drops anything for it. The
                    // view must exist with these columns before the entity is queried.
                    b.ToTable("StoreTransactions", t => t.ExcludeFromMigrations());

                    // The view is read from the INV schema, written in capitals where the tables
                    // use Inv.
                    b.ToView("StoreTransactions", "INV");
                });

            // Lines of a store transaction. Each moves a quantity of one item and unit in one
            // store under a master, with its own status fields.
            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionDetail", b =>
                {
                    b.Property<int>("StoreTransactionDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // Optional second quantity as a nullable float, kept beside the required
                    // Quantity.
                    b.Property<double?>("AdditionalUnit")
                        .HasColumnType("float");

                    b.Property<System.DateTime?>("ExpireDate")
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

                    // TransactionStatus is a required tinyint. TransactionStatusBy,
                    // TransactionStatusComment and TransactionStatusDate are nullable, so a line's
                    // status can be stored without them.
                    b.Property<byte>("TransactionStatus")
                        .HasColumnType("tinyint");

                    b.Property<int?>("TransactionStatusBy")
                        .HasColumnType("int");

                    b.Property<string>("TransactionStatusComment")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<System.DateTime?>("TransactionStatusDate")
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

            // Header of a store transaction, typed by TransactionType and held at a store, and
            // optionally tied to a purchase order, a stock count and a supplier.
            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionMaster", b =>
                {
                    b.Property<int>("StoreTransactionMasterCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // AccountCode, CostCenterCode and MasterRequestCode are nullable ints with no
                    // relationship here.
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

                    // StoreTransactionMasterSerial is a plain int with no index or uniqueness.
                    b.Property<int>("StoreTransactionMasterSerial")
                        .HasColumnType("int");

                    b.Property<int?>("SupplierCode")
                        .HasColumnType("int");

                    // This table keeps TransactionDate as date, while the StoreTransactions view
                    // exposes a datetime2 TransactionDate.
                    b.Property<System.DateTime>("TransactionDate")
                        .HasColumnType("date");

                    b.Property<byte>("TransactionStatus")
                        .HasColumnType("tinyint");

                    b.Property<int?>("TransactionStatusBy")
                        .HasColumnType("int");

                    b.Property<string>("TransactionStatusComment")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<System.DateTime?>("TransactionStatusDate")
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

            // Grants a security user access to a store. Only the store side is a relationship
            // here, so SecurityUserCode has no foreign key or index.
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

            // Suppliers, each in a required supplier group, with an optional serial and tax
            // identifiers.
            modelBuilder.Entity("DAL.ERP.Entities.Supplier", b =>
                {
                    b.Property<int>("SupplierCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // AccountNoCode is a nullable int with no relationship, so it is not checked
                    // against AccountsChart.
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

                    // Filtered unique index again, so suppliers without a serial are allowed in
                    // any number and each given serial is unique.
                    b.HasIndex("SupplierSerial")
                        .IsUnique()
                        .HasFilter("[SupplierSerial] IS NOT NULL");

                    b.ToTable("Supplier", "Inv");
                });

            // Contact people of a supplier. PersonName and Phone1 are required nvarchar(max), the
            // rest are optional.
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

            // Supplier groups with two names and an optional AccountCode that has no relationship
            // here.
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

            // Rows prepared for journal synchronization, each optionally tied to the store
            // transaction master it came from.
            modelBuilder.Entity("DAL.ERP.Entities.SyncJournal", b =>
                {
                    b.Property<int>("SyncJournalCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // AccountCode and CostCenterCode are strings of up to 50 characters here,
                    // where other tables hold such codes as ints.
                    b.Property<string>("AccountCode")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    // Amount is a nullable decimal(18,2), unlike the float amounts of the ledger
                    // tables, so values round to 2 places when stored.
                    b.Property<decimal?>("Amount")
                        .HasColumnType("decimal(18,2)");

                    b.Property<string>("CostCenterCode")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<int?>("FinancialBranchCode")
                        .HasColumnType("int");

                    b.Property<byte?>("IndicatorType")
                        .HasColumnType("tinyint");

                    // Default false, equal to the CLR default, so new rows are stored as not
                    // synced unless the property is set to true.
                    b.Property<bool>("IsSynced")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    // nvarchar(1) holds exactly one character at most. A longer string fails on
                    // save.
                    b.Property<string>("LineType")
                        .HasMaxLength(1)
                        .HasColumnType("nvarchar(1)");

                    b.Property<string>("Notes")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<int?>("StoreTransactionMasterCode")
                        .HasColumnType("int");

                    // Nullable datetime, so a row can exist with no sync time recorded.
                    b.Property<System.DateTime?>("SyncDateTime")
                        .HasColumnType("datetime");

                    b.Property<System.DateTime?>("TransactionDate")
                        .HasColumnType("date");

                    b.Property<int?>("TransactionTypeCode")
                        .HasColumnType("int");

                    b.HasKey("SyncJournalCode");

                    b.HasIndex("StoreTransactionMasterCode");

                    b.ToTable("SyncJournals", "Inv");
                });

            // Menu entries with controller, action and HTTP method strings. Like SecurityUser, the
            // table has no schema argument.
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

                    // ParentID is a nullable int with no relationship, so menu nesting is not
                    // enforced by a foreign key.
                    b.Property<int?>("ParentID")
                        .HasColumnType("int");

                    b.Property<int?>("Sequence")
                        .HasColumnType("int");

                    b.Property<bool>("ShowInPrivilegePage")
                        .HasColumnType("bit");

                    b.HasKey("SystemMenuCode");

                    b.ToTable("SystemMenu");
                });

            // Store transaction types. The identity key numbers them, and the IsPredefined bit
            // here has no database default, unlike CashTransactionType.IsPredefined.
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

                    // IndicatorType and ShownPrice are required tinyints, each 0 to 255.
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

            // Per-user edit and price-view rights on a transaction type. SecurityUserCode has no
            // relationship here, only TransactionTypeCode does.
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

            // Second pass: each block reopens an entity already declared and adds its
            // relationships and owned types, using only property names set up in the first pass.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
                {
                    // Required one-to-many from ItemCard. Restrict means deleting an item card
                    // that still has bill-of-material rows fails, rather than removing those rows.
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

                    // Audit is an owned CreateModify value. Its properties are stored in the
                    // owner's own table and row, and it has no table of its own.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            // The owned type's key has the same name as the owner's key and,
                            // through WithOwner below, is also its foreign key, so each
                            // BillMaterial row carries exactly one Audit.
                            b1.Property<int>("BillMaterialCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            // ModificationDate and ModifiedBy are nullable, while CreatedBy and
                            // CreationDate are not, so a row can be saved with creation data only.
                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("BillMaterialCode");

                            // Maps the owned properties to BillMaterial, the owner's table, which
                            // is how they end up as extra columns of the same row.
                            b1.ToTable("BillMaterial");

                            // The owned key doubles as the foreign key back to the owner, tying
                            // each Audit to the row with the same BillMaterialCode.
                            b1.WithOwner()
                                .HasForeignKey("BillMaterialCode");
                        });

                    // Registers the reference navigations configured in this block, so each is
                    // part of the model under its name.
                    b.Navigation("Audit");

                    b.Navigation("ItemCard");

                    b.Navigation("ItemUnit");

                    b.Navigation("Recipe");
                });

            // BillMaterialItemContent belongs to BillMaterial and names an item card and a unit.
            // All three are required with Restrict, so none of those parents can be deleted while
            // a content row refers to it.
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

            // FinancialBranch has no foreign keys of its own. This block only adds its Audit
            // columns.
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

            // Both relationships are required and give no delete behaviour. The convention for
            // required relationships is cascade, so deleting an account or a tax type also deletes
            // its AccountChartTaxesType rows.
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

            // An account's cost center is optional with Restrict. Its status and follow list are
            // required with Restrict, so those lookup rows cannot be deleted while accounts use
            // them.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountsChart", b =>
                {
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

                    // Optional self-reference with no delete behaviour given, which for optional
                    // relationships means ClientSetNull. The database refuses to delete a parent
                    // with children. When the children are loaded in the same context, EF Core
                    // sets their ParentId to null first.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "ParentNavigation")
                        .WithMany("AccountsChartNavigation")
                        .HasForeignKey("ParentId");

                    // AccountsChart gets the same owned Audit columns as the other CreateModify
                    // owners, keyed by AccountsChartCode.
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

            // Bank has no foreign keys, only its Audit columns.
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

            // Three separate relationships to AccountsChart, each with its own navigation pair.
            // Only the main account is required, all three use Restrict, so an account referenced
            // in any of the three roles cannot be deleted.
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

                    // Required with no delete behaviour given, so by convention deleting a Bank
                    // cascades and removes its BanksAccounts rows.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.Bank", "Bank")
                        .WithMany("BankAccounts")
                        .HasForeignKey("BankCode")
                        .IsRequired();

                    b.Navigation("AccountsChartCodeNavigation");

                    b.Navigation("AccountsChartCodePayableNavigation");

                    b.Navigation("AccountsChartCodeReceivableNavigation");

                    b.Navigation("Bank");
                });

            // Relationships of a cash transaction. Every one uses Restrict, so no account, type,
            // branch or journal header can be deleted while transactions refer to it.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CashTransaction", b =>
                {
                    // Two relationships to the same AccountsChart table, told apart by their
                    // foreign key columns and by the CashTransactionsC and CashTransactionsD
                    // collections on the account.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountsChartC")
                        .WithMany("CashTransactionsC")
                        .HasForeignKey("AccountsChartCodeC")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountsChartD")
                        .WithMany("CashTransactionsD")
                        .HasForeignKey("AccountsChartCodeD")
                        .OnDelete(DeleteBehavior.Restrict);

                    // CashTransactionType and FinancialBranch are required, so every transaction
                    // must name an existing type and branch when saved.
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

                    // Optional. A transaction with a null JournalHeaderCode is valid, and Restrict
                    // keeps a referenced header from being deleted.
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.JournalHeader", "JournalHeader")
                        .WithMany("CashTransactions")
                        .HasForeignKey("JournalHeaderCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Audit columns for cash transactions, keyed by CashTransactionCode in the
                    // CashTransactions table.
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

                    b.Navigation("JournalHeader");
                });

            // Footers require both an account and a parent transaction, each with Restrict, so a
            // transaction's footers must be deleted before the transaction itself.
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

            // Self-reference for the cost center tree, with the same ClientSetNull default as the
            // account tree.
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

            // CostCenterStatus only gains its Audit columns.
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

            // FollowList only gains its Audit columns.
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

            // Optional JournalType with Restrict, so a general preparation may name no journal
            // type, and a named one cannot be deleted while referenced.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.GeneralPreparation", b =>
                {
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

            // A journal line requires an account, its first cost center and its header. The second
            // and third cost centers are optional. All five use Restrict.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.JournalFooter", b =>
                {
                    b.HasOne("DAL.ERP.Entities.GenerlLedger.AccountsChart", "AccountsChart")
                        .WithMany("JournalFooters")
                        .HasForeignKey("AccountsChartCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Three relationships to CostCenterChart, each paired with its own collection,
                    // JournalFooters1, 2 or 3, on the cost center.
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

                    // Restrict on the header means a journal header cannot be deleted until its
                    // footer lines are removed.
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

            // Branch and journal type are required with Restrict for every journal header.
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

            // JournalType only gains its Audit columns here. Its collections are listed in the
            // third pass.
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

            // A safe requires its ledger account with Restrict. On the account side the collection
            // is named Saves.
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

            // Required with no delete behaviour given, so deleting an account cascades to the tax
            // types tied to it.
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

            // An item card needs a category, group, type and nature, each required with Restrict,
            // so none of those lookup rows can be deleted while items use them.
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

                    // Audit columns for ItemCard, keyed by ItemCardCode.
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

            // The alternative belongs to its item through ItemCardCode only, with Restrict.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardAlternative", b =>
                {
                    b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                        .WithMany("ItemCardAlternative")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ItemCard");
                });

            // An item unit row requires both its item and its unit of measure, each with Restrict.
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

            // A barcode requires its item and unit, so both must exist before it is saved.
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

            // ItemCategory, ItemGroup, ItemType and ItemUnit each gain only Audit columns in this
            // pass.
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

            // An order requires its supplier, with Restrict, and carries Audit columns like the
            // other CreateModify owners.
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

            // Order lines require their item, unit and order, all with Restrict, so an order with
            // lines cannot be deleted directly.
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

            // A quotation requires its supplier with Restrict.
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

            // Quotation lines require item, unit and quotation, mirroring order lines.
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

            // The navigations are named Item and Unit although the targets are ItemCard and
            // ItemUnit. The ItemCode and UnitCode columns link them.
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

            // StocktakingMaster requires its store with Restrict.
            modelBuilder.Entity("DAL.ERP.Entities.StocktakingMaster", b =>
                {
                    b.HasOne("DAL.ERP.Entities.Store", "Store")
                        .WithMany("StocktakingMasters")
                        .HasForeignKey("StoreCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // This owner uses the Creation type instead of CreateModify, so only CreatedBy
                    // and CreationDate are added, with no modification columns.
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

            // A store's branch is optional, matching the nullable FinancialBranchCode, and
            // Restrict keeps a referenced branch from being deleted.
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

            // Both parts of the cost history are required with Restrict, so an item or store with
            // cost rows cannot be deleted.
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

            // Transaction lines require item, store, master and unit, each with Restrict.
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

            // PurchasesOrder, StocktakingMaster and Supplier are optional with Restrict. The
            // transaction store and type are required.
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

                    // The navigation is named TransactionStore and uses the TransactionStoreCode
                    // column, the store the whole transaction is held at.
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

            // Store privileges require their store with Restrict and carry only the creation half
            // of the audit data.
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

            // A supplier requires its group with Restrict.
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

            // Contact rows require their supplier with Restrict, so a supplier with contacts
            // cannot be deleted until the contacts are removed.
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

            // Optional with Restrict, so sync rows may exist without a store transaction, and a
            // referenced transaction cannot be deleted.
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

            // User privileges require their transaction type with Restrict.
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

            // Third pass: each principal lists the collection navigations named in the second
            // pass's WithMany calls. These names must match those strings exactly.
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

            // AccountsChart carries eleven collections, one for each relationship pointing at it,
            // including both cash-transaction sides and the three bank-account roles.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.AccountsChart", b =>
                {
                    b.Navigation("AccountChartTaxesTypeNavigation");

                    b.Navigation("AccountsChartCodePayables");

                    b.Navigation("AccountsChartCodeReceivables");

                    b.Navigation("AccountsChartCodes");

                    b.Navigation("AccountsChartNavigation");

                    b.Navigation("CashTransactionFooters");

                    // CashTransactionsC and CashTransactionsD keep the two account roles of a cash
                    // transaction apart, so each side can be loaded separately.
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

            // The collection of footer lines on a cash transaction.
            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CashTransaction", b =>
                {
                    b.Navigation("CashTransactionFooters");
                });

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.CashTransactionType", b =>
                {
                    b.Navigation("CashTransactions");
                });

            // CostCenterChart exposes accounts, child cost centers and the three per-slot journal
            // footer collections.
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

            // A journal header exposes both the cash transactions linked to it and its own footer
            // lines.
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

            modelBuilder.Entity("DAL.ERP.Entities.GenerlLedger.TaxesType", b =>
                {
                    b.Navigation("AccountChartTaxesTypeNavigation");
                });

            // ItemCard lists ten collections, one for every table with a required foreign key to
            // it shown in the second pass.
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

            // ItemUnit mirrors most of ItemCard's collections, since those line tables also need a
            // unit.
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

            // A purchase order exposes its lines and the store transactions that point to it.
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

            // A stock count exposes its detail lines and the store transactions it is linked to.
            modelBuilder.Entity("DAL.ERP.Entities.StocktakingMaster", b =>
                {
                    b.Navigation("StocktakingDetails");

                    b.Navigation("StoreTransactionMasters");
                });

            // Store exposes its counts, cost history, transaction lines, transaction headers and
            // user privileges.
            modelBuilder.Entity("DAL.ERP.Entities.Store", b =>
                {
                    b.Navigation("StocktakingMasters");

                    b.Navigation("StoreItemWeightedAverageCosts");

                    b.Navigation("StoreTransactionDetails");

                    b.Navigation("StoreTransactionMasters");

                    b.Navigation("StoreUserPrivileges");
                });

            // A store transaction master exposes its lines and its sync journal rows.
            modelBuilder.Entity("DAL.ERP.Entities.StoreTransactionMaster", b =>
                {
                    b.Navigation("StoreTransactionDetails");

                    b.Navigation("SyncJournals");
                });

            // Supplier exposes orders, quotations, store transactions and contact rows.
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

            // TransactionType exposes the store transactions of that type and the user privileges
            // on it.
            modelBuilder.Entity("DAL.ERP.Entities.TransactionType", b =>
                {
                    b.Navigation("StoreTransactionMasters");

                    b.Navigation("TransactionTypeUserPrivileges");
                });
#pragma warning restore 612, 618
        }
    }
}
