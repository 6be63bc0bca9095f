// Stand-in for System.Data.OleDb with the Access (Jet) provider: Mono's OleDb classes throw
// NotImplementedException, and the Jet engine exists on Windows only. It holds only the members
// that torrorel.Database calls; the Data Source file is a SQLite database, reached through
// Mono.Data.Sqlite. The SQL is taken as Jet takes it: parameters bind by position, never by name,
// & joins text, [bracketed] names and true/false pass as they are, and quoted text is left alone.
using System.Collections.Generic;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbParameter
    {
        public OleDbParameter(string name, OleDbType dataType)
        {
        }

        public object Value { get; set; }
    }

    // Jet's & takes Null as empty text and writes a Single by its shortest form: 60, not 60.0.
    [SqliteFunction(Name = "jettext", Arguments = 1, FuncType = FunctionType.Scalar)]
    class JetText : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            object value = args[0];
            return value is DBNull ? "" : value is double ? ((float)(double)value).ToString() : Convert.ToString(value);
        }
    }

    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Sqlite;

        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(JetText));
        }

        public OleDbConnection(string connectionString)
        {
            const string key = "Data Source=";
            Sqlite = new SqliteConnection(key + connectionString.Substring(connectionString.IndexOf(key) + key.Length));
        }

        public void Open()
        {
            Sqlite.Open();
        }

        public void Dispose()
        {
            Sqlite.Dispose();
        }
    }

    public class OleDbCommand : IDisposable
    {
        readonly string text;
        readonly OleDbConnection connection;
        public readonly List<OleDbParameter> Parameters = new List<OleDbParameter>();

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            text = cmdText;
            this.connection = connection;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = ToSqlite())
            {
                return cmd.ExecuteNonQuery();
            }
        }

        internal SqliteCommand ToSqlite()
        {
            SqliteCommand cmd = connection.Sqlite.CreateCommand();
            cmd.CommandText = Translate(text);
            foreach (OleDbParameter p in Parameters)
            {
                cmd.Parameters.Add(new SqliteParameter { Value = p.Value });
            }
            return cmd;
        }

        // Each @name becomes an unnamed ? that takes the next parameter, and & becomes ||, with
        // each [column] beside it read through JetText; text in quotes or brackets is kept.
        static string Translate(string sql)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'' || c == '[')
                {
                    int end = sql.IndexOf(c == '[' ? ']' : '\'', i + 1);
                    if (end < 0) end = sql.Length - 1;
                    string part = sql.Substring(i, end - i + 1);
                    bool joined = c == '[' && (sql.Substring(0, i).TrimEnd().EndsWith("&") || sql.Substring(end + 1).TrimStart().StartsWith("&"));
                    sb.Append(joined ? "jettext(" + part + ")" : part);
                    i = end;
                }
                else if (c == '@')
                {
                    sb.Append('?');
                    while (i + 1 < sql.Length && (char.IsLetterOrDigit(sql[i + 1]) || sql[i + 1] == '_')) i++;
                }
                else sb.Append(c == '&' ? "||" : c.ToString());
            }
            return sb.ToString();
        }

        public void Dispose()
        {
        }
    }

    public class OleDbDataAdapter : IDisposable
    {
        readonly OleDbConnection connection;
        readonly OleDbCommand command;

        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
        {
            connection = new OleDbConnection(selectConnectionString);
            command = new OleDbCommand(selectCommandText, connection);
        }

        public int Fill(DataTable dataTable)
        {
            using (SqliteCommand cmd = command.ToSqlite())
            using (SqliteDataAdapter da = new SqliteDataAdapter(cmd))
            {
                return da.Fill(dataTable);
            }
        }

        public void Dispose()
        {
            connection.Dispose();
        }
    }
}
