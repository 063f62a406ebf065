/*
 * Runs MySQL queries, commands and stored procedures, each on a fresh connection built from the
 * current ConnectionString and disposed by a using block. Every method catches its own exceptions,
 * logs them through Logger.Error under "MySqlHelper", and returns a fallback value instead of
 * throwing. The optional strTimestamp is passed to every log call, so a caller's SQL and its
 * errors carry the same tag.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using Sql.Common;

namespace Sql.Common
{
    public class MySqlHelper
    {
        private readonly String _connectionString;
        private MySqlBulkLoader sqlBulkLoader;
        public string ConnectionString { get; set; }
        private readonly string application = "MySqlHelper";
        /// <summary>
        /// The setter is public and GetConnection reads the property on every call, so a changed
        /// string applies from the next query on.
        /// </summary>
        public MySqlHelper(String connectionString)
        {
            ConnectionString = connectionString;
        }

        private MySqlConnection GetConnection()
        {
            return new MySqlConnection(ConnectionString);
        }

        public DataTable GetDataTable(String Sql, string strTimestamp = "")
        {
            // This table is returned even after an error, so an empty result can mean either no
            // rows or a failure.
            var dt = new DataTable();

            try
            {
                // The full SQL text goes to the DBInfo log before it runs.
                Logger.DBInfo(application, "sql:" + Sql, strTimestamp);
                using (var conn = GetConnection())
                {
                    conn.Open();
                    MySqlDataAdapter sqlDA = new MySqlDataAdapter(Sql, conn);
                    sqlDA.Fill(dt);
                }
            }
            catch (Exception e)
            {
                Logger.Error(application, "GetDataTable", e,strTimestamp);

            }
            return dt;
        }
        public bool ExecuteNonQuery(String Sql, string strTimestamp = "")
        {
            var bIsSuccess = false;
            try
            {
                Logger.DBInfo(application, "sql:" + Sql, strTimestamp);
                using (var conn = GetConnection())
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(Sql, conn);
                    var iReturn = cmd.ExecuteNonQuery();
                    // The result is true only when at least one row is affected, so an UPDATE
                    // matching no rows returns false, the same as an exception would.
                    bIsSuccess = iReturn > 0;
                    if (bIsSuccess)
                    {
                        Logger.Info(application, "ExecuteNonQuery，成功，Sql:\r\n" + Sql,strTimestamp);
                    }
                    else
                    {
                        Logger.Info(application, "ExecuteNonQuery，失败，Sql:\r\n" + Sql, strTimestamp);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(application, "ExecuteNonQuery,Sql:\r\n" + Sql, e, strTimestamp);
            }

            return bIsSuccess;
        }
        public DataTable ExecuteProcSelect(String ProcName, MySqlParameter[] paras, string strTimestamp = "")
        {
            var dt = new DataTable();

            try
            {
                using (var conn = GetConnection())
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(ProcName, conn);
                    // A null parameter array throws here; the error is logged and an empty table
                    // is returned.
                    cmd.Parameters.AddRange(paras);
                    // StoredProcedure makes ProcName be sent as a procedure name rather than SQL
                    // text; unlike the other methods, this call is not written to the DBInfo log.
                    cmd.CommandType = CommandType.StoredProcedure;
                    MySqlDataAdapter sqlDA = new MySqlDataAdapter(cmd);
                    sqlDA.Fill(dt);
                }
            }
            catch (Exception e)
            {
                Logger.Error(application, "ExecuteProcSelect", e,strTimestamp);
            }
            return dt;
        }
    }
}
