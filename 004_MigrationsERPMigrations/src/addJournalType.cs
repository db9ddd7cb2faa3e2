/*
 * Reworks the accounting schema "Acc" for the InventoryContext model. Up swaps the Journal table's
 * key for a new identity key and renames the table to JournalType. It then adds a Banks table and
 * a BanksAccounts table that points to Banks. The steps run in order, because each key or foreign
 * key needs the table or column made just before it.
 */
using System;
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations;

[DbContext(typeof(InventoryContext))]
[Migration("20220313114632_addJournalType")]
public partial class addJournalType : Migration 
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The old key goes before JournalCode is dropped, so the column can be removed even if the
        // key covers it.
        migrationBuilder.DropPrimaryKey("PK_Journal", "Journal", "Acc");
        migrationBuilder.DropColumn("JournalCode", "Journal", "Acc");
        migrationBuilder.RenameTable("Journal", "Acc", "JournalType", "Acc");
        // The arguments set schema "Acc", not nullable, and default 0. Identity (seed 1, step 1)
        // gives numbers to rows already in the table, so every row has a value before the key is
        // added.
        migrationBuilder.AddColumn<int>("JournalTypeCode", "JournalType", null, null, null, false, "Acc", false, 0, null, null, null, null, null, null, null, null)
            .Annotation("SqlServer:Identity", "1, 1");
        // This runs only after the rename and the new column, so the key is on
        // JournalType.JournalTypeCode.
        migrationBuilder.AddPrimaryKey("PK_JournalType", "JournalType", "JournalTypeCode", "Acc");
        // The name columns are required with a 150-character limit, and IsActive defaults to true.
        // The audit columns (CreatedBy/At, UpdatedBy/At) may be null, with the dates stored as SQL
        // "datetime".
        migrationBuilder.CreateTable("Banks", table => new
        {
            BankCode = table.Column<int>(null, null, null, false, null, false, null, null, null, null, null, null, null, null, null)
                .Annotation("SqlServer:Identity", "1, 1"),
            NameArabic = table.Column<string>(null, null, 150, false, null, false, null, null, null, null, null, null, null, null, null),
            NameEnglish = table.Column<string>(null, null, 150, false, null, false, null, null, null, null, null, null, null, null, null),
            Description = table.Column<string>(null, null, 200, false, null, false, null, null, null, null, null, null, null, null, null),
            IsActive = table.Column<bool>(null, null, null, false, null, false, true, null, null, null, null, null, null, null, null),
            CreatedBy = table.Column<int>(null, null, null, false, null, true, null, null, null, null, null, null, null, null, null),
            CreatedAt = table.Column<DateTime>("datetime", null, null, false, null, true, null, null, null, null, null, null, null, null, null),
            UpdatedBy = table.Column<int>(null, null, null, false, null, true, null, null, null, null, null, null, null, null, null),
            UpdatedAt = table.Column<DateTime>("datetime", null, null, false, null, true, null, null, null, null, null, null, null, null, null)
        }, "Acc", table =>
        {
            table.PrimaryKey("PK_Banks", x => x.BankCode);
        }, null);

        // This table is created after Banks, because its foreign key must find Banks.BankCode
        // already there.
        migrationBuilder.CreateTable("BanksAccounts", table => new
            {
                BanksAccountCode = table.Column<int>(null, null, null, false, null, false, null, null, null, null, null, null, null, null, null)
                    .Annotation("SqlServer:Identity", "1, 1"),
                AccountNumber = table.Column<string>(null, null, 200, false, null, false, null, null, null, null, null, null, null, null, null),
                BankCode = table.Column<int>(null, null, null, false, null, false, null, null, null, null, null, null, null, null, null),
                CurrencyCode = table.Column<int>(null, null, null, false, null, false, null, null, null, null, null, null, null, null, null),
                IsActive = table.Column<bool>(null, null, null, false, null, false, true, null, null, null, null, null, null, null, null)
            }, "Acc", table =>
            {
                table.PrimaryKey("PK_BanksAccounts", x => x.BanksAccountCode);
                // Deleting a bank that still has accounts is refused (Restrict), and updates to
                // the key are not passed on (NoAction).
                table.ForeignKey(
                    "FK_BanksAccounts_Banks_BankCode",
                    x => x.BankCode,
                    "Banks",
                    "BankCode",
                    "Acc",
                    ReferentialAction.NoAction,
                    ReferentialAction.Restrict);
            }, null);

        // This index is not unique, so one bank can have many accounts. It speeds up lookups by
        // BankCode and checks of the foreign key.
        migrationBuilder.CreateIndex(
            "IX_BanksAccounts_BankCode",
            "BanksAccounts",
            "BankCode",
            "Acc",
            false,
            null);
    }
}
