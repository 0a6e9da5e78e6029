/*
 * Keeps one in-memory copy of the hotel database and moves it to and from a Jet/Access file
 * through one shared OleDb connection. The static constructor runs on first use of Data: it
 * reloads the settings, builds the data set with column defaults, creates the connection from the
 * stored folder path, and attaches one table adapter per table plus a manager to that connection.
 * GetAllData fills every table; SaveAllData and the single-table save methods write pending
 * changes back. The nested classes run small count, max and update queries on the same connection,
 * opening it only when it is closed. ExceptionHandler appends exception details to a text log and
 * holds a one-minute timer that callers can start and stop.
 */
using Janus.Windows.GridEX;
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Data.OleDb;
using System.Diagnostics;
using System.Windows.Forms;

namespace HotelDesk
{
    class Data
    {
        /// <summary>
        /// The shared data set that GetAllData refills and the Save methods write back; the DataSet
        /// property exposes it and the in-memory clash check in Reservations reads it.
        /// </summary>
        static HotelDeskDataSet ds;
        /// <summary>
        /// The one connection that every adapter, the adapter manager and each lookup query in the
        /// nested classes runs on.
        /// </summary>
        static OleDbConnection connection;

        /// <summary>
        /// Holds all nine table adapters so SaveAllData can write every table in one UpdateAll
        /// call.
        /// </summary>
        static HotelDesk.HotelDeskDataSetTableAdapters.TableAdapterManager taManager;
        /// <summary>
        /// One adapter per table, created in InitializeMembers and rewired to any new connection by
        /// the Connection setter.
        /// </summary>
        static HotelDesk.HotelDeskDataSetTableAdapters.CustomersTableAdapter customersTA;
        static HotelDesk.HotelDeskDataSetTableAdapters.RoomCategoriesTableAdapter roomCategoriesTA;
        static HotelDesk.HotelDeskDataSetTableAdapters.RoomsTableAdapter roomsTA;
        static HotelDesk.HotelDeskDataSetTableAdapters.ReservationsTableAdapter reservationsTA;
        static HotelDesk.HotelDeskDataSetTableAdapters.ExpensesTableAdapter expensesTA;
        static HotelDesk.HotelDeskDataSetTableAdapters.SettingsTableAdapter settingsTA;
        static HotelDesk.HotelDeskDataSetTableAdapters.ReceiptsTableAdapter receiptsTA;
        static HotelDesk.HotelDeskDataSetTableAdapters.AgenciesTableAdapter agenciesTA;
        static HotelDesk.HotelDeskDataSetTableAdapters.ReceiptTypesTableAdapter receiptTypesTA;

        public static string DatabaseFilePath
        {
            get
            {
                // Reads the whole file on every access and returns it as is, with no trimming, so
                // a trailing newline or space in the file becomes part of the path.
                string path = System.IO.File.ReadAllText(Globals.Application.DataPath + "DatabaseFilePath.txt");
                return path;
            }
            set
            {
                // The path is written first because the next line builds the connection string by
                // reading DatabaseFilePath back from this file.
                System.IO.File.WriteAllText(Globals.Application.DataPath + "DatabaseFilePath.txt", value);
                // The folder is joined straight onto the resource file name, so the stored path
                // has to end with a directory separator; the Data Source is quoted so folders with
                // spaces still parse. The data set is not cleared or refilled here, so it keeps
                // rows from the old file until GetAllData runs.
                HotelDesk.Data.Connection = new OleDbConnection("Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Locking Mode=1;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;Data Source=\"" + HotelDesk.Data.DatabaseFilePath + Properties.Resources.DatabaseFileName + "\";Password=;Jet OLEDB:Engine Type=5;Jet OLEDB:Global Bulk Transactions=1;Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;Extended Properties=;Mode=Read|Write;Jet OLEDB:New Database Password=;Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;User ID=Admin;Jet OLEDB:Encrypt Database=False");
            }
        } //DatabaseFilePath

        /// <summary>
        /// Replacing the set through this setter does not touch the adapters or the manager;
        /// GetAllData, the Save methods and the clash check all use whatever set is assigned at the
        /// time.
        /// </summary>
        public static HotelDeskDataSet DataSet
        {
            get { return HotelDesk.Data.ds; }
            set { HotelDesk.Data.ds = value; }
        }

