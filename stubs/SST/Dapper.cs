// Stand-in for the maker's library SST (SST.Dapper): plain queries through Dapper.
using Dapper;
using SqlServerStandIn;

namespace SST.Dapper
{
    public static class DapperDataLayer
    {
        /// <summary>
        /// Runs the query with its named parameters on a connection of its own and returns the rows.
        /// </summary>
        public static List<T> Query<T>(string connectionString, string sql, Dictionary<string, object> parameters = null)
        {
            using var connection = SqliteStandIn.CreateConnection(connectionString);
            connection.Open();
            var dynamicParameters = new DynamicParameters();
            if (parameters != null)
            {
                foreach (var parameter in parameters)
                {
                    dynamicParameters.Add(parameter.Key, parameter.Value);
                }
            }
            return connection.Query<T>(sql, dynamicParameters).ToList();
        }
    }
}
