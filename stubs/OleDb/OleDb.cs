// Stand-in for System.Data.OleDb and the Access (Jet) engine: Mono's OleDbConnection is not implemented.
// Compiled into the programs as source (a type declared in source wins over System.Data's); the work is
// handed on to SQLite through Mono.Data.Sqlite. The one Jet-only form in the given SQL, "DELETE <x> FROM",
// is sent as "DELETE FROM".
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        /// <summary>The database file's path, or a connection string with "Data Source=path".</summary>
        public OleDbConnection(string connectionString)
        {
            Match m = Regex.Match(connectionString, @"Data Source\s*=\s*([^;]+)", RegexOptions.IgnoreCase);
            string path = m.Success ? m.Groups[1].Value.Trim() : connectionString;
            Inner = new SqliteConnection("Data Source=" + path + ";Version=3;FailIfMissing=True");
        }

        public ConnectionState State { get { return Inner.State; } }
        public void Open() { Inner.Open(); }
        public void Close() { Inner.Close(); }
        public void Dispose() { Inner.Dispose(); }
    }

    public sealed class OleDbCommand : IDisposable
    {
        internal readonly SqliteCommand Inner;
        private static readonly Regex JetDelete = new Regex(@"^\s*DELETE\s+(?!FROM\b)\S+\s+FROM\b", RegexOptions.IgnoreCase);

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            Inner = new SqliteCommand(JetDelete.Replace(commandText, "DELETE FROM"), connection.Inner);
            Parameters = new OleDbParameterCollection(Inner);
        }

        public OleDbParameterCollection Parameters { get; private set; }
        public int ExecuteNonQuery() { return Inner.ExecuteNonQuery(); }
        public object ExecuteScalar() { return Inner.ExecuteScalar(); }
        public void Dispose() { Inner.Dispose(); }
    }

    /// <summary>Parameters in the order of the command's "?" marks.</summary>
    public sealed class OleDbParameterCollection
    {
        private readonly SqliteCommand m_command;
        internal OleDbParameterCollection(SqliteCommand command) { m_command = command; }

        public void AddWithValue(string name, object value)
        {
            m_command.Parameters.Add(new SqliteParameter { Value = value ?? DBNull.Value });
        }
    }

    public sealed class OleDbDataAdapter : IDisposable
    {
        private readonly SqliteCommand m_select;
        public OleDbDataAdapter(OleDbCommand selectCommand) { m_select = selectCommand.Inner; }

        /// <summary>
        /// Whole numbers come back as Int32 and reals as Double, as Jet's Long Integer and Double columns do
        /// (Mono.Data.Sqlite gives Int64 and, for REAL, Single).
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            int count = 0;
            using (SqliteDataReader reader = m_select.ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    Type type = reader.GetFieldType(i);
                    if (!dataTable.Columns.Contains(reader.GetName(i)))
                        dataTable.Columns.Add(reader.GetName(i), type == typeof(long) ? typeof(int) : type == typeof(float) ? typeof(double) : type);
                }
                while (reader.Read())
                {
                    DataRow row = dataTable.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        Type type = dataTable.Columns[reader.GetName(i)].DataType;
                        row[reader.GetName(i)] = reader.IsDBNull(i) ? DBNull.Value
                            : type == typeof(double) ? reader.GetDouble(i)
                            : type == typeof(int) ? Convert.ToInt32(reader.GetValue(i)) : reader.GetValue(i);
                    }
                    dataTable.Rows.Add(row);
                    count++;
                }
            }
            dataTable.AcceptChanges();
            return count;
        }

        public void Dispose() { }
    }
}
