/*
 * Holds process-wide static connection settings and the current branch context.
 * SetAppConnectionString builds the branch and branch-log connection strings from the server and
 * database name fields, then hands the branch string to ConnectionStringData for a validity check.
 * When a client server is set and BranchId is positive, it also loads the branch row and one
 * branch setting from the client database. Callers must assign dbServer, dbName, logDbName,
 * dbClientServer and BranchId before calling it, because it reads them directly.
 */
using SST.ArchitectureBase.DatabaseCore.DatabaseCore;
using SST.Dapper;
using SST.ExtensionMethods;
using SharedKernel.Global;
using SharedKernel.Global.Constants;
using SharedKernel.Global.Dto;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.ERP.ApplicationContext
{
    public class ConnectionManager
    {
        #region Properties
        public static string dbServer;
        public static string dbClientServer;
        public static string dbName;
        public static string logDbName;
        private static string dbClientName => "SST.ERP_Client";
        public static string BranchConnectionString { get; set; }
        public static string BranchLogConnectionString { get; set; }
        public static string PayrollConnectionString { get; set; }
        public static string ErpClientConnectionString { get; set; }

        public static BranchModel Branch { get; set; }
        public static int ClientCode { get; set; }
        public static int BranchId { get; set; }
        public static int ActionBy { get; set; }
        public static string CountryCode { get; set; }
        #endregion

        #region Set Connection String
        public static void SetAppConnectionString()
        {
            // An empty server or database name yields an empty branch connection string instead of
            // a malformed one.
            BranchConnectionString = string.IsNullOrEmpty(dbServer) || string.IsNullOrEmpty(dbName) ? string.Empty
                : ConnectionStringData.GetConnectionString(null, dbServer, dbName);
            BranchLogConnectionString = ConnectionStringData.GetConnectionString(null, dbServer, logDbName);

            // The string is copied into ConnectionStringData before the check, so the check sees
            // the value just built.
            ConnectionStringData.BranchConnectionString = BranchConnectionString;
            ConnectionStringData.CheckConnectionStringValid();

            // With no client server, or with BranchId zero or negative, Branch and CountryCode
            // keep whatever values they held before.
            if (!string.IsNullOrEmpty(dbClientServer) && BranchId > 0)
            {
                ErpClientConnectionString = ConnectionStringData.GetConnectionString(null, dbClientServer, dbClientName);
                var branchParameters = new Dictionary<string, object> { { "BranchId", BranchId } };
                // FirstOrDefault leaves Branch null when no Branches row matches the id.
                Branch = DapperDataLayer.Query<BranchModel>
                    (ErpClientConnectionString, "SELECT * FROM Branches WHERE BranchId=@BranchId", branchParameters).FirstOrDefault();
                // Returns null when the branch has no setting row with that id.
                CountryCode = DapperDataLayer.Query<string>(ErpClientConnectionString, "  select ValueSetting from AppSettingsBranches where BranchId=@BranchId and AppSettingId=3 ", branchParameters).FirstOrDefault();
            }
        }
        public static void SetPayrollConnectionString()
        {
        }

        #endregion
    }
}