        public static OleDbConnection Connection
        {
            get { return HotelDesk.Data.connection; }
            set
            {
                // Every adapter must share this connection, or a save would go to a different
                // file. The connection it replaces is disposed.
                HotelDesk.Data.connection.Dispose();
                HotelDesk.Data.connection = value;
                HotelDesk.Data.customersTA.Connection = HotelDesk.Data.connection;
                HotelDesk.Data.roomCategoriesTA.Connection = HotelDesk.Data.connection;
                HotelDesk.Data.roomsTA.Connection = HotelDesk.Data.connection;
                HotelDesk.Data.reservationsTA.Connection = HotelDesk.Data.connection;
                HotelDesk.Data.settingsTA.Connection = HotelDesk.Data.connection;
                HotelDesk.Data.expensesTA.Connection = HotelDesk.Data.connection;
                HotelDesk.Data.receiptsTA.Connection = HotelDesk.Data.connection;
                HotelDesk.Data.agenciesTA.Connection = HotelDesk.Data.connection;
                HotelDesk.Data.receiptTypesTA.Connection = HotelDesk.Data.connection;
                // The manager gets the same connection, so UpdateAll in SaveAllData writes to the
                // same file as SaveCustomers and SaveRooms.
                HotelDesk.Data.taManager.Connection = HotelDesk.Data.connection;
            }
        } //connection

        /// <summary>
        /// Runs once, before the first use of any Data member. If DatabaseFilePath.txt cannot be
        /// read, the exception escapes the type initializer and Data cannot be used.
        /// </summary>
        static Data()
        {
            // Reload reads the saved user settings again before GetAllData reads
            // ReducedDataEnabled and ReducedDataStartYear from them.
            HotelDesk.Properties.Settings.Default.Reload();
            InitializeMembers();
        }

        /// <summary>
        /// Builds a fresh data set with defaults so new rows start with values instead of DBNull.
        /// It then replaces any existing connection, creates each adapter on the new one and
        /// registers every adapter with the manager.
        /// </summary>
        static void InitializeMembers()
        {
            ds = new HotelDeskDataSet();
            // New customer and category rows get an empty string in each text column instead of
            // DBNull.
            foreach (DataColumn column in ds.Customers.Columns) if (column.DataType == typeof(string)) column.DefaultValue = "";
            foreach (DataColumn column in ds.RoomCategories.Columns) if (column.DataType == typeof(string)) column.DefaultValue = "";
            // Set before the loop; the loop changes only string, bool and decimal columns.
            ds.Rooms.BedsColumn.DefaultValue = 1;
            foreach (DataColumn column in ds.Rooms.Columns)
            {
                if (column.DataType == typeof(string)) column.DefaultValue = "";
                if (column.DataType == typeof(bool)) column.DefaultValue = false;
                if (column.DataType == typeof(decimal)) column.DefaultValue = 0;
            }
            foreach (DataColumn column in ds.Reservations.Columns)
            {
                // Layout and RecurrencePattern are left out, so those two text columns stay DBNull
                // on new reservations.
                if (column.DataType == typeof(string) && column != ds.Reservations.LayoutColumn && column != ds.Reservations.RecurrencePatternColumn) column.DefaultValue = "";
                // Numeric columns whose caption contains "ID" keep no default, so key and
                // foreign-key columns are not set to 0; a caption such as "Adults" gets 0.
                if ((column.DataType == typeof(int) || column.DataType == typeof(decimal) || column.DataType == typeof(short)) && !column.Caption.Contains("ID")) column.DefaultValue = 0;
                if (column.DataType == typeof(bool) || column.DataType == typeof(bool)) column.DefaultValue = false;
            }
            // A computed column that rebuilds the tooltip text from the customer name, subject,
            // adults and children whenever one of them changes, with a blank line after the
            // customer name.
            ds.Reservations.ReservationTooltipColumn.Expression = "'Πελάτης: '+CustomerFullName+'\r\n\r\nΤίτλος: '+Subject+'\r\nΕνήλικες: '+Adults+'\r\nΠαιδιά: '+Children";
            // Expenses also covers double columns, which the Rooms loop does not.
            foreach (DataColumn column in ds.Expenses.Columns)
            {
                if (column.DataType == typeof(string)) column.DefaultValue = "";
                if (column.DataType == typeof(decimal)) column.DefaultValue = 0;
                if (column.DataType == typeof(double)) column.DefaultValue = 0;
            }
            foreach (DataColumn column in ds.Receipts.Columns)
            {
                if (column.DataType == typeof(string)) column.DefaultValue = "";
            }
            // Set after the loop because the loop only handles text columns.
            ds.Receipts.AmountColumn.DefaultValue = 0;
            foreach (DataColumn column in ds.Agencies.Columns)
            {
                if (column.DataType == typeof(string)) column.DefaultValue = "";
                if (column.DataType == typeof(decimal)) column.DefaultValue = 0;
                if (column.DataType == typeof(double)) column.DefaultValue = 0;
            }
            // Null on the first call from the static constructor; on a later call the old
            // connection is closed and disposed before it is replaced.
            if (connection != null)
            {
                connection.Close();
                connection.Dispose();
                connection = null;
            }
            // Same connection string as the DatabaseFilePath setter, so both paths open the same
            // file.
            connection = new OleDbConnection("Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Locking Mode=1;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;Data Source=\"" + HotelDesk.Data.DatabaseFilePath + Properties.Resources.DatabaseFileName + "\";Password=;Jet OLEDB:Engine Type=5;Jet OLEDB:Global Bulk Transactions=1;Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;Extended Properties=;Mode=Read|Write;Jet OLEDB:New Database Password=;Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;User ID=Admin;Jet OLEDB:Encrypt Database=False");
            // The manager is filled in only after every adapter exists, at the end of this method.
            taManager = new HotelDeskDataSetTableAdapters.TableAdapterManager();

            customersTA = new HotelDeskDataSetTableAdapters.CustomersTableAdapter();
            customersTA.InitTableAdapter(connection);
            customersTA.Connection = connection;

            roomCategoriesTA = new HotelDeskDataSetTableAdapters.RoomCategoriesTableAdapter();
            roomCategoriesTA.InitTableAdapter(connection);
            roomCategoriesTA.Connection = connection;

            roomsTA = new HotelDeskDataSetTableAdapters.RoomsTableAdapter();
            roomsTA.InitTableAdapter(connection);
            roomsTA.Connection = connection;

            reservationsTA = new HotelDeskDataSetTableAdapters.ReservationsTableAdapter();
            reservationsTA.InitTableAdapter(connection);
            reservationsTA.Connection = connection;

            // The settings adapter is only given the connection; no InitTableAdapter call is made
            // for it.
            settingsTA = new HotelDeskDataSetTableAdapters.SettingsTableAdapter();
            settingsTA.Connection = connection;

            // The receipt-types adapter is built here; the Connection setter gives it, like the
            // other adapters and the manager, every new connection.
            receiptTypesTA = new HotelDeskDataSetTableAdapters.ReceiptTypesTableAdapter();
            receiptTypesTA.InitTableAdapter(connection);
            receiptTypesTA.Connection = connection;

            expensesTA = new HotelDeskDataSetTableAdapters.ExpensesTableAdapter();
            expensesTA.InitTableAdapter(connection);
            expensesTA.Connection = connection;

            receiptsTA = new HotelDeskDataSetTableAdapters.ReceiptsTableAdapter();
            receiptsTA.InitTableAdapter(connection);
            receiptsTA.Connection = connection;

            agenciesTA = new HotelDeskDataSetTableAdapters.AgenciesTableAdapter();
            agenciesTA.InitTableAdapter(connection);
            agenciesTA.Connection = connection;

            // From here UpdateAll can reach all nine tables through the manager.
            taManager.Connection = connection;
            taManager.CustomersTableAdapter = customersTA;
            taManager.RoomCategoriesTableAdapter = roomCategoriesTA;
            taManager.RoomsTableAdapter = roomsTA;
            taManager.ReservationsTableAdapter = reservationsTA;
            taManager.ExpensesTableAdapter = expensesTA;
            taManager.SettingsTableAdapter = settingsTA;
            taManager.ReceiptsTableAdapter = receiptsTA;
            taManager.AgenciesTableAdapter = agenciesTA;
            taManager.ReceiptTypesTableAdapter = receiptTypesTA;
        } //InitializeMembers

