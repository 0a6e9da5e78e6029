// Stand-in for System.Data.OleDb's OleDbCommand, OleDbParameter(Collection) and OleDbDataReader (Jet 4.0), run on SQLite.
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand
    {
        /// <summary>The form every DateTime has in the database, so that text comparison orders dates.</summary>
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        public OleDbCommand() { }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand cmd = Prepare();
            return new OleDbDataReader(cmd, cmd.ExecuteReader());
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = Prepare()) return cmd.ExecuteScalar();
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = Prepare()) return cmd.ExecuteNonQuery();
        }

        SqliteCommand Prepare()
        {
            // A null Connection fails here with a NullReferenceException, whereas OleDbCommand
            // throws InvalidOperationException when its connection has not been set.
            var cmd = Connection.Sqlite.CreateCommand();
            // OleDbCommand passes its text to the provider unchanged. This stub first rewrites
            // Jet's bracketed Table.Column names and #date# literals so that SQLite can run them.
            cmd.CommandText = RewriteJetSql(CommandText);
            if (Transaction != null) cmd.Transaction = Transaction.Sqlite;
            // Jet binds "?" parameters by position; unnamed SQLite parameters are bound the same way.
            foreach (OleDbParameter p in Parameters) cmd.Parameters.Add(new SqliteParameter { Value = ToDatabase(p.Value) });
            return cmd;
        }

        /// <summary>
        /// [Table.Column] becomes Table.Column; #MM/dd/yyyy HH:mm:ss# and #MM/dd/yyyy# (current culture, as the
        /// callers write them) become text literals in the stored DateTime form.
        /// </summary>
        internal static string RewriteJetSql(string sql)
        {
            sql = Regex.Replace(sql, @"\[(\w+)\.(\w+)\]", "$1.$2");
            return Regex.Replace(sql, "#([^#']+)#", m =>
            {
                string[] formats = { "MM/dd/yyyy HH:mm:ss", "MM/dd/yyyy" };
                if (!DateTime.TryParseExact(m.Groups[1].Value, formats, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime date))
                    date = DateTime.ParseExact(m.Groups[1].Value, formats, CultureInfo.InvariantCulture, DateTimeStyles.None);
                return "'" + date.ToString(DateFormat, CultureInfo.InvariantCulture) + "'";
            });
        }

        /// <summary>DateTime → ISO text, bool → 0/1, decimal → REAL; null → NULL.</summary>
        internal static object ToDatabase(object value)
        {
            switch (value)
            {
                case null: return DBNull.Value;
                case DateTime d: return d.ToString(DateFormat, CultureInfo.InvariantCulture);
                case bool b: return b ? 1L : 0L;
                case decimal m: return (double)m;
                default: return value;
            }
        }
    }

    public class OleDbParameter
    {
        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            var p = new OleDbParameter { ParameterName = parameterName, Value = value };
            Add(p);
            return p;
        }
    }

    public class OleDbDataReader : IDisposable
    {
        readonly SqliteCommand command;
        readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            this.command = command;
            this.reader = reader;
        }

        public int FieldCount => reader.FieldCount;
        public bool Read() => reader.Read();
        public string GetName(int ordinal) => reader.GetName(ordinal);
        public object GetValue(int ordinal) => reader.GetValue(ordinal);
        // SQLite gives Count(*) as a 64-bit integer; Jet's is a Long (Int32).
        public int GetInt32(int ordinal) => Convert.ToInt32(reader.GetValue(ordinal));
        public void Close()
        {
            reader.Close();
            command.Dispose();
        }

        public void Dispose() => Close();
    }
}
