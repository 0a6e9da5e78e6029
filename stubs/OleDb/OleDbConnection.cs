// Stand-in for System.Data.OleDb's OleDbConnection and OleDbTransaction (Jet 4.0), handing on to SQLite through Mono.Data.Sqlite.
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;

        /// <summary>
        /// Takes the Jet connection string as it stands; only its Data Source (the database file) is used.
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
            Match m = Regex.Match(connectionString, "Data Source\\s*=\\s*(?:\"([^\"]*)\"|([^;]*))", RegexOptions.IgnoreCase);
            DataSource = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value.Trim();
            if (Path.DirectorySeparatorChar == '/') DataSource = DataSource.Replace('\\', '/');
            // Like Jet, a missing database file is an error, not a new empty database.
            Sqlite = new SqliteConnection("Data Source=" + DataSource + ";FailIfMissing=True");
        }

        public string ConnectionString { get; }
        public string DataSource { get; }
        public ConnectionState State => Sqlite.State;

        public void Open()
        {
            Sqlite.Open();
            using (var cmd = Sqlite.CreateCommand())
            {
                cmd.CommandText = "PRAGMA foreign_keys = ON;";
                cmd.ExecuteNonQuery();
            }
        }

        public void Close() => Sqlite.Close();
        public void Dispose() => Sqlite.Dispose();
        public OleDbTransaction BeginTransaction() => new OleDbTransaction(this, Sqlite.BeginTransaction());
    }

    public class OleDbTransaction : IDisposable
    {
        internal readonly SqliteTransaction Sqlite;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction transaction)
        {
            Connection = connection;
            Sqlite = transaction;
        }

        public OleDbConnection Connection { get; }
        public void Commit() => Sqlite.Commit();
        public void Rollback() => Sqlite.Rollback();
        public void Dispose() => Sqlite.Dispose();
    }
}