        /// <summary>
        /// Replaces the data set contents with rows read from the file. A failure partway through
        /// leaves the tables filled so far, and ds.Clear has already removed the old rows.
        /// </summary>
        public static void GetAllData()
        {
            try
            {
                // Clearing first keeps a refill from adding rows next to the ones already loaded.
                ds.Clear();
                // Opening once keeps a single open session for all nine fills, instead of each
                // Fill opening and closing the connection on its own.
                connection.Open();
                // Reduced mode still loads every row of the lookup tables and passes a cut-off
                // date only to the reservation, expense and receipt queries.
                if (HotelDesk.Properties.Settings.Default.ReducedDataEnabled)
                {
                    // Built from the year alone; for example a start year of 2020 gives 1 January
                    // 2020 at 00:00.
                    DateTime minDate = new DateTime(HotelDesk.Properties.Settings.Default.ReducedDataStartYear, 1, 1);

                    // In both branches Rooms is filled before Reservations, which carry a RoomID,
                    // and ReceiptTypes before Receipts, which carry a ReceiptTypeID.
                    settingsTA.Fill(ds.Settings);
                    customersTA.Fill(ds.Customers);
                    agenciesTA.Fill(ds.Agencies);
                    roomCategoriesTA.Fill(ds.RoomCategories);
                    roomsTA.Fill(ds.Rooms);
                    reservationsTA.FillByStartDate(ds.Reservations, minDate);

                    expensesTA.FillByExpenseDate(ds.Expenses, minDate);
                    receiptTypesTA.Fill(ds.ReceiptTypes);
                    receiptsTA.FillByReservationStartDate(ds.Receipts, minDate);
                }
                else
                {
                    settingsTA.Fill(ds.Settings);
                    customersTA.Fill(ds.Customers);
                    agenciesTA.Fill(ds.Agencies);
                    roomCategoriesTA.Fill(ds.RoomCategories);
                    roomsTA.Fill(ds.Rooms);
                    reservationsTA.Fill(ds.Reservations);
                    expensesTA.Fill(ds.Expenses);
                    receiptTypesTA.Fill(ds.ReceiptTypes);
                    receiptsTA.Fill(ds.Receipts);
                }
            }
            finally
            {
                // Runs even when Open or a Fill throws; closing a connection that never opened
                // does nothing.
                connection.Close();
            }
        } //GetAllData

