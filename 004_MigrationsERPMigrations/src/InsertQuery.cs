/*
 * Builds T-SQL scripts as strings that seed lookup tables with fixed codes, copy supplier data
 * into person tables and redefine a store-transaction view. Each method creates its own
 * StringBuilder, appends one statement per AppendLine call and returns the text, so calls share no
 * state and nothing is executed here. Most seed scripts turn IDENTITY_INSERT on for one table,
 * insert rows with explicit codes and turn it off again. Order matters where one script relies on
 * another's rows: the journal-type update expects the codes the journal-type insert writes, and
 * the two follow-list scripts use codes that do not overlap.
 */
using System;
using System.Text;

namespace Migrations.ERP;

public static class InsertQuery
{
    /// <summary>
    /// Returns one script that seeds two tables in turn: follow lists with codes 1 to 4, then cost
    /// center statuses with codes 1 to 4.
    /// </summary>
    public static string GetInsertQueryForAccountChart()
    {

        StringBuilder sql = new StringBuilder();
        // SQL Server lets only one table per session have IDENTITY_INSERT on, so this table is
        // switched off before the cost center table is switched on.
        sql.AppendLine(
            @"SET IDENTITY_INSERT [Acc].[FollowList] ON");
        // PostToNextYear is 1 for codes 1 and 2 and 0 for codes 3 and 4.
        sql.AppendLine(
            @"INSERT INTO [Acc].[FollowList] ([FollowListCode], [Arabic_Name] ,[Name],[PostToNextYear],[Audit_CreatedBy],[Audit_CreationDate]) VALUES (1, N'أصول', N'Assets',1,1,GETDATE())");
        sql.AppendLine(
            @"INSERT INTO [Acc].[FollowList] ([FollowListCode], [Arabic_Name] ,[Name],[PostToNextYear],[Audit_CreatedBy],[Audit_CreationDate]) VALUES (2, N'خصوم', N'Liabilities',1,1,GETDATE())");
        sql.AppendLine(
            @"INSERT INTO [Acc].[FollowList] ([FollowListCode], [Arabic_Name] ,[Name],[PostToNextYear],[Audit_CreatedBy],[Audit_CreationDate]) VALUES (3, N'إيرادات', N'Revenues',0,1,GETDATE())");
        sql.AppendLine(
            @"INSERT INTO [Acc].[FollowList] ([FollowListCode], [Arabic_Name] ,[Name],[PostToNextYear],[Audit_CreatedBy],[Audit_CreationDate]) VALUES (4, N'مصروفات', N'Expenses',0,1,GETDATE())");
        sql.AppendLine(
            @"SET IDENTITY_INSERT [Acc].[FollowList] OFF");


        // Four statuses, coded 1 to 4, in the same ON, insert, OFF pattern as the follow lists.
        sql.AppendLine(
            @"SET IDENTITY_INSERT [Acc].[CostCenterStatus] ON");
        sql.AppendLine(
            @"INSERT INTO [Acc].[CostCenterStatus] ([CostCenterStatusCode], [Arabic_Name] ,[Name],[Audit_CreatedBy],[Audit_CreationDate]) VALUES (1, N'يقبل مركز تكلفة', N'Accept cost center',1,GETDATE())");
        sql.AppendLine(
            @"INSERT INTO [Acc].[CostCenterStatus] ([CostCenterStatusCode], [Arabic_Name] ,[Name],[Audit_CreatedBy],[Audit_CreationDate]) VALUES (2, N'لا يقبل مركز تكلفة', N'Not Accept cost center',1,GETDATE())");
        sql.AppendLine(
            @"INSERT INTO [Acc].[CostCenterStatus] ([CostCenterStatusCode], [Arabic_Name] ,[Name],[Audit_CreatedBy],[Audit_CreationDate]) VALUES (3, N'يلزم مركز تكلفة', N'Cost center required',1,GETDATE())");
        sql.AppendLine(
            @"INSERT INTO [Acc].[CostCenterStatus] ([CostCenterStatusCode], [Arabic_Name] ,[Name],[Audit_CreatedBy],[Audit_CreationDate]) VALUES (4, N'مركز تكلفة محدد', N'Specific cost center',1,GETDATE())");
        sql.AppendLine(
            @"SET IDENTITY_INSERT [Acc].[CostCenterStatus] OFF");
        return sql.ToString();
    }

