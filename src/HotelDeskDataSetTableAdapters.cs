/*
 * Reads and writes the DataSet's tables with SQL built from each table's stored columns. FillWhere
 * runs one SELECT into a cleared table. The static Save turns each changed row into a DELETE,
 * INSERT or UPDATE, and after an insert it writes the database's new key into the row so the
 * DataSet relations pass it on to child rows. The typed per-table adapters only forward to these:
 * UpdateTable saves one table by itself, and TableAdapterManager.UpdateAll saves all tables in
 * order inside one transaction.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace HotelDesk.HotelDeskDataSetTableAdapters
{
    /// <summary>
    /// Reads and saves one table. Only stored columns are read and written (never the computed ones); a new
    /// row gets its real key from the database right after its insert, and the relations carry it to the
    /// row's children. Fill and Update open the connection only if it is closed, and then close it again.
    /// </summary>
    public abstract class TableAdapterBase
    {
        /// <summary>
        /// Null until set; the Connection getter then falls back to Data.Connection each time it is
        /// read.
        /// </summary>
        OleDbConnection connection;

        /// <summary>An adapter given no connection uses the program's (Data.Connection) when it runs.</summary>
        internal OleDbConnection Connection
        {
            get { return connection ?? Data.Connection; }
            set { connection = value; }
        }

        /// <summary>Attaches the shared connection, through which new rows get their real keys back.</summary>
        internal void InitTableAdapter(OleDbConnection connection)
        {
            // Goes through the property, so passing null brings back the fallback to
            // Data.Connection.
            Connection = connection;
        }

        /// <summary>
        /// Only tables of HotelDeskDataSet implement the interface; any other DataTable makes this
        /// cast throw.
        /// </summary>
        static DataColumn[] Stored(DataTable table) => ((HotelDeskDataSet.IHotelDeskTable)table).StoredColumns.ToArray();

        /// <summary>Clears the table and fills it with the rows matching the given WHERE clause (with "?" values).</summary>
        protected int FillWhere(DataTable table, string where, params object[] values)
        {
            // Table and column names are written into the SQL text; only the values travel as
            // parameters.
            var cmd = new OleDbCommand("SELECT " + string.Join(", ", Stored(table).Select(c => c.ColumnName)) +
                " FROM " + table.TableName + " " + where, Connection);
            // OleDb parameters are positional: values must follow the order of the ? marks in the
            // clause, and the "?" name is not used.
            foreach (object value in values) cmd.Parameters.AddWithValue("?", value);
            // Drops every row first, pending changes included, so the table then holds only what
            // the query returns.
            table.Clear();
            // Loads only the stored columns, marks the rows unchanged and returns how many were
            // added; computed columns fill in from their expressions.
            return new OleDbDataAdapter(cmd).Fill(table);
        }

        protected int UpdateTable(DataTable table)
        {
            OleDbConnection conn = Connection;
            // A connection the caller already opened stays open; one that was closed is opened
            // here and closed again in finally.
            bool close = conn.State == ConnectionState.Closed;
            if (close) conn.Open();
            try
            {
                // The left call runs first, so deletes go before updates and inserts; with no
                // transaction, each statement stands on its own.
                return Save(table, DataViewRowState.Deleted, conn, null) + Save(table, DataViewRowState.ModifiedCurrent | DataViewRowState.Added, conn, null);
            }
            finally
            {
                if (close) conn.Close();
            }
        }

        /// <summary>
        /// Writes the table's rows in the given states. Rows are not accepted here: the callers accept (or
        /// reject) the changes once the whole save is over.
        /// </summary>
        internal static int Save(DataTable table, DataViewRowState states, OleDbConnection conn, OleDbTransaction transaction)
        {
            // Every table here has a one-column key, so the first primary-key column is the key.
            DataColumn key = table.PrimaryKey[0];
            // An auto-increment key is left to the database on insert; a fixed key, as in
            // ReceiptTypes, is written like any other column.
            DataColumn[] columns = Stored(table).Where(c => c != key || !key.AutoIncrement).ToArray();
            int count = 0;
            // Select returns an array, so changing a row's key inside the loop does not disturb
            // the iteration; states chooses which rows this call handles.
            foreach (DataRow row in table.Select(null, null, states))
            {
                var cmd = new OleDbCommand { Connection = conn, Transaction = transaction };
                switch (row.RowState)
                {
                    case DataRowState.Deleted:
                        cmd.CommandText = "DELETE FROM " + table.TableName + " WHERE " + key.ColumnName + " = ?";
                        // A deleted row's current values cannot be read, so its key comes from the
                        // Original version.
                        cmd.Parameters.AddWithValue("?", row[key, DataRowVersion.Original]);
                        break;
                    case DataRowState.Added:
                        cmd.CommandText = "INSERT INTO " + table.TableName + " (" + string.Join(", ", columns.Select(c => c.ColumnName)) +
                            ") VALUES (" + string.Join(", ", columns.Select(c => "?")) + ")";
                        // Parameter order follows columns, matching the ? marks in the VALUES
                        // list.
                        foreach (DataColumn column in columns) cmd.Parameters.AddWithValue("?", row[column]);
                        break;
                    default:
                        // The key is never in the SET list, and the WHERE uses the Original key,
                        // so a row whose key changed is still found under its stored key.
                        cmd.CommandText = "UPDATE " + table.TableName + " SET " + string.Join(", ", columns.Where(c => c != key).Select(c => c.ColumnName + " = ?")) +
                            " WHERE " + key.ColumnName + " = ?";
                        foreach (DataColumn column in columns.Where(c => c != key)) cmd.Parameters.AddWithValue("?", row[column]);
                        // Added last to match the final ? in the WHERE clause.
                        cmd.Parameters.AddWithValue("?", row[key, DataRowVersion.Original]);
                        break;
                }
                // Sums the rows the database reports as affected, not the rows visited.
                count += cmd.ExecuteNonQuery();
                // The row has not been accepted, so after its insert it still reads Added. The key
                // is fetched on the same connection and transaction as the insert, and assigning
                // it cascades through the relations: a customer inserted as -1 that gets 42
                // changes its reservations' CustomerID from -1 to 42 before they are inserted.
                if (row.RowState == DataRowState.Added && key.AutoIncrement)
                    row[key] = Convert.ToInt32(new OleDbCommand("SELECT last_insert_rowid()", conn) { Transaction = transaction }.ExecuteScalar());
            }
            return count;
        }
    }

    public class CustomersTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// An empty clause reads the whole table.
        /// </summary>
        public int Fill(HotelDeskDataSet.CustomersDataTable table) => FillWhere(table, "");
        public int Update(HotelDeskDataSet.CustomersDataTable table) => UpdateTable(table);
    }

    public class RoomCategoriesTableAdapter : TableAdapterBase
    {
        public int Fill(HotelDeskDataSet.RoomCategoriesDataTable table) => FillWhere(table, "");
        public int Update(HotelDeskDataSet.RoomCategoriesDataTable table) => UpdateTable(table);
    }

    public class RoomsTableAdapter : TableAdapterBase
    {
        public int Fill(HotelDeskDataSet.RoomsDataTable table) => FillWhere(table, "");
        public int Update(HotelDeskDataSet.RoomsDataTable table) => UpdateTable(table);
    }

    public class ReservationsTableAdapter : TableAdapterBase
    {
        public int Fill(HotelDeskDataSet.ReservationsDataTable table) => FillWhere(table, "");
        /// <summary>
        /// Loads only reservations starting on or after the given date.
        /// </summary>
        public int FillByStartDate(HotelDeskDataSet.ReservationsDataTable table, DateTime startDate) => FillWhere(table, "WHERE StartDate >= ?", startDate);
        public int Update(HotelDeskDataSet.ReservationsDataTable table) => UpdateTable(table);

        /// <summary>
        /// Builds a standalone table outside the DataSet, with no relations and no InitExpressions
        /// call, so its computed columns stay empty. It holds the matching row, or none.
        /// </summary>
        public HotelDeskDataSet.ReservationsDataTable GetDataByReservationID(int reservationID)
        {
            var table = new HotelDeskDataSet.ReservationsDataTable();
            FillWhere(table, "WHERE ReservationID = ?", reservationID);
            return table;
        }
    }

    public class ExpensesTableAdapter : TableAdapterBase
    {
        public int Fill(HotelDeskDataSet.ExpensesDataTable table) => FillWhere(table, "");
        /// <summary>
        /// Loads only expenses dated on or after the given date.
        /// </summary>
        public int FillByExpenseDate(HotelDeskDataSet.ExpensesDataTable table, DateTime expenseDate) => FillWhere(table, "WHERE ExpenseDate >= ?", expenseDate);
        public int Update(HotelDeskDataSet.ExpensesDataTable table) => UpdateTable(table);
    }

    public class SettingsTableAdapter : TableAdapterBase
    {
        public int Fill(HotelDeskDataSet.SettingsDataTable table) => FillWhere(table, "");
        public int Update(HotelDeskDataSet.SettingsDataTable table) => UpdateTable(table);
    }

    public class ReceiptsTableAdapter : TableAdapterBase
    {
        public int Fill(HotelDeskDataSet.ReceiptsDataTable table) => FillWhere(table, "");
        /// <summary>The receipts of the reservations starting on or after the date.</summary>
        public int FillByReservationStartDate(HotelDeskDataSet.ReceiptsDataTable table, DateTime startDate) =>
            FillWhere(table, "WHERE ReservationID IN (SELECT ReservationID FROM Reservations WHERE StartDate >= ?)", startDate);
        public int Update(HotelDeskDataSet.ReceiptsDataTable table) => UpdateTable(table);
    }

    public class AgenciesTableAdapter : TableAdapterBase
    {
        public int Fill(HotelDeskDataSet.AgenciesDataTable table) => FillWhere(table, "");
        public int Update(HotelDeskDataSet.AgenciesDataTable table) => UpdateTable(table);
    }

    public class ReceiptTypesTableAdapter : TableAdapterBase
    {
        public int Fill(HotelDeskDataSet.ReceiptTypesDataTable table) => FillWhere(table, "");
        public int Update(HotelDeskDataSet.ReceiptTypesDataTable table) => UpdateTable(table);
    }

    /// <summary>
    /// Saves every table in one transaction on its own connection: deletes first, children before parents,
    /// then updates and inserts, parents before children.
    /// </summary>
    public class TableAdapterManager
    {
        /// <summary>
        /// When null, UpdateAll uses Data.Connection.
        /// </summary>
        internal OleDbConnection Connection { get; set; }
        public CustomersTableAdapter CustomersTableAdapter { get; set; }
        public RoomCategoriesTableAdapter RoomCategoriesTableAdapter { get; set; }
        public RoomsTableAdapter RoomsTableAdapter { get; set; }
        public ReservationsTableAdapter ReservationsTableAdapter { get; set; }
        public ExpensesTableAdapter ExpensesTableAdapter { get; set; }
        public SettingsTableAdapter SettingsTableAdapter { get; set; }
        public ReceiptsTableAdapter ReceiptsTableAdapter { get; set; }
        public AgenciesTableAdapter AgenciesTableAdapter { get; set; }
        public ReceiptTypesTableAdapter ReceiptTypesTableAdapter { get; set; }

        public int UpdateAll(HotelDeskDataSet dataSet)
        {
            // Parents before children; a table whose adapter is not set is not saved.
            var order = new Tuple<TableAdapterBase, DataTable>[]
            {
                Tuple.Create<TableAdapterBase, DataTable>(SettingsTableAdapter, dataSet.Settings),
                Tuple.Create<TableAdapterBase, DataTable>(ReceiptTypesTableAdapter, dataSet.ReceiptTypes),
                Tuple.Create<TableAdapterBase, DataTable>(CustomersTableAdapter, dataSet.Customers),
                Tuple.Create<TableAdapterBase, DataTable>(AgenciesTableAdapter, dataSet.Agencies),
                Tuple.Create<TableAdapterBase, DataTable>(RoomCategoriesTableAdapter, dataSet.RoomCategories),
                Tuple.Create<TableAdapterBase, DataTable>(RoomsTableAdapter, dataSet.Rooms),
                Tuple.Create<TableAdapterBase, DataTable>(ReservationsTableAdapter, dataSet.Reservations),
                Tuple.Create<TableAdapterBase, DataTable>(ExpensesTableAdapter, dataSet.Expenses),
                Tuple.Create<TableAdapterBase, DataTable>(ReceiptsTableAdapter, dataSet.Receipts),
            }.Where(t => t.Item1 != null).ToArray();

            // Opened only if closed, and in that case closed again in finally.
            OleDbConnection conn = Connection ?? Data.Connection;
            bool close = conn.State == ConnectionState.Closed;
            if (close) conn.Open();
            // Every Save call shares this transaction, so either all tables' changes reach the
            // database or none do.
            OleDbTransaction transaction = conn.BeginTransaction();
            try
            {
                int count = 0;
                // Deletes walk the list backwards, children first: a reservation's receipts are
                // deleted before the reservation itself.
                foreach (var t in Enumerable.Reverse(order)) count += TableAdapterBase.Save(t.Item2, DataViewRowState.Deleted, conn, transaction);
                // Updates and inserts go parents first, so each new parent's real key has cascaded
                // into its children before they are inserted.
                foreach (var t in order) count += TableAdapterBase.Save(t.Item2, DataViewRowState.ModifiedCurrent | DataViewRowState.Added, conn, transaction);
                transaction.Commit();
                return count;
            }
            catch
            {
                // Undoes the database's work and rethrows; the DataSet rows keep their pending
                // changes.
                transaction.Rollback();
                throw;
            }
            finally
            {
                if (close) conn.Close();
            }
        }
    }
}