        /// <summary>
        /// Writes the pending changes of all nine tables in one UpdateAll call. AcceptChanges runs
        /// only if UpdateAll returns, so a failure leaves every row marked as changed.
        /// </summary>
        public static void SaveAllData()
        {
            try
            {
                // Opened here so the manager finds the shared connection already open.
                connection.Open();
                taManager.UpdateAll(ds);
                // Marks every row unchanged; without this the next save would send the same
                // inserts and updates again.
                ds.AcceptChanges();
            }
            catch(Exception ex)
            {
                // On failure the pending changes are kept (the save rolls back as a whole), so they
                // can be saved again; callers reject what they no longer want.
                // Rethrowing with throw ex resets the stack trace to this line.
                throw (ex);
            }
            finally
            {
                connection.Close();
            }
        } //SaveAllData

        /// <summary>
        /// Saves only the customer table. On any error every pending customer edit is rejected, not
        /// just the row that failed, and the exception is thrown on to the caller.
        /// </summary>
        public static void SaveCustomers()
        {
            try
            {
                connection.Open();
                // Sends this table's inserts, updates and deletes through the customers adapter.
                customersTA.Update(ds.Customers);
                ds.Customers.AcceptChanges();
            }
            catch (Exception ex)
            {
                // Drops all pending customer edits, so rows the user added or changed since the
                // last save are lost from memory.
                ds.Customers.RejectChanges();
                throw (ex);
            }
            finally
            {
                connection.Close();
            }
        } //SaveCustomers

        /// <summary>
        /// Like SaveCustomers, but for rooms; on failure every unsaved room edit is rejected.
        /// </summary>
        public static void SaveRooms()
        {
            try
            {
                connection.Open();
                roomsTA.Update(ds.Rooms);
                // Only the rooms table is accepted, so other tables keep their pending changes.
                ds.Rooms.AcceptChanges();
            }
            catch (Exception ex)
            {
                // Rows that failed and rows that would have saved are both rolled back to their
                // last accepted values.
                ds.Rooms.RejectChanges();
                throw (ex);
            }
            finally
            {
                connection.Close();
            }
        } //SaveRooms

        /// <summary>
        /// Checks whether a name or custom ID is already used, by counting saved rows in the
        /// database.
        /// </summary>
        public class Customers
        {
            /// <summary>
            /// Returns true when at least one saved customer has both this last name and this first
            /// name. Rows still unsaved in the data set are not counted.
            /// </summary>
            public static bool CheckCustomerExistence(string lastName, string firstName)
            {
                bool needToClose = false;
                int returnValue = 0;
                try
                {
                    // Opens the connection only when it is closed and notes that it did, so the
                    // method works on its own and inside a caller's open session, and the finally
                    // block restores the state it found.
                    if (HotelDesk.Data.connection.State == ConnectionState.Closed)
                    {
                        HotelDesk.Data.connection.Open();
                        needToClose = true;
                    }
                    OleDbCommand cmd = new OleDbCommand();
                    // OleDb parameters are positional, so the two AddWithValue calls below must
                    // stay in the order of the ? marks: last name first, then first name.
                    cmd.CommandText = "SELECT Count(*) AS Result FROM Customers WHERE [Customers.LastName]=? AND Customers.FirstName=?;";
                    // A null name is sent as an empty string, so null and "" look up the same
                    // rows.
                    cmd.Parameters.AddWithValue("?", lastName ?? "");
                    cmd.Parameters.AddWithValue("?", firstName ?? "");
                    cmd.Connection = HotelDesk.Data.connection;
                    OleDbDataReader reader = cmd.ExecuteReader();
                    if (reader == null) throw new Exception("variable reader=null");
                    reader.Read();
                    returnValue = reader.GetInt32(0);
                    reader.Close();
                }
                finally
                {
                    if (needToClose) HotelDesk.Data.connection.Close();
                }
                // Count is never negative, so any match at all gives true.
                if (returnValue >= 1) return true;
                return false;
            } //CheckCustomerExistence