    /// <summary>
    /// Seeds five attachment row types with codes 1 to 5 in the Inv schema. Unlike most scripts
    /// here, it does not toggle IDENTITY_INSERT.
    /// </summary>
    public static string GetInsertQueryForAttachmentRelatedRowType()
    {

        StringBuilder sql = new StringBuilder();
        sql.AppendLine(
            @"INSERT INTO [Inv].[AttachmentRelatedRowTypes] ([AttachmentRelatedRowTypeCode], [Arabic_Name] ,[Name]) VALUES (1, N'قيود اليومية', N'Journal entry'); GO;");
        sql.AppendLine(
            @"INSERT INTO [Inv].[AttachmentRelatedRowTypes] ([AttachmentRelatedRowTypeCode], [Arabic_Name] ,[Name]) VALUES (2, N'سند القبض', N'Vouchers receipt'); GO;");
        sql.AppendLine(
            @"INSERT INTO [Inv].[AttachmentRelatedRowTypes] ([AttachmentRelatedRowTypeCode], [Arabic_Name] ,[Name]) VALUES (3, N'سند الصرف', N'Vouchers payment'); GO;");
        sql.AppendLine(
            @"INSERT INTO [Inv].[AttachmentRelatedRowTypes] ([AttachmentRelatedRowTypeCode], [Arabic_Name] ,[Name]) VALUES (4, N'سند التحويل', N'Vouchers transfer'); GO;");
        sql.AppendLine(
            @"INSERT INTO [Inv].[AttachmentRelatedRowTypes] ([AttachmentRelatedRowTypeCode], [Arabic_Name] ,[Name]) VALUES (5, N'الشيكات', N'Cheques'); GO;");
        return sql.ToString();
    }

    /// <summary>
    /// Empties the journal type table and refills it with six rows, so running it again replaces
    /// the rows instead of adding duplicates.
    /// </summary>
    public static string GetInsertQueryForJournalType()
    {

        StringBuilder sql = new StringBuilder();
        // The delete runs first so the explicit codes inserted below cannot clash with existing
        // rows.
        sql.AppendLine(
            @"DELETE [Acc].[JournalType]; GO;");
        sql.AppendLine(
            @"SET IDENTITY_INSERT [Acc].[JournalType] ON ");
        // SerialNo is stored as text and runs from '0' to '5', while JournalTypeCode runs from 1
        // to 6. For example, this first row has SerialNo '0' and code 1.
        sql.AppendLine(
            @"INSERT [Acc].[JournalType] ([SerialNo], [Name], [Arabic_Name], [Audit_CreatedBy], [Audit_CreationDate], [Audit_ModifiedBy], [Audit_ModificationDate], [JournalTypeCode]) VALUES (N'0', N'Openinig Balance', N'الأرصدة الافتتاحية', 1, GETDATE(), NULL, NULL, 1)");
        sql.AppendLine(
            @"INSERT [Acc].[JournalType] ([SerialNo], [Name], [Arabic_Name], [Audit_CreatedBy], [Audit_CreationDate], [Audit_ModifiedBy], [Audit_ModificationDate], [JournalTypeCode]) VALUES (N'1', N'General Journal', N'اليومية العامة', 1, GETDATE(), NULL, NULL, 2)");
        sql.AppendLine(
            @"INSERT [Acc].[JournalType] ([SerialNo], [Name], [Arabic_Name], [Audit_CreatedBy], [Audit_CreationDate], [Audit_ModifiedBy], [Audit_ModificationDate], [JournalTypeCode]) VALUES (N'2', N'Receipts Journal', N'يومية مقبوضات', 1, GETDATE(), NULL, NULL, 3)");
        sql.AppendLine(
            @"INSERT [Acc].[JournalType] ([SerialNo], [Name], [Arabic_Name], [Audit_CreatedBy], [Audit_CreationDate], [Audit_ModifiedBy], [Audit_ModificationDate], [JournalTypeCode]) VALUES (N'3', N'Payments Journal', N'يومية مدفوعات', 1, GETDATE(), NULL, NULL, 4)");
        sql.AppendLine(
            @"INSERT [Acc].[JournalType] ([SerialNo], [Name], [Arabic_Name], [Audit_CreatedBy], [Audit_CreationDate], [Audit_ModifiedBy], [Audit_ModificationDate], [JournalTypeCode]) VALUES (N'4', N'Purchases Journal', N'يومية مشتريات', 1, GETDATE(), NULL, NULL, 5)");
        sql.AppendLine(
            @"INSERT [Acc].[JournalType] ([SerialNo], [Name], [Arabic_Name], [Audit_CreatedBy], [Audit_CreationDate], [Audit_ModifiedBy], [Audit_ModificationDate], [JournalTypeCode]) VALUES (N'5', N'Sales Journal', N'يومية مبيعات', 1, GETDATE(), NULL, NULL, 6)");
        sql.AppendLine(
            @"SET IDENTITY_INSERT [Acc].[JournalType] OFF");
        return sql.ToString();
    }

