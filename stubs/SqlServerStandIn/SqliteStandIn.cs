// SQLite stand-in for SQL Server (not part of the product): the switch, the connection and the T-SQL rewrite.
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace SqlServerStandIn
{
    /// <summary>
    /// ConnectionData:Provider = Sqlite puts the program on SQLite files; otherwise everything runs on
    /// SQL Server as written.
    /// </summary>
    public static class SqliteStandIn
    {
        public static bool Enabled { get; set; }

        /// <summary>
        /// The server name is a folder and the database a file in it.
        /// </summary>
        public static string ConnectionString(string server, string database)
        {
            if (!string.IsNullOrEmpty(server))
                Directory.CreateDirectory(server);
            return $"Data Source={server}/{database}.db";
        }

        public static DbConnection CreateConnection(string connectionString) =>
            Enabled ? new SqliteStandInConnection(connectionString) : new Microsoft.Data.SqlClient.SqlConnection(connectionString);

        public static DbContextOptionsBuilder UseDatabase(this DbContextOptionsBuilder builder, string connectionString,
            Action<SqlServerDbContextOptionsBuilder> sqlServerOptionsAction = null)
        {
            if (!Enabled)
                return builder.UseSqlServer(connectionString, sqlServerOptionsAction);

            // The SQL Server options name the migrations assembly; the stand-in keeps it so the
            // context finds its migrations and records them as applied.
            var sqlServerOptions = new DbContextOptionsBuilder();
            sqlServerOptions.UseSqlServer(connectionString, sqlServerOptionsAction);
            var migrationsAssembly = RelationalOptionsExtension.Extract(sqlServerOptions.Options).MigrationsAssembly;

            return builder
                .UseSqlite(new SqliteStandInConnection(connectionString), true, sqlite =>
                {
                    if (migrationsAssembly != null)
                        sqlite.MigrationsAssembly(migrationsAssembly);
                })
                // The migrations' snapshot is SQL Server's model; the stand-in's schema comes from the
                // model itself, so the two are not compared. SQLite takes no part in the services'
                // TransactionScope; their commits run as they come.
                .ConfigureWarnings(warnings => warnings.Ignore(RelationalEventId.PendingModelChangesWarning, RelationalEventId.AmbientTransactionWarning))
                .AddInterceptors(SqliteStandInSchema.Instance);
        }

        #region Rewrite

        private static readonly Regex ViewBlock = new(@"^\s*IF\s+NOT\s+EXISTS\s*\(\s*SELECT\s+\*\s+FROM\s+sys\.views\b.*\bVIEW\b.*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
        private static readonly Regex LevelsProcedure = new(@"^\s*exec(?:ute)?\s+(?:\[?dbo\]?\.)?\[?Get(Store|ItemType|ItemGroup)Levels\]?\s+(@\w+)\s*;?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex Pieces = new(@"'(?:[^']|'')*'?|[^']+", RegexOptions.Compiled);
        private static readonly Regex UnicodePrefix = new(@"(?<![\w@#$])N$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex Top = new(@"\bTOP\s*\(\s*(\d+)\s*\)\s*", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex SchemaPrefix = new(@"(?:\[(?:dbo|Inv)\]|\b(?:dbo|Inv))\.(?=[\[\w""])", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex DateOnly = new(@"^'(\d{4}-\d{2}-\d{2})'$", RegexOptions.Compiled);
        private static readonly Regex Comparison = new(@"[<>=]\s*$", RegexOptions.Compiled);

        /// <summary>
        /// Turns the T-SQL idioms that the parts' raw SQL uses into SQLite's; no general translator.
        /// String literals are left alone except for a date-only literal compared with a column, which
        /// SQL Server reads as that day's midnight and which is written here the way dates are stored.
        /// </summary>
        public static string Rewrite(string sql)
        {
            if (!Enabled || string.IsNullOrEmpty(sql))
                return sql;

            // The view is created with the schema, so the create-or-alter block has nothing to do.
            if (ViewBlock.IsMatch(sql))
                return "SELECT 1";

            // exec dbo.GetStoreLevels @id: the keys of the row and all its descendants by ParentId.
            // Only the key is returned: the callers read it alone, and a NULL column would come back
            // as DBNull, which their JSON round trip can't read.
            var procedure = LevelsProcedure.Match(sql);
            if (procedure.Success)
            {
                var table = procedure.Groups[1].Value;
                var key = table + "Code";
                var id = procedure.Groups[2].Value;
                return $"WITH RECURSIVE Levels AS (SELECT {key} FROM {table} WHERE {key} = {id} " +
                       $"UNION ALL SELECT T.{key} FROM {table} AS T INNER JOIN Levels AS L ON T.ParentId = L.{key}) SELECT {key} FROM Levels";
            }

            string limit = null;
            var pieces = Pieces.Matches(sql).Select(p => p.Value).ToList();
            for (var i = 0; i < pieces.Count; i++)
            {
                if (pieces[i].StartsWith('\''))
                {
                    if (i > 0 && Comparison.IsMatch(pieces[i - 1]))
                        pieces[i] = DateOnly.Replace(pieces[i], "'$1 00:00:00'");
                    continue;
                }
                pieces[i] = SchemaPrefix.Replace(pieces[i], string.Empty);
                pieces[i] = Top.Replace(pieces[i], top => { limit = top.Groups[1].Value; return string.Empty; });
                if (i + 1 < pieces.Count)
                    pieces[i] = UnicodePrefix.Replace(pieces[i], string.Empty);
            }

            var result = string.Concat(pieces);
            if (limit != null)
                result = result.TrimEnd().TrimEnd(';') + " LIMIT " + limit;
            return result;
        }

        #endregion
    }
}