            /// <summary>
            /// Same pattern as CheckCustomerExistence, matching only the CustomID column; a null ID
            /// is looked up as an empty string.
            /// </summary>
            public static bool CheckCustomerCustomIDExistence(string customID)
            {
                bool needToClose = false;
                int returnValue = 0;
                try
                {
                    if (HotelDesk.Data.connection.State == ConnectionState.Closed)
                    {
                        HotelDesk.Data.connection.Open();
                        needToClose = true;
                    }
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.CommandText = "SELECT Count(*) AS Result FROM Customers WHERE [Customers.CustomID]=?;";
                    cmd.Parameters.AddWithValue("?", customID ?? "");
                    cmd.Connection = HotelDesk.Data.connection;
                    OleDbDataReader reader = cmd.ExecuteReader();
                    if (reader == null) throw new Exception("variable reader=null");
                    reader.Read();
                    returnValue = reader.GetInt32(0);
                    reader.Close();
                }
                finally
                {
                    if (needToClose) HotelDesk.Data.connection.Close();
                }
                if (returnValue >= 1) return true;
                return false;
            } //CheckCustomerCustomIDExistence
        } //customers

        public class Agencies
        {
            /// <summary>
            /// Returns true when a saved agency already has this name; null is looked up as an
            /// empty string.
            /// </summary>
            public static bool CheckAgencyExistence(string agencyName)
            {
                bool needToClose = false;
                int returnValue = 0;
                try
                {
                    if (HotelDesk.Data.connection.State == ConnectionState.Closed)
                    {
                        HotelDesk.Data.connection.Open();
                        needToClose = true;
                    }
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.CommandText = "SELECT Count(*) AS Result FROM Agencies WHERE [Agencies.AgencyName]=?;";
                    cmd.Parameters.AddWithValue("?", agencyName ?? "");
                    cmd.Connection = HotelDesk.Data.connection;
                    OleDbDataReader reader = cmd.ExecuteReader();
                    if (reader == null) throw new Exception("variable reader=null");
                    reader.Read();
                    returnValue = reader.GetInt32(0);
                    reader.Close();
                }
                finally
                {
                    if (needToClose) HotelDesk.Data.connection.Close();
                }
                if (returnValue >= 1) return true;
                return false;
            } //CheckAgencyExistence

            /// <summary>
            /// Returns true when a saved agency already uses this custom ID; null is looked up as
            /// an empty string.
            /// </summary>
            public static bool CheckAgencyCustomIDExistence(string customID)
            {
                bool needToClose = false;
                int returnValue = 0;
                try
                {
                    if (HotelDesk.Data.connection.State == ConnectionState.Closed)
                    {
                        HotelDesk.Data.connection.Open();
                        needToClose = true;
                    }
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.CommandText = "SELECT Count(*) AS Result FROM Agencies WHERE [Agencies.CustomID]=?;";
                    cmd.Parameters.AddWithValue("?", customID ?? "");
                    cmd.Connection = HotelDesk.Data.connection;
                    OleDbDataReader reader = cmd.ExecuteReader();
                    if (reader == null) throw new Exception("variable reader=null");
                    reader.Read();
                    returnValue = reader.GetInt32(0);
                    reader.Close();
                }
                finally
                {
                    if (needToClose) HotelDesk.Data.connection.Close();
                }
                if (returnValue >= 1) return true;
                return false;
            } //CheckAgencyCustomIDExistence
        } //Agencies

        public class RoomCategories
        {
            /// <summary>
            /// Returns true when a saved room category already has this name; null is looked up as
            /// an empty string.
            /// </summary>
            public static bool CheckRoomCategoryExistence(string categoryName)
            {
                bool needToClose = false;
                int returnValue = 0;
                try
                {
                    if (HotelDesk.Data.connection.State == ConnectionState.Closed)
                    {
                        HotelDesk.Data.connection.Open();
                        needToClose = true;
                    }
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.CommandText = "SELECT Count(*) AS Result FROM RoomCategories WHERE [RoomCategories.CategoryName]=?;";
                    cmd.Parameters.AddWithValue("?", categoryName ?? "");
                    cmd.Connection = HotelDesk.Data.connection;
                    OleDbDataReader reader = cmd.ExecuteReader();
                    if (reader == null) throw new Exception("variable reader=null");
                    reader.Read();
                    returnValue = reader.GetInt32(0);
                    reader.Close();
                }
                finally
                {
                    if (needToClose) HotelDesk.Data.connection.Close();
                }
                if (returnValue >= 1) return true;
                return false;
            } //CheckRoomCategoryExistence
        } //RoomCategories

        public class Rooms
        {
            /// <summary>
            /// Returns true when a saved room already has this number.
            /// </summary>
            public static bool CheckRoomExistence(int roomNumber)
            {
                bool needToClose = false;
                int returnValue = 0;
                try
                {
                    if (HotelDesk.Data.connection.State == ConnectionState.Closed)
                    {
                        HotelDesk.Data.connection.Open();
                        needToClose = true;
                    }
                    OleDbCommand cmd = new OleDbCommand();
                    // The number is written into the SQL text as a literal instead of being passed
                    // as a parameter, so a value such as 12 becomes RoomNumber=12.
                    cmd.CommandText = "SELECT Count(*) AS Result FROM Rooms WHERE [Rooms.RoomNumber]=" + roomNumber.ToString() + ";";
                    cmd.Connection = HotelDesk.Data.connection;
                    OleDbDataReader reader = cmd.ExecuteReader();
                    if (reader == null) throw new Exception("variable reader=null");
                    reader.Read();
                    returnValue = reader.GetInt32(0);
                    reader.Close();
                }
                finally
                {
                    if (needToClose) HotelDesk.Data.connection.Close();
                }
                if (returnValue >= 1) return true;
                return false;
            } //CheckRoomExistence
        } //Rooms

