// Stand-in for System.Data.OleDb's OleDbDataAdapter (Jet 4.0): fills a DataTable from SQLite, converting to the column types.
using System.Globalization;

namespace System.Data.OleDb
{
    public class OleDbDataAdapter
    {
        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }

        public OleDbCommand SelectCommand { get; set; }

        /// <summary>
        /// Adds one unchanged row per record; the selected columns are matched to the table's by name.
        /// Opens the connection only if it is closed, and then closes it again.
        /// </summary>
        public int Fill(DataTable table)
        {
            OleDbConnection connection = SelectCommand.Connection;
            bool close = connection.State == ConnectionState.Closed;
            if (close) connection.Open();
            int count = 0;
            table.BeginLoadData();
            try
            {
                using (OleDbDataReader reader = SelectCommand.ExecuteReader())
                {
                    var columns = new DataColumn[reader.FieldCount];
                    for (int i = 0; i < columns.Length; i++) columns[i] = table.Columns[reader.GetName(i)];
                    while (reader.Read())
                    {
                        DataRow row = table.NewRow();
                        for (int i = 0; i < columns.Length; i++)
                            if (columns[i] != null) row[columns[i]] = FromDatabase(reader.GetValue(i), columns[i].DataType);
                        table.Rows.Add(row);
                        row.AcceptChanges();
                        count++;
                    }
                }
            }
            finally
            {
                table.EndLoadData();
                if (close) connection.Close();
            }
            return count;
        }

        /// <summary>Turns an SQLite value (integer, real, text or blob) into the column's type.</summary>
        internal static object FromDatabase(object value, Type type)
        {
            if (value == null || value == DBNull.Value || value.GetType() == type) return value ?? DBNull.Value;
            if (type == typeof(DateTime)) return DateTime.Parse(value.ToString(), CultureInfo.InvariantCulture);
            if (type == typeof(bool)) return value is string s ? s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) : Convert.ToInt64(value) != 0;
            if (type == typeof(string) && value is DateTime d) return d.ToString(OleDbCommand.DateFormat, CultureInfo.InvariantCulture);
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
