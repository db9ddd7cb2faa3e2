// SQLite stand-in for SQL Server (not part of the product): creates a new file's schema.
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;

namespace SqlServerStandIn
{
    /// <summary>
    /// When a context opens a file with no tables, creates the schema of the context's model, the
    /// objects outside the model that the jobs read, and the migrations history holding every
    /// migration of the context, so Database.Migrate has nothing to apply.
    /// </summary>
    public class SqliteStandInSchema : DbConnectionInterceptor
    {
        public static readonly SqliteStandInSchema Instance = new();

        // The SQL Server column types SQLite can't parse lose their type; getdate() becomes SQLite's.
        private static readonly Regex MaxType = new(@"\s+\w+\s*\(\s*max\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex GetDate = new(@"getdate\s*\(\s*\)", RegexOptions.IgnoreCase);

        // The view as StoreTransactionRepo.GetItemTransactions defines it, and the tables the given SQL reads.
        private const string OutsideModel = @"
CREATE VIEW [Inv].[StoreTransactions]
AS
SELECT D.StoreTransactionDetailCode, M.StoreTransactionMasterCode,
M.StoreTransactionMasterSerial, M.TransactionDate, M.TransactionStoreCode, M.TransactionTypeCode, M.SupplierCode, M.CustomerCode, M.AccountsChartCode, M.CostCenterChartCode, M.TransactionStatus AS MasterTransactionStatus, M.TransactionStatusDate AS MasterTransactionStatusDate, M.TransactionStatusBy AS MasterTransactionStatusBy,
D.StoreCode, D.ItemCode, D.UnitCode, D.Quantity, D.Indicator, D.UnitPrice, D.ExpireDate, D.TransactionStatus AS DetailTransactionStatus, D.TransactionStatusDate AS DetailTransactionStatusDate, D.TransactionStatusBy AS DetailTransactionStatusBy
FROM Inv.StoreTransactionMaster AS M
INNER JOIN Inv.StoreTransactionDetail AS D ON M.StoreTransactionMasterCode = D.StoreTransactionMasterCode;
CREATE TABLE ConfigParameter (ConfigKey TEXT, ConfigValue TEXT);
CREATE TABLE SecurityGroupDetail (SecurityGroupID INTEGER, PrivilegeID INTEGER);
CREATE TABLE SecurityUserDetail (SecurityUserID INTEGER, PrivilegeID INTEGER);";

        // The client database and the tables ConnectionManager.SetAppConnectionString reads from it.
        private const string ClientDatabase = "SST.ERP_Client";
        private const string ClientTables = @"
CREATE TABLE Branches (BranchId INTEGER, Name TEXT, DCenterFolderName TEXT);
CREATE TABLE AppSettingsBranches (BranchId INTEGER, AppSettingId INTEGER, ValueSetting TEXT);";

        public override void ConnectionOpened(DbConnection connection, ConnectionEndEventData eventData) =>
            Create(connection, eventData.Context);

        public override Task ConnectionOpenedAsync(DbConnection connection, ConnectionEndEventData eventData, CancellationToken cancellationToken = default)
        {
            Create(connection, eventData.Context);
            return Task.CompletedTask;
        }

        private static void Create(DbConnection connection, DbContext context)
        {
            if (context == null || HasTables(connection))
                return;

            using var transaction = connection.BeginTransaction();
            // Another context may have created it meanwhile.
            if (HasTables(connection))
                return;

            var script = context.Database.GenerateCreateScript();
            script = GetDate.Replace(MaxType.Replace(script, string.Empty), "datetime('now', 'localtime')");
            Execute(connection, script);
            Execute(connection, ExcludedTables(context));
            Execute(connection, OutsideModel);

            var history = context.GetService<IHistoryRepository>();
            Execute(connection, history.GetCreateScript());
            foreach (var migration in context.Database.GetMigrations())
                Execute(connection, history.GetInsertScript(new HistoryRow(migration, ProductInfo.GetVersion())));

            transaction.Commit();
        }

        /// <summary>
        /// When a connection opens the client database's file with no tables, creates its tables;
        /// their rows come from outside the product.
        /// </summary>
        public static void CreateClient(DbConnection connection)
        {
            if (Path.GetFileNameWithoutExtension(connection.DataSource) == ClientDatabase && !HasTables(connection))
                Execute(connection, ClientTables);
        }

        /// <summary>
        /// The model's tables that migrations leave out (they stand in the database already), in
        /// their plainest form: columns and primary key. A table that is also a view of the model
        /// is the view above.
        /// </summary>
        private static string ExcludedTables(DbContext context)
        {
            var model = context.GetService<IDesignTimeModel>().Model;
            var relationalModel = model.GetRelationalModel();
            var annotations = context.GetService<IRelationalAnnotationProvider>();
            var operations = new List<MigrationOperation>();
            foreach (var table in relationalModel.Tables.Where(t => t.IsExcludedFromMigrations
                         && !relationalModel.Views.Any(v => v.Name == t.Name)))
            {
                var create = new CreateTableOperation { Name = table.Name, Schema = table.Schema };
                foreach (var column in table.Columns)
                {
                    var add = new AddColumnOperation
                    {
                        Name = column.Name,
                        Table = table.Name,
                        Schema = table.Schema,
                        ClrType = column.ProviderClrType,
                        ColumnType = column.StoreType,
                        IsNullable = column.IsNullable,
                        DefaultValueSql = column.DefaultValueSql,
                        DefaultValue = column.DefaultValue
                    };
                    add.AddAnnotations(annotations.For(column, true));
                    create.Columns.Add(add);
                }
                if (table.PrimaryKey != null)
                    create.PrimaryKey = new AddPrimaryKeyOperation
                    {
                        Name = table.PrimaryKey.Name,
                        Table = table.Name,
                        Schema = table.Schema,
                        Columns = table.PrimaryKey.Columns.Select(c => c.Name).ToArray()
                    };
                operations.Add(create);
            }

            var commands = context.GetService<IMigrationsSqlGenerator>().Generate(operations, model);
            return GetDate.Replace(MaxType.Replace(string.Concat(commands.Select(c => c.CommandText)), string.Empty), "datetime('now', 'localtime')");
        }

        private static bool HasTables(DbConnection connection)
        {
            using var command = connection.CreateCommand();
            command.CommandText = "SELECT count(*) FROM sqlite_master WHERE type = 'table'";
            return Convert.ToInt64(command.ExecuteScalar()) > 0;
        }

        private static void Execute(DbConnection connection, string sql)
        {
            if (string.IsNullOrWhiteSpace(sql))
                return;
            using var command = connection.CreateCommand();
            command.CommandText = sql;
            command.ExecuteNonQuery();
        }
    }
}