        public class Reservations
        {
            /// <summary>
            /// Returns true only when no other reservation for roomID overlaps startDate to
            /// endDate, checking the data set first and then the saved rows. Rows whose
            /// ReservationID equals reservationID are skipped, so editing a booking does not clash
            /// with itself. For example, with a booking in the room from 10:00 to 12:00, a new
            /// 12:00 to 14:00 passes both checks and gives true.
            /// </summary>
            public static bool IsReservationUniqueOnTimeAndRoom(int reservationID, DateTime startDate, DateTime endDate, int roomID)
            {
                // The in-memory check catches bookings that start inside, end inside or cover the
                // new range, its own bounds included; a booking ending exactly when another starts
                // does not count as a clash. Its date literals use the current culture's short date
                // format.
                string expression = "((EndDate>'" + startDate.ToShortDateString() + " " + startDate.ToString("HH:mm:ss") + "'" +
                    " AND EndDate<'" + endDate.ToShortDateString() + " " + endDate.ToString("HH:mm:ss") + "')" +
                    " OR (StartDate<'" + endDate.ToShortDateString() + " " + endDate.ToString("HH:mm:ss") + "'" +
                    " AND StartDate>'" + startDate.ToShortDateString() + " " + startDate.ToString("HH:mm:ss") + "')" +
                    " OR (StartDate<='" + startDate.ToShortDateString() + " " + startDate.ToString("HH:mm:ss") + "'" +
                    " AND EndDate>='" + endDate.ToShortDateString() + " " + endDate.ToString("HH:mm:ss") + "'))" +
                    " AND RoomID=" + roomID.ToString() +
                    " AND ReservationID<>" + reservationID.ToString();
                // Select returns current rows only, so unsaved new and edited bookings are checked
                // but deleted ones are not. Rows that were never loaded, such as older ones in
                // reduced mode, are not seen here.
                DataRow[] dRows = HotelDesk.Data.DataSet.Reservations.Select(expression);
                // A clash in memory ends the method early and skips the database query.
                if (dRows.Length > 0) return false;

                bool needToClose = false;
                int returnValue = 0;
                try
                {
                    if (HotelDesk.Data.connection.State == ConnectionState.Closed)
                    {
                        HotelDesk.Data.connection.Open();
                        needToClose = true;
                    }
                    OleDbCommand cmd = new OleDbCommand();
                    // The database check counts a clash when another booking in the room starts or
                    // ends inside the range; a booking ending exactly when the range starts, or
                    // starting exactly when it ends, does not clash. A booking that fully encloses
                    // the range is caught only by the in-memory check above. Jet date literals go
                    // between # signs in month/day/year order, whatever the current culture.
                    cmd.CommandText = "SELECT Count(*) AS Result FROM Reservations WHERE " +
                        " [Reservations.RoomID]=" + roomID.ToString() +
                        " AND ReservationID <> " + reservationID.ToString() +
                        " AND ((StartDate>=#" + startDate.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "#" +
                        " AND StartDate<#" + endDate.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "#)" +
                        " OR (EndDate>#" + startDate.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "#" +
                        " AND EndDate<=#" + endDate.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "#))";
                    cmd.Connection = HotelDesk.Data.connection;
                    OleDbDataReader reader = cmd.ExecuteReader();
                    if (reader == null) throw new Exception("variable reader=null");
                    reader.Read();
                    returnValue = reader.GetInt32(0);
                    reader.Close();
                }
                finally
                {
                    if (needToClose) HotelDesk.Data.connection.Close();
                }
                // Any counted row in the database means a clash, so the result is inverted: true
                // means the slot is free.
                if (returnValue >= 1) return false;
                return true;
            } //IsReservationUniqueOnTimeAndRoom

            /// <summary>
            /// Builds a new adapter instead of using reservationsTA, and does not give it the
            /// shared connection. The returned table is separate from DataSet and holds only rows
            /// with this ID.
            /// </summary>
            public static HotelDeskDataSet.ReservationsDataTable GetReservation(int reservationID)
            {
                var taReservation = new HotelDeskDataSetTableAdapters.ReservationsTableAdapter();
                var reservationObj = taReservation.GetDataByReservationID(reservationID);
                return reservationObj;
            } //GetReservation
        } //Reservations

