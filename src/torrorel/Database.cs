/*
 * Runs SQL against the Access file through OLE DB. It opens a fresh connection for every call and
 * closes it when the call ends, so no connection is held between calls. MakeInParam builds the
 * parameters that RunSql attaches before executing. Query fills a new DataTable through an adapter
 * that opens and closes its own connection.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace torrorel
{
    /// <summary>
    /// Opens the Access file torrorel.mdb beside the program for each call; parameters are added
    /// in the order given, since the provider binds them by position.
    /// </summary>
    public class Database
    {
        /// <summary>
        /// Every instance builds the same path from the base directory, so all of them read and
        /// write one shared file.
        /// </summary>
        string ConnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "torrorel.mdb");

        public OleDbParameter MakeInParam(string ParamName, OleDbType DbType, object Value)
        {
            OleDbParameter param = new OleDbParameter(ParamName, DbType);
            param.Value = Value;
            return param;
        }

        public int RunSql(string strSql, OleDbParameter[] prams)
        {
            using (OleDbConnection conn = new OleDbConnection(ConnStr))
            using (OleDbCommand cmd = new OleDbCommand(strSql, conn))
            {
                // A null array throws here before anything runs; an empty array runs the SQL as it
                // is.
                foreach (OleDbParameter param in prams)
                {
                    cmd.Parameters.Add(param);
                }
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        public int RunSql(string strSql)
        {
            return RunSql(strSql, new OleDbParameter[0]);
        }

        public DataTable Query(string strSql)
        {
            DataTable dt = new DataTable();
            using (OleDbDataAdapter da = new OleDbDataAdapter(strSql, ConnStr))
            {
                da.Fill(dt);
            }
            return dt;
        }
    }
}
