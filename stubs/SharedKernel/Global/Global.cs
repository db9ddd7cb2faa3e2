// Stand-in for the maker's library SharedKernel (SharedKernel.Global): SQL column settings and connection strings.
using System.Data.Common;
using SqlServerStandIn;

namespace SharedKernel.Global
{
    public static class PropertiesDataTypeSQL
    {
        public const string DataTypeDateTime = "datetime";
        public const string DataTypeDate = "date";
        public const string DataTypeDecimal_18_04 = "decimal(18,4)";
        public const string DataTypeDecimal_04_03 = "decimal(4,3)";
    }

    public static class PropertiesColumnNameSQL
    {
        public const string ColumnCreatedBy = "CreatedBy";
        public const string ColumnCreationDate = "CreationDate";
        public const string ColumnModifiedBy = "ModifiedBy";
        public const string ColumnModificationDate = "ModificationDate";
    }

    public static class PropertiesDefaultValueSQL
    {
        public const string GetDateFunctionSQL = "GETDATE()";
        public const string _1_ = "1";
    }

    public static class ConnectionStringData
    {
        /// <summary>
        /// The branch database's connection string, set by the caller before CheckConnectionStringValid.
        /// </summary>
        public static string BranchConnectionString { get; set; }

        /// <summary>
        /// The connection string of a database on a server (integrated security); on the SQLite
        /// stand-in, the file of that database in the server's folder.
        /// </summary>
        public static string GetConnectionString(string userData, string server, string database)
        {
            if (SqliteStandIn.Enabled)
            {
                return SqliteStandIn.ConnectionString(server, database);
            }
            var builder = new DbConnectionStringBuilder
            {
                ["Data Source"] = server,
                ["Initial Catalog"] = database,
                ["Integrated Security"] = true,
                ["TrustServerCertificate"] = true
            };
            return builder.ConnectionString;
        }

        /// <summary>
        /// Throws when the branch connection string is set but cannot be read as a connection string.
        /// </summary>
        public static void CheckConnectionStringValid()
        {
            if (string.IsNullOrEmpty(BranchConnectionString))
            {
                return;
            }
            _ = new DbConnectionStringBuilder { ConnectionString = BranchConnectionString };
        }
    }
}