        public class Expenses
        {
            /// <summary>
            /// Returns true when a saved expense already has this document number; null is looked
            /// up as an empty string.
            /// </summary>
            public static bool CheckExpenseDocumentNoExistence(string documentNo)
            {
                bool needToClose = false;
                int returnValue = 0;
                try
                {
                    if (HotelDesk.Data.connection.State == ConnectionState.Closed)
                    {
                        HotelDesk.Data.connection.Open();
                        needToClose = true;
                    }
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.CommandText = "SELECT Count(*) AS Result FROM Expenses WHERE [Expenses.documentNo]=?;";
                    cmd.Parameters.AddWithValue("?", documentNo ?? "");
                    cmd.Connection = HotelDesk.Data.connection;
                    OleDbDataReader reader = cmd.ExecuteReader();
                    if (reader == null) throw new Exception("variable reader=null");
                    reader.Read();
                    returnValue = reader.GetInt32(0);
                    reader.Close();
                }
                finally
                {
                    if (needToClose) HotelDesk.Data.connection.Close();
                }
                if (returnValue >= 1) return true;
                return false;
            } //CheckExpenseDocumentNoExistence
        } //Expenses

        public class Receipts
        {
            /// <summary>
            /// Returns true when the same serial number is already saved for this receipt type; the
            /// same number under another type does not count.
            /// </summary>
            public static bool CheckReceiptSerialNumberExistence(int serialNumber, int receiptTypeID)
            {
                bool needToClose = false;
                int returnValue = 0;
                try
                {
                    if (HotelDesk.Data.connection.State == ConnectionState.Closed)
                    {
                        HotelDesk.Data.connection.Open();
                        needToClose = true;
                    }
                    OleDbCommand cmd = new OleDbCommand();
                    // Looks within one receipt type, as GetMaxSerialNumber numbers within one type.
                    cmd.CommandText = "SELECT Count(*) AS Result FROM Receipts WHERE [Receipts.SerialNumber]=? AND [Receipts.ReceiptTypeID]=?;";
                    // Serial number first, then type ID, to match the order of the ? marks.
                    cmd.Parameters.AddWithValue("?", serialNumber);
                    cmd.Parameters.AddWithValue("?", receiptTypeID);
                    cmd.Connection = HotelDesk.Data.connection;
                    OleDbDataReader reader = cmd.ExecuteReader();
                    if (reader == null) throw new Exception("variable reader=null");
                    reader.Read();
                    returnValue = reader.GetInt32(0);
                    reader.Close();
                }
                finally
                {
                    if (needToClose) HotelDesk.Data.connection.Close();
                }
                if (returnValue >= 1) return true;
                return false;
            } //CheckReceiptSerialNumberExistence

            /// <summary>
            /// Returns the highest saved serial number for a receipt type, or 0 when the type has
            /// no receipts or its maximum is zero or below. For example, saved serials 1, 2 and 7
            /// give 7.
            /// </summary>
            public static int GetMaxSerialNumber(int receiptTypeID, OleDbTransaction transaction = null)
            {
                bool needToClose = false;
                int maxSerialNumber = 0;
                try
                {
                    if (HotelDesk.Data.connection.State == ConnectionState.Closed)
                    {
                        HotelDesk.Data.connection.Open();
                        needToClose = true;
                    }
                    OleDbCommand cmd = new OleDbCommand();
                    // The type ID is written into the SQL text as a literal.
                    cmd.CommandText = "SELECT MAX(SerialNumber) AS Result FROM Receipts WHERE ReceiptTypeID=" + receiptTypeID.ToString() + ";";
                    cmd.Connection = HotelDesk.Data.connection;
                    // When a caller has a transaction open on the shared connection, the command
                    // has to be enlisted in it or OleDb refuses to run it; null runs the command
                    // outside any transaction.
                    cmd.Transaction = transaction;
                    object result = cmd.ExecuteScalar();
                    // MAX over no rows gives DBNull, which maps to 0.
                    if (result == null || result == DBNull.Value) maxSerialNumber = 0;
                    else
                    {
                        maxSerialNumber = Int32.Parse(result.ToString());
                        // Returning here still runs the finally block, so a connection opened by
                        // this method is closed.
                        if (maxSerialNumber <= 0) return 0;
                    }
                }
                catch (Exception exp)
                {
                    // The error is logged and then rethrown with throw, which keeps the original
                    // stack trace.
                    ExceptionHandler.RecordException(exp);
                    throw;
                }
                finally
                {
                    if (needToClose) HotelDesk.Data.connection.Close();
                }
                return maxSerialNumber;
            } //GetMaxSerialNumber