    /// <summary>
    /// Flags the six seeded journal types as predefined. It depends on the codes written by
    /// GetInsertQueryForJournalType.
    /// </summary>
    public static string GetUpdateQueryForJournalType()
    {
        
        StringBuilder sql = new StringBuilder();
        // BETWEEN is inclusive, so 1 AND 6 covers exactly codes 1 through 6, the six rows that
        // method inserts.
        sql.AppendLine(
            @"UPDATE [Acc].[JournalType] SET [IsPredefined]=1  WHERE [JournalTypeCode] BETWEEN 1 AND 6; GO;");
        return sql.ToString();
    }

    /// <summary>
    /// Seeds two comparison types. Code 1 is the single default, and both rows are active.
    /// </summary>
    public static string GetInsertQueryForPurchasesQuotationCompareTypes()
    {
        
        StringBuilder sql = new StringBuilder();
        sql.AppendLine(
            @"INSERT INTO [Inv].[PurchasesQuotationCompareTypes] ([PurchasesQuotationCompareTypeCode], [Arabic_Name] ,[Name],[IsDefault],[IsActive]) VALUES (1, N'تجميع بالصنف', N'Group by item',1,1); GO;");
        sql.AppendLine(
            @"INSERT INTO [Inv].[PurchasesQuotationCompareTypes] ([PurchasesQuotationCompareTypeCode], [Arabic_Name] ,[Name],[IsDefault],[IsActive]) VALUES (2, N'تجميع بالمورد', N'Group by supplier',0,1); GO;");
        return sql.ToString();
    }
    /// <summary>
    /// Adds follow lists 5 and 6 to the table seeded with codes 1 to 4 by
    /// GetInsertQueryForAccountChart, so both scripts can run against one table without key
    /// clashes.
    /// </summary>
    public static string GetInsertQueryForFollowList()
    {

        StringBuilder sql = new StringBuilder();
        sql.AppendLine(
            @"SET IDENTITY_INSERT [Acc].[FollowList] ON");
        // Both rows have PostToNextYear set to 0, matching codes 3 and 4 rather than 1 and 2.
        sql.AppendLine(
            @"INSERT INTO [Acc].[FollowList] ([FollowListCode], [Arabic_Name] ,[Name],[PostToNextYear],[Audit_CreatedBy],[Audit_CreationDate]) VALUES (5, N'إيرادات أخرى', N'Other Revenues',0,1,GETDATE())");
        sql.AppendLine(
            @"INSERT INTO [Acc].[FollowList] ([FollowListCode], [Arabic_Name] ,[Name],[PostToNextYear],[Audit_CreatedBy],[Audit_CreationDate]) VALUES (6, N'مصروفات أخرى', N'Other Expenses',0,1,GETDATE())");
        sql.AppendLine(
            @"SET IDENTITY_INSERT [Acc].[FollowList] OFF");

        return sql.ToString();
    }
    /// <summary>
    /// Adds cost center chart row 1 only when no row with that code exists, which makes the script
    /// safe to run more than once.
    /// </summary>
    public static string GetInsertQueryForPurchasesInvoicesAddCostCenterChartCode()
    {

        StringBuilder sql = new StringBuilder();
        sql.AppendLine(
            @"SET IDENTITY_INSERT [Acc].[CostCenterChart] ON");
        // IF applies only to the single statement that follows, so the guard covers just the
        // INSERT. The IDENTITY_INSERT lines around it always run.
        sql.AppendLine(
            @"IF NOT EXISTS (SELECT * FROM Acc.CostCenterChart where CostCenterChartCode=1)");
        // A NULL ParentId with IsMain set to 1 makes this a top-level row. It carries a fixed
        // literal creation date instead of GETDATE().
        sql.AppendLine(
 @"INSERT [Acc].[CostCenterChart] ([CostCenterChartCode], [SerialNo], [Name], [Arabic_Name], [ParentId], [IsVisible], [Audit_CreatedBy], [Audit_CreationDate], [Audit_ModifiedBy], [Audit_ModificationDate], [IsMain], [CostCenterChartLevelCode]) VALUES (1, N'1', N'Purchases Invoice Supplier Cost Center', N'مركز تكلفة المورد لفاتورة المشتريات', NULL, 1, 1, CAST(N'2022-01-01T00:00:00' AS DateTime), NULL, NULL, 1, NULL)");
            sql.AppendLine(
            @"SET IDENTITY_INSERT [Acc].[CostCenterChart] OFF");

        return sql.ToString();
    }
    /// <summary>
    /// Replaces the body of the StoreTransactions view, but only if the view already exists.
    /// </summary>
    public static string Get_ALTER_VIEW_StoreTransactions()
    {
        StringBuilder sql = new StringBuilder();

        
        // The IF guards the single EXEC that follows. ALTER VIEW has to start its own batch, so
        // the view text is passed as a string to sp_executesql instead of being written directly
        // after IF.
        sql.AppendLine(
            @"IF EXISTS (SELECT * FROM sys.views WHERE object_id = OBJECT_ID(N'[Inv].[StoreTransactions]'))");
        // This N' literal stays open across the lines that follow. The newlines added by
        // AppendLine become part of the view text.
        sql.AppendLine(
            @"EXEC dbo.sp_executesql @statement = N'ALTER VIEW [Inv].[StoreTransactions]");
        sql.AppendLine(
            @"AS");
        sql.AppendLine(
            @"SELECT D.StoreTransactionDetailCode, M.StoreTransactionMasterCode,");
        // Master and detail both have status, status date and status-by columns, so they are
        // aliased with Master and Detail prefixes to keep the view's column names unique.
        sql.AppendLine(
            @"M.StoreTransactionMasterSerial, M.TransactionDate, M.TransactionStoreCode, M.TransactionTypeCode, M.SupplierCode, M.AccountsChartCode, M.CostCenterChartCode, M.TransactionStatus AS MasterTransactionStatus, M.TransactionStatusDate AS MasterTransactionStatusDate, M.TransactionStatusBy AS MasterTransactionStatusBy,");
        sql.AppendLine(
            @"D.StoreCode, D.ItemCode, D.UnitCode, D.Quantity, D.Indicator, D.UnitPrice, D.ExpireDate, D.TransactionStatus AS DetailTransactionStatus, D.TransactionStatusDate AS DetailTransactionStatusDate, D.TransactionStatusBy AS DetailTransactionStatusBy");
        sql.AppendLine(
            @"FROM Inv.StoreTransactionMaster AS M");
        // The trailing quote closes the sp_executesql string. The inner join yields one row per
        // detail, so a master with no details does not appear in the view.
        sql.AppendLine(
            @"INNER JOIN Inv.StoreTransactionDetail AS D ON M.StoreTransactionMasterCode = D.StoreTransactionMasterCode'");

        return sql.ToString();
    }
    /// <summary>
    /// Inserts discount type code 0, "Without discount", and makes it the default.
    /// </summary>
    public static string GetInsertQueryForDiscountTypesWithoutRow()
    {

        StringBuilder sql = new StringBuilder();
        sql.AppendLine(
            @"SET IDENTITY_INSERT [Sal].[DiscountTypes] ON");
        // Clears IsDefault on every existing row before the insert, so afterwards the new row with
        // IsDefault 1 is the only default.
        sql.AppendLine(
            @"UPDATE [Sal].[DiscountTypes] SET [IsDefault]=0");
        // Code 0 and Value and Rate of 0 give a discount type that reduces nothing.
        sql.AppendLine(
            @"INSERT INTO [Sal].[DiscountTypes] ([DiscountTypeCode],[SerialNo],[Name],[Arabic_Name],[DescriptionEn],[DescriptionAr],[Value],[Rate],[IsDefault],[IsActive],[CreatedBy],[CreationDate],[ModifiedBy],[ModificationDate]) VALUES (0,0,'Without discount', N'بدون خصم','Without discount', N'بدون خصم',0,0,1,1,1,GETDATE(),NULL,NULL)");
        sql.AppendLine(
            @"SET IDENTITY_INSERT [Sal].[DiscountTypes] OFF");
        return sql.ToString();
    }
    /// <summary>
    /// Copies supplier groups, suppliers and supplier contacts into the person tables, keeping
    /// their codes, in three stages.
    /// </summary>
    public static string GetInsertQueryForPersonsData()
    {
        StringBuilder sql = new StringBuilder();
        sql.AppendLine(
            @"SET IDENTITY_INSERT inv.PersonGroups ON");
        // INSERT with SELECT copies every SupplierGroup row, and SupplierGroupCode becomes
        // PersonGroupCode.
        sql.AppendLine(
            @"INSERT inv.PersonGroups ([PersonGroupCode],[Name],[Arabic_Name],[Audit_CreatedBy],[Audit_CreationDate],[Audit_ModifiedBy],[Audit_ModificationDate],[AccountsChartCode],[RowType])");
        sql.AppendLine(
            @"SELECT [SupplierGroupCode],[Name],[Arabic_Name],[Audit_CreatedBy],[Audit_CreationDate],[Audit_ModifiedBy],[Audit_ModificationDate],[AccountsChartCode],[RowType] FROM inv.SupplierGroup");
        sql.AppendLine(
         @"SET IDENTITY_INSERT inv.PersonGroups OFF");
        sql.AppendLine(
         @"Go"); 
        sql.AppendLine(
            @"SET IDENTITY_INSERT inv.Persons ON");
        // SupplierSerial maps to PersonSerial and SupplierCode to PersonCode. SupplierGroupCode
        // fills PersonGroupCode, so each person points at the group copied just above.
        sql.AppendLine(
            @"INSERT inv.Persons ([Name],[Arabic_Name],[TaxIdNo],[TaxFileNo],[PersonGroupCode],[AccountsChartCode],[IsActive],[Audit_CreatedBy],[Audit_CreationDate],[Audit_ModifiedBy],[Audit_ModificationDate],[PersonSerial],[PersonCode],[AdvancePaymentsAccountChartCode],[RowType])");
        sql.AppendLine(
            @"SELECT [Name],[Arabic_Name],[TaxIdNo],[TaxFileNo],[SupplierGroupCode],[AccountsChartCode],[IsActive],[Audit_CreatedBy],[Audit_CreationDate],[Audit_ModifiedBy],[Audit_ModificationDate],[SupplierSerial],[SupplierCode],[AdvancePaymentsAccountChartCode],[RowType] FROM inv.Supplier");
        sql.AppendLine(
         @"SET IDENTITY_INSERT inv.Persons OFF");
        sql.AppendLine(
         @"Go");
        sql.AppendLine(
         @"SET IDENTITY_INSERT inv.PersonContactData ON");
        sql.AppendLine(
            @"INSERT inv.PersonContactData ([PersonContactDataCode],[PersonName],[Phone1],[Phone2],[Email],[Fax],[Position],[PersonCode])");
        // SupplierCode fills PersonCode, so contact rows stay linked to the persons copied with
        // the same codes.
        sql.AppendLine(
            @"SELECT [SupplierContactDataCode],[PersonName],[Phone1],[Phone2],[Email],[Fax],[Position],[SupplierCode] FROM inv.SupplierContactData");
        sql.AppendLine(
         @"SET IDENTITY_INSERT inv.PersonContactData OFF");
        sql.AppendLine(
         @"Go");
        return sql.ToString();
    }
    /// <summary>
    /// Seeds three predefined cash transaction reasons with codes 1 to 3. Each row has IsPredefined
    /// set to 1.
    /// </summary>
    public static string GetInsertQueryForCashTransReason()
    {

        StringBuilder sql = new StringBuilder();
        sql.AppendLine(
            @"SET IDENTITY_INSERT [Acc].[CashTransReasons] ON ");
        sql.AppendLine(@"INSERT [Acc].[CashTransReasons] ([CashTransReasonCode], [Name], [Arabic_Name], [IsPredefined]) VALUES (1, N'Liability', N'مديونية', 1)");
        sql.AppendLine(@"INSERT [Acc].[CashTransReasons] ([CashTransReasonCode], [Name], [Arabic_Name], [IsPredefined]) VALUES (2, N'Prepayments', N'دفعات مقدمة', 1)");
        sql.AppendLine(@"INSERT [Acc].[CashTransReasons] ([CashTransReasonCode], [Name], [Arabic_Name], [IsPredefined]) VALUES (3, N'Cash Payment', N'سداد نقدي', 1)");
        sql.AppendLine(@"SET IDENTITY_INSERT [Acc].[CashTransReasons] OFF");
        return sql.ToString();
    }
}
