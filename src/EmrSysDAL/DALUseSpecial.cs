/*
 * Runs SQL against a database chosen by connection-string name. Each public method opens its own
 * connection, builds a command with the given parameters, runs it, and disposes the connection
 * before returning, so no connection or transaction outlives a call.
 */
using System;
using System.Configuration;
using System.Data;
using MySqlConnector;

namespace ELBEREX.EmrSysDAL
{
    /// <summary>
    /// 按连接名访问数据库，连接串取自配置文件的connectionStrings
    /// </summary>
    public static class DALUseSpecial
    {
        private static MySqlConnection Open(string connName)
        {
            // A name missing from connectionStrings makes the indexer return null, so the call
            // fails here before any SQL runs.
            MySqlConnection conn = new MySqlConnection(ConfigurationManager.ConnectionStrings[connName].ConnectionString);
            conn.Open();
            return conn;
        }

        private static MySqlCommand Command(MySqlConnection conn, string SQLString, MySqlParameter[] cmdParms)
        {
            MySqlCommand cmd = new MySqlCommand(SQLString, conn);
            cmd.Parameters.AddRange(cmdParms);
            return cmd;
        }

        /// <summary>
        /// 查询，返回填充好的DataSet
        /// </summary>
        public static DataSet Query(string SQLString, string connName, params MySqlParameter[] cmdParms)
        {
            using (MySqlConnection conn = Open(connName))
            using (MySqlDataAdapter da = new MySqlDataAdapter(Command(conn, SQLString, cmdParms)))
            {
                DataSet ds = new DataSet();
                // Fill loads all rows into memory before the using blocks close the connection, so
                // the returned DataSet needs no open connection.
                da.Fill(ds);
                return ds;
            }
        }

        /// <summary>
        /// 取第一行第一列，没有行或为NULL时返回null
        /// </summary>
        public static object GetSingle(string SQLString, string connName, params MySqlParameter[] cmdParms)
        {
            using (MySqlConnection conn = Open(connName))
            {
                object obj = Command(conn, SQLString, cmdParms).ExecuteScalar();
                // ExecuteScalar gives null when there is no row and DBNull for a NULL value; both
                // end up as null.
                return obj == DBNull.Value ? null : obj;
            }
        }

        /// <summary>
        /// 执行SQL，返回影响的行数
        /// </summary>
        public static int ExecuteSql(string SQLString, string connName, params MySqlParameter[] cmdParms)
        {
            using (MySqlConnection conn = Open(connName))
            {
                return Command(conn, SQLString, cmdParms).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 在一个事务中执行多条SQL，出错时回滚并返回false
        /// </summary>
        public static bool ExecuteSqlTran(string[] SQLStringList, string connName)
        {
            using (MySqlConnection conn = Open(connName))
            using (MySqlTransaction tx = conn.BeginTransaction())
            {
                try
                {
                    // Statements run in array order and take no parameters; an empty array commits
                    // nothing and returns true.
                    foreach (string strSql in SQLStringList)
                        new MySqlCommand(strSql, conn, tx).ExecuteNonQuery();
                    tx.Commit();
                    return true;
                }
                catch (MySqlException)
                {
                    // Only a MySqlException leads to a rollback and a false result. Any other
                    // exception leaves the using blocks, which dispose the uncommitted
                    // transaction.
                    tx.Rollback();
                    return false;
                }
            }
        }
    }
}