            /// <summary>
            /// Writes a new serial number to one receipt and returns how many rows changed: 1 when
            /// the receipt exists, 0 when no receipt has that ID. Pass the caller's transaction
            /// when one is open on the shared connection.
            /// </summary>
            public static int UpdateSerialNumber(int receiptID, int serialNumber, OleDbTransaction transaction = null)
            {
                bool needToClose = false;
                int numUpdated = 0;
                try
                {
                    if (HotelDesk.Data.connection.State == ConnectionState.Closed)
                    {
                        HotelDesk.Data.connection.Open();
                        needToClose = true;
                    }
                    OleDbCommand cmd = new OleDbCommand();
                    // Both numbers are written into the SQL text as literals.
                    cmd.CommandText = "UPDATE Receipts SET SerialNumber = " + serialNumber.ToString() + " WHERE (ReceiptID = " + receiptID.ToString() + ");";
                    cmd.Connection = HotelDesk.Data.connection;
                    cmd.Transaction = transaction;
                    // ExecuteNonQuery returns the affected row count as an int; the parse converts
                    // it back from its boxed form.
                    object result = cmd.ExecuteNonQuery();
                    if (result == null || result == DBNull.Value) numUpdated = 0;
                    else numUpdated = Int32.Parse(result.ToString());
                }
                catch (Exception exp)
                {
                    ExceptionHandler.RecordException(exp);
                    throw;
                }
                finally
                {
                    if (needToClose) HotelDesk.Data.connection.Close();
                }
                return numUpdated;
            } //UpdateSerialNumber
        } //Receipts

        public class ReceiptTypes
        {
        } //ReceiptTypes
    }//class Data

    /// <summary>
    /// Writes exception details to a log file next to the program and controls a timer that is off
    /// at start.
    /// </summary>
    public class ExceptionHandler
    {
        /// <summary>
        /// A System.Timers.Timer, so OnTimedEvent runs on a thread-pool thread, not the UI thread.
        /// </summary>
        static System.Timers.Timer timer;

        static ExceptionHandler()
        {
            timer = new System.Timers.Timer();
            timer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
            // 60000 ms, so when enabled OnTimedEvent fires once a minute.
            timer.Interval = 60000; //1 min
            // Starts disabled; nothing fires until StartEmailing or Enabled turns it on.
            timer.Enabled = false;
        }

        static void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (InternetConnection.IsComputerConnected()) //if there is internet
                {
                    File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + Globals.Application.AssemblyProduct + "Exceptions.txt");
                }
            }
            catch (Exception exp)
            {
                // A failure is shown to the user and then written to the log; it is not thrown on
                // from the timer thread.
                System.Windows.Forms.MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK);
                ExceptionHandler.RecordException(exp);
            }
        } //OnTimedEvent

        /// <summary>
        /// Starts the timer; StartEmailing, StopEmailing and Enabled all switch the same timer.
        /// </summary>
        public static void StartEmailing()
        {
            timer.Start();
        } //StartEmailing

        /// <summary>
        /// Setting true is the same as StartEmailing, and setting false the same as StopEmailing.
        /// </summary>
        public static bool Enabled
        {
            set { timer.Enabled = value; }
            get { return timer.Enabled; }
        } //Enabled

        public static void StopEmailing()
        {
            timer.Stop();
        } //StopEmailing

        /// <summary>
        /// Read-only view of the same timer state that Enabled returns.
        /// </summary>
        public static bool EmailingEnabled
        {
            get { return timer.Enabled; }
        } //EmailingEnabled

        /// <summary>
        /// Appends one entry for exp to a log file in the program's base folder, named from the
        /// product name followed by "Exceptions.txt". Any error while writing is swallowed, so
        /// logging from a catch block never replaces the exception being handled.
        /// </summary>
        public static void RecordException(Exception exp)
        {
            StreamWriter writer = null;
            try
            {
                // The file is created empty first if it is missing; AppendText then opens it at
                // the end.
                if (!File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + Globals.Application.AssemblyProduct + "Exceptions.txt"))
                {
                    File.Create(System.AppDomain.CurrentDomain.BaseDirectory + Globals.Application.AssemblyProduct + "Exceptions.txt").Close();
                }
                writer = File.AppendText(System.AppDomain.CurrentDomain.BaseDirectory + Globals.Application.AssemblyProduct + "Exceptions.txt");
                // Each entry holds the version, local time, stack trace, message, failing method
                // and a new upper-case GUID, so each entry in the log gets its own ID.
                writer.WriteLine("Product Version: " + Globals.Application.FullAssemblyVersion + "\r\n" +
                    "DATE: " + DateTime.Now.ToString() + "\r\n" +
                    "STACK TRACE: " + exp.StackTrace + "\r\n" +
                    "ERROR: " + exp.Message + "\r\n" +
                    "(METHOD: " + exp.TargetSite + ")" + "\r\n" +
                    "StackTrace: " + exp.StackTrace + "\r\n" +
                    "ErrorID: " + Guid.NewGuid().ToString().ToUpper() + "\r\n" //enter unique Id to preserve it when the error is housed in another table before being submitted
                    );
            }
            catch { }
            finally
            {
                // Closing in finally flushes and releases the file even when the write fails; the
                // writer is null if the error came before AppendText.
                if (writer != null) writer.Close();
            }
        } //RecordException
    } //ExceptionHandler
} //HotelDesk
